using System;
using System.Linq;
using System.Windows.Forms;
using DolphinTextEditorMenu.Classes;
using DolphinTextEditorMenu.Properties;
using Xunit;

namespace DolphinTextEditorMenu.Tests
{
    public class ProcessTextTests
    {
        static readonly string N = Environment.NewLine;

        /// <summary>
        /// menu item, remembered prompt value (null: no prompt), selected text, result; lines are
        /// separated by '|'
        /// </summary>
        public static readonly TheoryData<string, string, string, string> Actions = new TheoryData<string, string, string, string>
        {
            { "AppendText", "\";\"", "abc|  |def ", "abc;|  |def; " },
            { "PrependText", "\"> \"", "abc| def", "> abc| > def" },
            { "AppendNumber", "1", "a||b", "a1||b2" },
            { "PrependNumber", "5", "a|b", "5a|6b" },
            { "LineSpacing", "1", "a|b", "a||b||" },
            { "SortLinesTextAscending", null, "b|c|a", "a|b|c" },
            { "SortLinesTextDescending", null, "b|c|a", "c|b|a" },
            { "SortLinesNumericAscending", null, "x10|x9|x100", "x9|x10|x100" },
            { "SortLinesNumericDescending", null, "x10|x9|x100", "x100|x10|x9" },
            // numbers of more than ten digits
            { "SortLinesNumericAscending", null, "x12345678901|x9999999999", "x9999999999|x12345678901" },
            { "SortLinesLength", null, "ccc|a|bb", "a|bb|ccc" },
            { "SortLinesReverse", null, "a|c|b", "b|c|a" },
            { "RemoveBlankLines", null, "a||  |b", "a|b" },
            { "RemoveDuplicates", null, "a|A|b|a", "a|b" },
            { "RemoveCharsLeading", "2", "abcd| xyz", "cd| z" },
            { "RemoveCharsTrailing", "2", "abcd|xyz ", "ab|x " },
            { "RemoveSpacesLeading", null, "  a|\tb", "a|b" },
            { "RemoveSpacesTrailing", null, "a  |b\t", "a|b" },
            { "RemoveLinesStartingWith", "\"#\"", "#x|a| #y", "a" },
            { "RemoveLinesEndingWith", "\";\"", "a;|b|c; ", "b" },
            { "CaseUpper", null, "abc|def", "ABC|DEF" },
            { "CaseLower", null, "ABC|Def", "abc|def" },
            { "CaseTitle", null, "hELLO wORLD", "Hello World" },
            { "CaseSentence", null, "HELLO THERE. IS IT? yes", "Hello there. Is it? Yes" },
            { "CaseInvert", null, "aBc", "AbC" },
            { "CaseKatakana", null, "ひらがな", "ヒラガナ" },
            { "CaseHiragana", null, "カタカナ", "かたかな" },
            { "CaseHalfwidth", null, "ＡＢＣ", "ABC" },
            { "CaseFullwidth", null, "ABC", "ＡＢＣ" },
            { "AlignLeft", null, "  a| b", "a|b" },
            { "AlignCenter", null, "a|  abcde", "  a|abcde" },
            { "AlignRight", null, "a| abc", "  a|abc" },
            { "CleanPlainText", null, "â€œAâ€\u009D", "“A”" },
            { "CleanHtmlTags", null, "<b>a</b>|<br/>b", "a|b" },
            { "CleanBbcodeTags", null, "[b]a[/b] [url=x]b[/url]", "a b" },
            { "WrapSentence", null, "One. Two?! Three", "One.|Two?!|Three" },
            { "WrapCharacter", "3", "abcdefg|ab", "abc|def|g|ab" },
            { "WrapCharacter", "0", "abc", "abc" },
            { "WrapWord", "10", "aaa bbb ccc ddd", "aaa bbb |ccc ddd" },
            { "OtherJoinUpLines", "\", \"", "a|b|c", "a, b, c" },
            { "OtherRepeatText", "2", "ab", "ababab" },
            // an empty result still overwrites the selection
            { "RemoveLinesStartingWith", "\"\"", "a|b", " " },
        };

        [Theory]
        [MemberData(nameof(Actions))]
        public void EachActionReplacesTheSelection(string menuItem, string promptValue, string text, string expected)
        {
            if (promptValue != null)
                PromptValues.Default[menuItem.Replace("Other", "")] = promptValue;

            using (var desktop = new Desktop())
                Assert.Equal(expected.Replace("|", N), desktop.Run(text.Replace("|", N), menuItem));
        }

        [Theory]
        [InlineData("SortLinesShuffle")]
        [InlineData("CaseRandom")]
        public void RandomActionsKeepTheText(string menuItem)
        {
            var text = string.Join(N, Enumerable.Range(1, 20));
            using (var desktop = new Desktop())
            {
                var result = desktop.Run(menuItem == "CaseRandom" ? "abcdefghijklmnopqrstuvwxyz" : text, menuItem);
                if (menuItem == "CaseRandom")
                    Assert.Equal("abcdefghijklmnopqrstuvwxyz", result.ToLowerInvariant());
                else
                    Assert.Equal(text.Split(N), result.Split(N).OrderBy(line => int.Parse(line)));
            }
        }

        [Theory]
        [InlineData(false, "/tmp/a.txt|/tmp/b.txt")]
        [InlineData(true, "a.txt|b.txt")]
        public void GetFileNamesPutsThePathsOnTheClipboard(bool rightMouseClick, string expected)
        {
            using (var desktop = new Desktop { RightMouseClick = rightMouseClick })
            {
                // the program in front puts the selected files on the clipboard on Ctrl+C
                desktop.TextBox.KeyDown += (sender, e) =>
                {
                    if (e.Control && e.KeyCode == Keys.C)
                    {
                        Clipboard.SetFileDropList(new System.Collections.Specialized.StringCollection { "/tmp/a.txt", "/tmp/b.txt" });
                        e.SuppressKeyPress = true;
                    }
                };
                Assert.Equal("files", desktop.Run("files", "OtherGetFileNames"));
                Assert.Equal(expected.Replace("|", N), Clipboard.GetText());
            }
        }

        [Fact]
        public void GetFileNamesReadsTheFilesCopiedBefore()
        {
            using (var desktop = new Desktop())
            {
                // files were copied before, and the program in front has text selected
                Clipboard.SetFileDropList(new System.Collections.Specialized.StringCollection { "/tmp/a.txt" });
                Assert.Equal("text", desktop.Run("text", "OtherGetFileNames"));
                Assert.Equal("/tmp/a.txt", Clipboard.GetText());

                // with no files the clipboard is put back
                Clipboard.SetText("kept");
                desktop.Run("text", "OtherGetFileNames");
                Assert.Equal("kept", Clipboard.GetText());
            }
        }

        [Fact]
        public void ReplaceNthLeavesTheOtherMatchesAsTheyAre()
        {
            Assert.Equal("Ab x AB", "Ab ab AB".ReplaceNth("ab", "x", StringComparison.OrdinalIgnoreCase, 2));
        }

        [Fact]
        public void PromptsRememberTheirAnswer()
        {
            PromptValues.Default.PrependText = "\"- \"";
            using (var desktop = new Desktop())
                desktop.Run("a", "PrependText");
            Assert.Equal("\"- \"", PromptValues.Default.PrependText);
        }

        [Fact]
        public void CancelLeavesTextAndClipboard()
        {
            using (var desktop = new Desktop())
            {
                Clipboard.SetText("kept");
                Assert.Equal("abc", desktop.Run("abc", "AppendText", "Escape"));
                Assert.Equal("kept", Clipboard.GetText());
            }
        }

        [Fact]
        public void StartNumberMustBeAWholeNumber()
        {
            PromptValues.Default.AppendNumber = "x";
            using (var desktop = new Desktop())
            {
                // Enter is refused while the prompt holds no number, so only Escape closes it
                Assert.Equal("a", desktop.Run("a", "AppendNumber", "Return", "Return", "Escape"));
            }
            Assert.Equal("x", PromptValues.Default.AppendNumber);
        }

        [Fact]
        public void NamesThatAreNoActionDoNothing()
        {
            Assert.Equal(ActionItem.None, Common.GetActionItem("AddToLines"));
            Assert.Equal(ActionItem.None, Common.GetActionItem(""));
            Assert.Equal(ActionItem.CaseUpper, Common.GetActionItem("CaseUpper"));
            using (var desktop = new Desktop())
                Assert.Equal("abc", desktop.Run("abc", "SortLines"));
        }
    }
}
