using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DolphinTextEditorMenu.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void HotkeyShowsTheActionMenu()
        {
            using (var desktop = new Desktop())
            {
                Desktop.PressKey("ctrl+KP_0");
                Desktop.WaitFor(() => desktop.Main.ActionMenu.Visible);
                desktop.Main.ActionMenu.Close();
            }
        }

        [Fact]
        public void SecondStartEndsAtOnce()
        {
            Exception error = null;
            var secondStart = new Thread(() =>
            {
                try
                {
                    typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                }
                catch (Exception e)
                {
                    error = e;
                }
            }) { IsBackground = true };

            using (new Mutex(true, Path.GetFileNameWithoutExtension(Application.ExecutablePath)))
            {
                secondStart.Start();
                Assert.True(secondStart.Join(10000));
            }
            Assert.Null(error);
        }
    }
}
