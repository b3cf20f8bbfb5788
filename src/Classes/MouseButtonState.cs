namespace DolphinTextEditorMenu.Classes
{
    /// <summary>
    /// Enumeration for the states a mouse button can be in
    /// </summary>
    public enum MouseButtonState
    {
        /// <summary>
        /// These two states describe a single mouse button event, either down or up.
        /// </summary>
        Pressed,
        Released
    }
}
