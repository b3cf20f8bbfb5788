using System;
using System.Linq;
using System.Windows.Forms;
using DolphinTextEditorMenu.Classes;
using DolphinTextEditorMenu.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DolphinTextEditorMenu.Tests
{
    /// <summary>
    /// The program as it starts, with a text editor window of the test as the program in front
    /// </summary>
    public sealed class Desktop : IDisposable
    {
        public readonly frmMain Main;
        public readonly Form Editor = new Form { Text = "Editor" };
        public readonly TextBox TextBox = new TextBox { Multiline = true, Dock = DockStyle.Fill };
        private readonly Timer fAnswer = new Timer { Interval = 300 };
        public bool RightMouseClick;

        public Desktop()
        {
            // what an earlier test saved is put back to the defaults, as the program starts
            Settings.Default.Reset();
            Common.GetWhiteSpaceChars();
            Common.GetLanguage();
            Main = new frmMain();
            Main.Show();
            Editor.Controls.Add(TextBox);
            Editor.Show();
            WaitFor(() => DllImport.GetForegroundWindow() == Editor.Handle);
        }

        /// <summary>
        /// The captions of the message boxes that were answered
        /// </summary>
        public readonly System.Collections.Generic.List<string> Messages = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Selects all of the text in the editor, and runs the menu item on it as frmMain's Click
        /// handler does; the prompts that open are answered as in Answering
        /// </summary>
        public string Run(string text, string menuItem, params string[] answers)
        {
            TextBox.Text = text;
            TextBox.Focus();
            TextBox.SelectAll();
            Answering(() => ProcessText.Execute(Main, menuItem, DllImport.GetForegroundWindow(), RightMouseClick), answers);
            for (int i = 0; i < 100; i++)
                Application.DoEvents();
            return TextBox.Text;
        }

        /// <summary>
        /// Does the action; the prompts and message boxes that it opens are answered with the given
        /// keys (X key names, Return where none is given) in turn, the last one again and again
        /// </summary>
        public void Answering(Action action, params string[] answers)
        {
            int answer = 0;
            EventHandler answerDialog = (sender, e) =>
            {
                var dialog = Form.ActiveForm;
                if (dialog is frmInputText || (dialog != null && dialog.GetType().Name == "MessageBoxForm"))
                {
                    if (!(dialog is frmInputText))
                        Messages.Add(dialog.Text);
                    PressKey(answers.Length == 0 ? "Return" : answers[Math.Min(answer++, answers.Length - 1)]);
                }
            };
            fAnswer.Tick += answerDialog;
            fAnswer.Start();
            action();
            fAnswer.Stop();
            fAnswer.Tick -= answerDialog;
        }

        /// <summary>
        /// Whether the key, pressed over the editor, shows the action menu
        /// </summary>
        public bool KeyShowsTheMenu(string key)
        {
            Editor.Activate();
            WaitFor(() => DllImport.GetForegroundWindow() == Editor.Handle);
            PressKey(key);
            var until = DateTime.Now.AddSeconds(2);
            while (!Main.ActionMenu.Visible && DateTime.Now < until)
                Application.DoEvents();
            var shown = Main.ActionMenu.Visible;
            Main.ActionMenu.Close();
            return shown;
        }

        /// <summary>
        /// Presses a key on the X display, as a user does
        /// </summary>
        public static void PressKey(string key)
        {
            using (var xdotool = System.Diagnostics.Process.Start("xdotool", "key " + key))
                xdotool.WaitForExit();
        }

        /// <summary>
        /// The open dialog of the given type
        /// </summary>
        public static T Dialog<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Single();
        }

        /// <summary>
        /// A control of the form, by name
        /// </summary>
        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void WaitFor(Func<bool> condition)
        {
            var until = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < until)
                Application.DoEvents();
            Assert.True(condition());
        }

        public void Dispose()
        {
            fAnswer.Dispose();
            Program.SpecialKey.UnregisterHotkey(Main);
            // Mono's NotifyIcon does not join the form's container, so the form leaves it in the
            // tray, and removing it from there at exit hangs the test process
            Main.icoSystemTray.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
            Editor.Dispose();
            Main.Dispose();
        }
    }
}
