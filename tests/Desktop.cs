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
        private readonly Timer fAnswer = new Timer { Interval = 100 };

        public Desktop()
        {
            if (Program.WhiteSpaces == null)
            {
                Common.GetWhiteSpaceChars();
                Common.GetLanguage();
            }
            Main = new frmMain();
            Main.Show();
            Editor.Controls.Add(TextBox);
            Editor.Show();
            WaitFor(() => DllImport.GetForegroundWindow() == Editor.Handle);
        }

        /// <summary>
        /// Selects all of the text in the editor, and runs the menu item on it as frmMain's Click
        /// handler does; each prompt that opens is answered with the given key
        /// </summary>
        public string Run(string text, string menuItem, string answer = "{ENTER}", bool rightMouseClick = false)
        {
            TextBox.Text = text;
            TextBox.Focus();
            TextBox.SelectAll();
            fAnswer.Tick += (sender, e) =>
            {
                if (Application.OpenForms.OfType<frmInputText>().Any(form => form == Form.ActiveForm))
                    SendKeys.Send(answer);
            };
            fAnswer.Start();
            ProcessText.Execute(Main, menuItem, DllImport.GetForegroundWindow(), rightMouseClick);
            fAnswer.Stop();
            for (int i = 0; i < 100; i++)
                Application.DoEvents();
            return TextBox.Text;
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
            Editor.Dispose();
            Main.Dispose();
        }
    }
}
