using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DolphinTextEditorMenu.Properties;

namespace DolphinTextEditorMenu.Classes
{
    /// <summary>
    /// Functions shared by the forms and classes of the program
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// Where the memory stick file lies beside the program, the settings are read from it and
        /// every later save is written back to it, so a copy on a memory stick keeps its own
        /// settings. Without the file the settings stay where Windows keeps them.
        /// </summary>
        public static void LoadMemoryStickSettings()
        {
            string fileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Program.MemoryStickFile);

            if (!File.Exists(fileName))
                return;

            foreach (XElement setting in XElement.Load(fileName).Elements())
            {
                var property = Settings.Default.Properties[setting.Name.LocalName];
                if (property != null)
                    Settings.Default[property.Name] = Convert.ChangeType(setting.Value, property.PropertyType);
            }

            Settings.Default.SettingsSaving += (sender, e) =>
            {
                // while the file is there, the settings live in it only
                if (File.Exists(fileName))
                {
                    new XElement("Settings", Settings.Default.Properties.Cast<System.Configuration.SettingsProperty>()
                        .Select(property => new XElement(property.Name, Settings.Default[property.Name]))).Save(fileName);
                    e.Cancel = true;
                }
            };
        }

        /// <summary>
        /// Fills Program.WhiteSpaces with every character that char.IsWhiteSpace accepts
        /// </summary>
        public static void GetWhiteSpaceChars()
        {
            var whiteSpaces = new List<char>();

            for (int i = char.MinValue; i <= char.MaxValue; i++)
            {
                if (char.IsWhiteSpace((char)i))
                    whiteSpaces.Add((char)i);
            }

            Program.WhiteSpaces = whiteSpaces.ToArray();
        }

        /// <summary>
        /// Sets Program.Language from the saved language; an unknown title gives English
        /// </summary>
        public static void GetLanguage()
        {
            Program.Language = (Language)(Settings.Default.Language.ToEnumeration(typeof(Language)) ?? Language.English);
        }

        /// <summary>
        /// The flag image of the current language
        /// </summary>
        public static Image GetFlag()
        {
            return GetFlag(Program.Language);
        }

        /// <summary>
        /// The flag image of the given language
        /// </summary>
        public static Image GetFlag(Language language)
        {
            return (Image)Resources.ResourceManager.GetObject("Flag" + language);
        }

        /// <summary>
        /// Opens a web address or file with the program Windows has for it
        /// </summary>
        public static void Start(string address)
        {
            try
            {
                System.Diagnostics.Process.Start(address);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The ActionItem a menu item's name stands for; None where it names none
        /// </summary>
        public static ActionItem GetActionItem(string name)
        {
            ActionItem actionItem;
            return Enum.TryParse(name, out actionItem) && Enum.IsDefined(typeof(ActionItem), actionItem) ? actionItem : ActionItem.None;
        }

        /// <summary>
        /// Brings the given window to the front
        /// </summary>
        public static void DLLSetForegroundWindow(IntPtr windowHandle)
        {
            DllImport.SetForegroundWindow(windowHandle);
        }
    }
}
