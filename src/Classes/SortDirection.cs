namespace DolphinTextEditorMenu.Classes
{
    /// <summary>
    /// Enumeration for sort direction
    /// </summary>
    public enum SortDirection
    {
        /// <summary>
        /// Reverse flips the current line order and does no comparing at all.
        /// </summary>
        Ascending,
        Descending,
        Reverse
    }
}
