namespace DolphinTextEditorMenu.Classes
{
    /// <summary>
    /// Enumeration for the Modifier keys used in the hotkey
    /// </summary>
    public enum HotModifierKeys
    {
        /// <summary>
        /// The values are the Windows hotkey modifier flags Alt 1, Control 2 and Shift 4;
        /// combinations are their sums, so ControlAlt is 2 + 1 = 3.
        /// </summary>
        None = 0,
        Control = 2,
        Alt = 1,
        Shift = 4,
        ControlAlt = 3,
        AltShift = 5,
        ControlShift = 6,
        ControlAltShift = 7
    }
}
