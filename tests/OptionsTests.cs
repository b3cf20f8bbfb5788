using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DolphinTextEditorMenu.Classes;
using DolphinTextEditorMenu.Properties;
using Xunit;

namespace DolphinTextEditorMenu.Tests
{
    public class OptionsTests
    {
        static frmOptions OpenOptions(Desktop desktop)
        {
            desktop.Main.OpenForm(FormType.Options);
            return Desktop.Dialog<frmOptions>();
        }

        [Fact]
        public void NewHotkeyIsRegisteredAndSaved()
        {
            using (var desktop = new Desktop())
            {
                var options = OpenOptions(desktop);
                Desktop.Find<ComboBox>(options, "cboHotKey").SelectedItem = "F12";
                options.Close();

                Settings.Default.Reload();
                Assert.Equal("F12", Settings.Default.HotKey);
                Assert.True(desktop.KeyShowsTheMenu("ctrl+F12"));
                Assert.False(desktop.KeyShowsTheMenu("ctrl+KP_0"));
            }
        }

        [Fact]
        public void HotkeyInUseIsRefusedAndNotSaved()
        {
            using (var desktop = new Desktop())
            {
                // another program holds Ctrl+F11
                Assert.True(DllImport.RegisterHotKey(desktop.Editor.Handle, 1, (uint)HotModifierKeys.Control, (uint)Keys.F11));
                try
                {
                    var options = OpenOptions(desktop);
                    Desktop.Find<ComboBox>(options, "cboHotKey").SelectedItem = "F11";
                    desktop.Answering(options.Close);
                }
                finally
                {
                    DllImport.UnregisterHotKey(desktop.Editor.Handle, 1);
                }

                Assert.Equal(new[] { "Error" }, desktop.Messages);
                Settings.Default.Reload();
                Assert.Equal("NumPad0", Settings.Default.HotKey);
            }
        }

        static readonly Lazy<bool> Website = new Lazy<bool>(() =>
        {
            var listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            new Thread(() => global::Website.Serve(listener)) { IsBackground = true }.Start();
            Environment.SetEnvironmentVariable("http_proxy", "http://" + listener.LocalEndpoint + "/");
            return true;
        });

        [Theory]
        [InlineData(".1", "Download new version?")]
        [InlineData("", "Version checked")]
        public void CheckForLatestVersion(string versionChange, string caption)
        {
            Assert.True(Website.Value);
            using (var desktop = new Desktop())
            {
                var options = OpenOptions(desktop);
                Settings.Default.Version = File.ReadAllText(global::Website.VersionFile).Trim() + versionChange;
                desktop.Answering(Desktop.Find<Button>(options, "btnCheckVersion").PerformClick);
                Assert.Equal(new[] { caption }, desktop.Messages);
            }
        }

        [Fact]
        public void CheckBoxesAreSavedAndShown()
        {
            using (var desktop = new Desktop())
            {
                var options = OpenOptions(desktop);
                foreach (var name in new[] { "chkHideToolBar", "chkColourCode", "chkHideSystemTrayIcon" })
                    typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(Desktop.Find<CheckBox>(options, name), new object[] { EventArgs.Empty });
                options.Close();

                Assert.Null(desktop.Main.ActionMenu.Items[0].Image);
                Assert.False(desktop.Main.icoSystemTray.Visible);
                Settings.Default.Reload();
                Assert.True(Settings.Default.HideToolbar);
                Assert.True(Desktop.Find<CheckBox>(OpenOptions(desktop), "chkHideToolBar").Checked);
            }
        }
    }
}
