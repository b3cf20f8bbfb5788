// Stand-in for "the program in front" on Windows: Mono's SendKeys reaches only windows of its own
// process, so this host shows a text editor window and a file list window and then runs the
// program's own entry point in the same process, on the same thread.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Forms;

static class Host
{
    [STAThread]
    static void Main(string[] args)
    {
        var editor = new Form { Text = "Editor", Width = 480, Height = 320, StartPosition = FormStartPosition.Manual, Left = 20, Top = 20 };
        editor.Controls.Add(new TextBox
        {
            Multiline = true,
            Dock = DockStyle.Fill,
            ScrollBars = ScrollBars.Both,
            Text = string.Join(Environment.NewLine, "banana 10", "apple 2", "", "cherry 1", "  Select some of these lines, press Ctrl+NumPad0", "and pick an action.")
        });
        editor.Show();

        // the files of a folder; Ctrl+C puts the selected ones on the clipboard as a file-drop
        // list, as Explorer does
        string folder = args.Length > 0 ? args[0] : Environment.CurrentDirectory;
        var files = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended };
        files.Items.AddRange(Directory.GetFiles(folder));
        files.KeyDown += (sender, e) =>
        {
            if (e.Control && e.KeyCode == Keys.C && files.SelectedItems.Count > 0)
            {
                var paths = new StringCollection();
                paths.AddRange(files.SelectedItems.Cast<string>().ToArray());
                Clipboard.SetFileDropList(paths);
                e.SuppressKeyPress = true;
            }
        };
        var fileList = new Form { Text = "Files - " + folder, Width = 480, Height = 320, StartPosition = FormStartPosition.Manual, Left = 520, Top = 20 };
        fileList.Controls.Add(files);
        fileList.Show();

        typeof(DolphinTextEditorMenu.frmMain).Assembly.EntryPoint.Invoke(null, null);
    }
}
