namespace DolphinTextEditorMenu.Classes
{
    /// <summary>
    /// Enumeration for specifying the different forms
    /// </summary>
    public enum FormType
    {
        /// <summary>
        /// Each value names one dialog the program can open.
        /// </summary>
        About,
        IgnoredPrograms,
        Donate,
        Help,
        Language,
        Options,
        SelectMenuItems,
        WordCount
    }
}
