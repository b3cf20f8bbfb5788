/*
 * xUnit tests that check the program from outside. They cover the hotkey that opens the action
 * menu, a start while a mutex named after the executable is held, and how settings are saved
 * either in the usual store or in a file beside the executable. The settings tests share the
 * static Settings.Default, so both reset it to keep later tests starting from defaults.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using DolphinTextEditorMenu.Classes;
using DolphinTextEditorMenu.Properties;
using Xunit;

namespace DolphinTextEditorMenu.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void HotkeyShowsTheActionMenu()
        {
            using (var desktop = new Desktop())
                Assert.True(desktop.KeyShowsTheMenu("ctrl+KP_0"));
        }

        [Fact]
        public void SecondStartEndsAtOnce()
        {
            Exception error = null;
            var secondStart = new Thread(() =>
            {
                try
                {
                    // Main is not public, so it is reached by reflection; the background thread
                    // keeps a hanging Main from holding the test process open
                    typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                }
                catch (Exception e)
                {
                    error = e;
                }
            }) { IsBackground = true };

            // holding this mutex as a running instance would means Main must find it taken and
            // return within the ten seconds allowed
            using (new Mutex(true, Path.GetFileNameWithoutExtension(Application.ExecutablePath)))
            {
                secondStart.Start();
                Assert.True(secondStart.Join(10000));
            }
            // an exception thrown on the thread cannot fail the test there, so it is carried out
            // through error
            Assert.Null(error);
        }
    
        [Fact]
        public void SavingOneSettingKeepsTheOthers()
        {
            // as at the first start, when nothing is saved yet: every setting holds its default
            Settings.Default.Reload();
            // adds an entry for each property, each created from that property
            foreach (SettingsProperty property in Settings.Default.Properties)
                Settings.Default.PropertyValues.Add(new SettingsPropertyValue(property));
            Settings.Default.HotKey = "F7";
            Settings.Default.Save();
            // rereading the store makes the asserts check saved values, not the ones in memory
            Settings.Default.Reload();
            Assert.Equal("F7", Settings.Default.HotKey);
            Assert.Equal("English", Settings.Default.Language);
            Assert.Equal("1.0", Settings.Default.Version);
            Assert.True(Settings.Default.ShowMenuIcons);
            // a later test process starts from the defaults
            Settings.Default.Reset();
        }

        [Fact]
        public void MemoryStickFileKeepsItsOwnSettings()
        {
            var file = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Program.MemoryStickFile);
            // the file names only two settings, so the rest keep their defaults
            File.WriteAllText(file, "<Settings><HotKey>F9</HotKey><ShowMenuIcons>False</ShowMenuIcons></Settings>");
            try
            {
                Settings.Default.Reset();
                Common.LoadMemoryStickSettings();
                Assert.Equal("F9", Settings.Default.HotKey);
                Assert.False(Settings.Default.ShowMenuIcons);

                Settings.Default.HotKey = "F8";
                Settings.Default.Save();
                Assert.Equal("F8", XElement.Load(file).Element("HotKey").Value);
                // nothing was saved where the settings are kept without the file
                Settings.Default.Reload();
                // the usual store still holds the default hotkey, since the save went to the file
                Assert.Equal("NumPad0", Settings.Default.HotKey);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
