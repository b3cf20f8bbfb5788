using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DolphinTextEditorMenu.Classes;
using System.Runtime.InteropServices;
using DolphinTextEditorMenu.Properties;

namespace DolphinTextEditorMenu.Classes
{
    /// <summary>
    /// Class for accessing the User32.dll and setting/getting hotkeys
    /// </summary>
    public class SpecialKey
    {
        /// <summary>
        /// List of basic the keys
        /// </summary>
        public Keys[] HotKeys;
        
        /// <summary>
        /// List of the hotkey's modifier keys
        /// </summary>
        public HotModifierKeys[] HotModifiers;

        /// <summary>
        /// Default constructor
        /// </summary>
        public SpecialKey()
        {
            // Set lists
            SetKeys();
            // Both lists are filled here so a new instance is ready for the hotkey and modifier
            // dropdowns without further calls.
            SetHotModifiers();
        }

        /// <summary>
        /// Set the keys in the hotkey dropdown
        /// </summary>
        void SetKeys()
        {
            // Keys.None comes first so the dropdown can offer no key; the order here is the order
            // shown to the user.
            HotKeys = new Keys[] {
            Keys.None
            ,Keys.A,Keys.B,Keys.C,Keys.D,Keys.E,Keys.F,Keys.G
            ,Keys.H,Keys.I,Keys.J,Keys.K,Keys.L,Keys.M,Keys.N
            ,Keys.O,Keys.P,Keys.Q,Keys.R,Keys.S,Keys.T,Keys.U
            ,Keys.V,Keys.W,Keys.X,Keys.Y,Keys.Z,Keys.D0,Keys.D1
            ,Keys.D2,Keys.D3,Keys.D4,Keys.D5,Keys.D6,Keys.D7
            ,Keys.D8,Keys.D9,Keys.NumPad0,Keys.NumPad1,Keys.NumPad2
            ,Keys.NumPad3,Keys.NumPad4,Keys.NumPad5,Keys.NumPad6
            ,Keys.NumPad7,Keys.NumPad8,Keys.NumPad9,Keys.F1,Keys.F2
            ,Keys.F3,Keys.F4,Keys.F5,Keys.F6,Keys.F7,Keys.F8,Keys.F9
            ,Keys.F10,Keys.F11,Keys.F12,Keys.Multiply,Keys.Add
            ,Keys.Divide,Keys.Subtract,Keys.Decimal,Keys.Insert
            ,Keys.Delete, Keys.Home,Keys.End,Keys.PageUp,Keys.PageDown
            ,Keys.Space,Keys.Tab,Keys.Enter,Keys.Escape,Keys.PrintScreen
            ,Keys.Pause };
        }

        /// <summary>
        /// Set the hotkey modifier keys
        /// </summary>
        void SetHotModifiers()
        {
            // Each entry's numeric value is passed straight to RegisterHotKey as the modifier
            // flags, so the order only affects the dropdown.
            HotModifiers = new HotModifierKeys[] {
                    HotModifierKeys.None
                    ,HotModifierKeys.Control
                    ,HotModifierKeys.Alt
                    ,HotModifierKeys.Shift
                    ,HotModifierKeys.ControlAlt
                    ,HotModifierKeys.AltShift
                    ,HotModifierKeys.ControlShift
                    ,HotModifierKeys.ControlAltShift };
        }

        /// <summary>
        /// Set the hotkey for the program
        /// </summary>
        public bool SetHotKey(frmMain mainForm)
        {
            // Get the hotkeys from the options and then convert back into numberical values
            uint iModifier = (uint)(HotModifierKeys)Settings.Default.HotModifier.ToEnumeration(typeof(HotModifierKeys));
            // Both settings are stored as names and turned back into enum values; the casts give
            // the raw numbers that RegisterHotKey expects.
            uint iHotkey = (uint)(Keys)Settings.Default.HotKey.ToEnumeration(typeof(Keys));

            // Unregister first so we can exit cleanly if we try to register a new hotkey and fail
            UnregisterHotkey(mainForm);

            // Now register the new one
            bool regHotkey = DllImport.RegisterHotKey(mainForm.Handle, mainForm.GetType().GetHashCode(), iModifier, iHotkey);

            // If we fail to register the hotkey, display a message
            if (!regHotkey)
            {
                // Display a message
                string sMessage = "Unable to register Hotkey." + Environment.NewLine + "Your chosen hotkey is already being used by other software.";
                // The message names another program as the cause, although RegisterHotKey can also
                // fail when the setting is an unusable combination.
                MessageBox.Show(sMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // The old hotkey was already unregistered above, so after this failure no hotkey
                // is active until one registers.
                return false;
            }
            // Success means the window now receives HOTKEY messages for this key and modifier
            // pair.
            return true;
        }

        /// <summary>
        /// Unregister the existing hotkey
        /// </summary>
        public void UnregisterHotkey(frmMain mainForm)
        {
            // The id must match the one passed to RegisterHotKey, the hash of the form's type, or
            // nothing is released.
            try
            {
                DllImport.UnregisterHotKey(mainForm.Handle, mainForm.GetType().GetHashCode());
                // Pending messages are pumped so the release takes effect before a new
                // registration is tried.
                Application.DoEvents();
            }
            catch { }
        }
    }
}
