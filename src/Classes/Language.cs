using System.Windows.Forms;
using System.Resources;

namespace DolphinTextEditorMenu.Classes
{
    /// <summary>
    /// Enumeration for possible languages the program can be shown in
    /// </summary>
    public enum Language
    {
        /// <summary>
        /// The Description holds the language's own name as shown to the user, which is why it is
        /// not translated into English.
        /// </summary>
        [System.ComponentModel.Description("English")]
        English,
        /// <summary>
        /// The text is non-ASCII, so the source file's encoding must keep these characters intact.
        /// </summary>
        [System.ComponentModel.Description("日本語")]
        Japanese,
        [System.ComponentModel.Description("Português-BR")]
        BrazilianPortuguese,
        [System.ComponentModel.Description("Srpski")]
        Serbian,
    }
}
