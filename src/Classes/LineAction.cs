namespace DolphinTextEditorMenu.Classes
{
    /// <summary>
    /// Enumeration for the type of line action (i.e: add text, add numbers etc)
    /// </summary>
    public enum LineAction
    {
        /// <summary>
        /// This selects which of the four add-to-lines actions applies, text or a number and at the
        /// start or end of a line.
        /// </summary>
        AppendNumber,
        AppendText,
        PrependNumber,
        PrependText
    }
}
