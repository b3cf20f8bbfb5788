/*
 * Names every individual action, each tagged with a short Description label, in blocks that follow
 * ActionGroup's order: line additions, sorting, removal, case, alignment, cleaning, wrapping and
 * other. Members are numbered implicitly from None at 0 to OtherMenuItems at 46, so inserting or
 * reordering a member shifts the integer value of every member after it.
 */
using System;

namespace DolphinTextEditorMenu.Classes
{
    /// <summary>
    /// Enumeration for the DolphinTextEditorMenu individual functions
    /// </summary>
    public enum ActionItem
    {
        [System.ComponentModel.Description("None")]
        None,
        /// <summary>
        /// The first block has no shared prefix; it lines up with ActionGroup.AddToLines, while
        /// later blocks carry a prefix matching their group.
        /// </summary>
        [System.ComponentModel.Description("Append text")]
        AppendText,
        [System.ComponentModel.Description("Prepend text")]
        PrependText,
        [System.ComponentModel.Description("Append number")]
        AppendNumber,
        [System.ComponentModel.Description("Prepend number")]
        PrependNumber,
        [System.ComponentModel.Description("Line spacing")]
        LineSpacing,
        
        /// <summary>
        /// Labels in each block leave out the group, so "Length" or "Reverse" alone does not say it
        /// is a sort; only the member name tells such items apart.
        /// </summary>
        [System.ComponentModel.Description("Text ascending")]
        SortLinesTextAscending,
        [System.ComponentModel.Description("Text descending")]
        SortLinesTextDescending,
        [System.ComponentModel.Description("Numeric ascending")]
        SortLinesNumericAscending,
        [System.ComponentModel.Description("Numeric descending")]
        SortLinesNumericDescending,
        [System.ComponentModel.Description("Length")]
        SortLinesLength,
        [System.ComponentModel.Description("Reverse")]
        SortLinesReverse,
        [System.ComponentModel.Description("Shuffle")]
        SortLinesShuffle,
        
        [System.ComponentModel.Description("Blank Lines")]
        RemoveBlankLines,
        [System.ComponentModel.Description("Duplicate lines")]
        RemoveDuplicates,
        [System.ComponentModel.Description("Leading characters")]
        RemoveCharsLeading,
        [System.ComponentModel.Description("Trailing characters")]
        RemoveCharsTrailing,
        [System.ComponentModel.Description("Leading spaces")]
        RemoveSpacesLeading,
        [System.ComponentModel.Description("Trailing spaces")]
        RemoveSpacesTrailing,
        [System.ComponentModel.Description("Lines starting with")]
        RemoveLinesStartingWith,
        [System.ComponentModel.Description("Lines ending with")]
        RemoveLinesEndingWith,
        
        /// <summary>
        /// Values run from 21 for CaseUpper to 30 for CaseFullwidth; Katakana, Hiragana, Halfwidth
        /// and Fullwidth sit in this block next to the letter-case items.
        /// </summary>
        [System.ComponentModel.Description("Upper")]
        CaseUpper,
        [System.ComponentModel.Description("Lower")]
        CaseLower,
        [System.ComponentModel.Description("Title")]
        CaseTitle,
        [System.ComponentModel.Description("Sentence")]
        CaseSentence,
        [System.ComponentModel.Description("Invert")]
        CaseInvert,
        [System.ComponentModel.Description("Random")]
        CaseRandom,
        [System.ComponentModel.Description("Katakana")]
        CaseKatakana,
        [System.ComponentModel.Description("Hiragana")]
        CaseHiragana,
        [System.ComponentModel.Description("Halfwidth")]
        CaseHalfwidth,
        [System.ComponentModel.Description("Fullwidth")]
        CaseFullwidth,
        
        [System.ComponentModel.Description("Left")]
        AlignLeft,
        [System.ComponentModel.Description("Right")]
        AlignRight,
        [System.ComponentModel.Description("Center")]
        AlignCenter,

        [System.ComponentModel.Description("Convert to plain text")]
        CleanPlainText,
        [System.ComponentModel.Description("Remove HTML tags")]
        CleanHtmlTags,
        [System.ComponentModel.Description("Remove BBCode tags")]
        CleanBbcodeTags,

        /// <summary>
        /// WrapSentence (37) carries the same "Sentence" label as CaseSentence (24), so mapping a
        /// label back to a member by its text alone cannot tell the two apart.
        /// </summary>
        [System.ComponentModel.Description("Sentence")]
        WrapSentence,
        [System.ComponentModel.Description("Character")]
        WrapCharacter,
        [System.ComponentModel.Description("Word")]
        WrapWord,

        /// <summary>
        /// The Other block, values 40 to 46, mixes text operations such as joining lines and word
        /// count with entries for options, donating and menu item visibility.
        /// </summary>
        [System.ComponentModel.Description("Join up lines")]
        OtherJoinUpLines,
        [System.ComponentModel.Description("Repeat text")]
        OtherRepeatText,
        [System.ComponentModel.Description("Word count")]
        OtherWordCount,
        [System.ComponentModel.Description("Get file names")]
        OtherGetFileNames,
        [System.ComponentModel.Description("Options...")]
        OtherOptions,
        [System.ComponentModel.Description("Donate / purchase...")]
        OtherDonate,
        [System.ComponentModel.Description("Hide / show menu items...")]
        OtherMenuItems
    }
}
