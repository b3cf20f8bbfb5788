using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Collections.Specialized;


namespace DolphinTextEditorMenu.Classes
{
/// <summary>
/// Saves the clipboard, copies or pastes the selection of another application with simulated
/// keystrokes, then puts the saved content back.
/// </summary>
public static class ClipboardExt
{
    private const int VK_CONTROL = 0x11;
    private const int VK_C = 0x43;
    private const int VK_V = 0x56;
    private const int KEYEVENTF_KEYDOWN = 0x0000;
    private const int KEYEVENTF_KEYUP = 0x0002;

    static Stream fStoredAudio = null;
    static StringCollection fStoredFileDropList = null;
    static Image fStoredImage = null;
    static string fStoredText = null;
    static IDataObject fStoredObject = null;

    /// <summary>
    /// Keeps only one kind of content, tested in the order text, image, audio, file list, other
    /// data, so mixed clipboard content loses all but the first kind found.
    /// </summary>
    public static void Store()
    {
        fStoredAudio = null;
        fStoredFileDropList = null;
        fStoredImage = null;
        fStoredText = null;
        fStoredObject = null;

        try
        {
            if (ContainsText())
            {
                fStoredText = GetText();
            }
            else if (Clipboard.ContainsImage())
            {
                fStoredImage = Clipboard.GetImage();
            }
            else if (Clipboard.ContainsAudio())
            {
                fStoredAudio = Clipboard.GetAudioStream();
            }
            else if (Clipboard.ContainsFileDropList())
            {
                fStoredFileDropList = Clipboard.GetFileDropList();
            }
            else
            {
                // The clipboard's data object follows the clipboard, so its formats are copied
                // into one of its own, which still holds them after Clear.
                IDataObject data = Clipboard.GetDataObject();
                fStoredObject = new DataObject();

                foreach (string format in data.GetFormats(false))
                {
                    fStoredObject.SetData(format, data.GetData(format, false));
                }
            }
        }

        catch (Exception ex)
        {
        }

        Application.DoEvents();
    }

    /// <summary>
    /// Tests in the reverse order of Store; only one field is set at a time, so the order makes no
    /// difference to what is restored.
    /// </summary>
    public static void Restore()
    {
        Clear();

        try
        {
            if (fStoredObject != null)
            {
                Clipboard.SetDataObject(fStoredObject);
            }
            else if (fStoredAudio != null)
            {
                Clipboard.SetAudio(fStoredAudio);
            }
            else if (fStoredFileDropList != null)
            {
                Clipboard.SetFileDropList(fStoredFileDropList);
            }
            else if (fStoredImage != null)
            {
                Clipboard.SetImage(fStoredImage);
            }
            else if (fStoredText != null)
            {
                SetText(fStoredText);
            }
        }

        catch (Exception ex)
        {
        }

        Application.DoEvents();
    }

    /// <summary>
    /// Clears first so that text found afterwards comes from this Ctrl+C, unless another program
    /// fills the clipboard again at once. Makes three attempts with up to 100 message pumps
    /// each, and returns false when nothing arrived.
    /// </summary>
    public static bool Copy()
    {
        try
        {
            Clear();

            for (int i = 0; i < 3; i++)
            {
                SendKeys.SendWait("^c");

                for (int k = 0; k < 100; k++)
                {
                    Application.DoEvents();

                    if (ContainsText())
                        return true;
                }
            }
        }
        catch (Exception x)
        {
        }

        return false;
    }

    public static void Paste()
    {
        try
        {
            SendKeys.SendWait("^v");
        }
        catch (Exception x)
        {
        }

        Application.DoEvents();
    }

    public static bool ContainsText()
    {
        try {
            return Clipboard.ContainsText();
        }
        catch {
            return false;
        }
    }

    public static void Clear()
    {
        try
        {
            Clipboard.Clear();

            // Waits up to 100 message pumps for the clipboard to be empty, as Copy waits for its
            // text, since another program may put text back at once.
            for (int k = 0; k < 100 && Clipboard.ContainsText(); k++)
            {
                Application.DoEvents();
            }
        }
        catch (Exception x)
        {
        }
    }

    public static void SetText(string text)
    {
        try
        {
            Clipboard.SetText(text);

            // The loop waits up to 100 message pumps for the text to show up; setting an empty
            // string throws and so skips the loop.
            for (int k = 0; k < 100 && !Clipboard.ContainsText(); k++)
            {
                Application.DoEvents();
            }
        }
        catch (Exception x)
        {
        }

        Application.DoEvents();
    }

    public static string GetText()
    {
        try
        {
            return Clipboard.GetText();
        }
        catch (Exception x)
        {
            // An empty string stands for both a failure and an empty clipboard.
            return "";
        }
    }
}
}
