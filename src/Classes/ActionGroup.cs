/*
 * Lists the top-level categories that ActionItem's actions fall under, each with display text in
 * its Description attribute.
 */
namespace DolphinTextEditorMenu.Classes
{
    /// <summary>
    /// Enumeration for the main DolphinTextEditorMenu functions as a whole group (add, remove etc)
    /// </summary>
    public enum ActionGroup
    {
        /// <summary>
        /// None is 0, so a default ActionGroup is None; later members count up in order, making
        /// Other 8.
        /// </summary>
        [System.ComponentModel.Description("None")]
        None,
        [System.ComponentModel.Description("Add to lines")]
        AddToLines,
        [System.ComponentModel.Description("Sort lines")]
        SortLines,
        [System.ComponentModel.Description("Remove")]
        Remove,
        [System.ComponentModel.Description("Change case")]
        ChangeCase,
        [System.ComponentModel.Description("Align")]
        Align,
        [System.ComponentModel.Description("Clean")]
        Clean,
        [System.ComponentModel.Description("Wrap")]
        Wrap,
        [System.ComponentModel.Description("Other")]
        Other,
    }
}
