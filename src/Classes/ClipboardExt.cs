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
                fStoredObject = Clipboard.GetDataObject();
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
            if (!(fStoredObject == null))
            {
                Clipboard.SetDataObject(fStoredObject);
            }
            else if (!(fStoredAudio == null))
            {
                Clipboard.SetAudio(fStoredAudio);
            }
            else if (!(fStoredFileDropList == null))
            {
                Clipboard.SetFileDropList(fStoredFileDropList);
            }
            else if (!(fStoredImage == null))
            {
                Clipboard.SetImage(fStoredImage);
            }
            else if (!(fStoredText == null))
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
    /// Clears first so that text found afterwards has to come from this Ctrl+C. Makes three
    /// attempts with up to 100 message pumps each, and returns false when nothing arrived.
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

            // Waits until the clipboard really is empty; this loop has no limit, so it spins as
            // long as text stays present.
            while (Clipboard.ContainsText())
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

            // The loop waits for the text to show up and has no limit either; setting an empty
            // string throws and so skips the loop.
            while (!Clipboard.ContainsText())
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
