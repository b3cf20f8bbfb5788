namespace DolphinTextEditorMenu.Classes
{
    /// <summary>
    /// Windows Hook flags
    /// </summary>
    public enum WH
    {
        /// <summary>
        /// 14 is the Windows id for a low-level mouse hook, which watches mouse input across the
        /// whole system.
        /// </summary>
        MOUSE_LL = 14
    }
}
