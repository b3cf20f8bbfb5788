/*
 * Applies menu text actions to the text selected in another window, working through the clipboard.
 * Execute maps an item name to an action and opens a form for option-type items. Otherwise it asks
 * for any needed value through a prompt seeded from PromptValues, copies the selection from the
 * stored window, transforms it and pastes the result back. Most line-based helpers share one
 * pattern: SplitText turns the builder into a list of lines and empties it, the helper appends
 * each rebuilt line with AppendLine, and RemoveLastNewLine drops the final break. Transforms take
 * the builder by ref, so some replace it outright while others append into the emptied one.
 */
using DolphinTextEditorMenu.Properties;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DolphinTextEditorMenu.Classes
{
    /// <summary>
    /// Holds no state apart from the cached culture text info; every member is static, and Execute
    /// drives the rest.
    /// </summary>
    public class ProcessText
    {
        /// <summary>
        /// Captured once when the class is first used, so a later change of the current culture
        /// does not affect the upper, lower, title and sentence case actions that use it.
        /// </summary>
        private static TextInfo fTextInfo = CultureInfo.CurrentCulture.TextInfo;
        /// <summary>
        /// storedWindowHandle is the window whose selection is read and written; focus is handed
        /// back to it on the cancel paths and before pasting. rightMouseClick only affects the
        /// file-name action, where it cuts paths down to bare file names.
        /// </summary>
        public static void Execute(frmMain mainForm, string itemName, IntPtr storedWindowHandle, bool rightMouseClick)
        {
            var textAction = Common.GetActionItem(itemName);

            // An unrecognised item does nothing except hand focus back to the stored window.
            if (textAction == ActionItem.None)
            {
                Common.DLLSetForegroundWindow(storedWindowHandle);
                return;
            }

            string input;
            StringBuilder text;

            // These items open a form and return before any prompt. Only word count reads the
            // selection first, and it restores the clipboard itself because it skips the paste
            // step at the end.
            switch (textAction)
            {
                case ActionItem.OtherOptions:
                    mainForm.OpenForm(FormType.Options);
                    return;
                case ActionItem.OtherDonate:
                    mainForm.OpenForm(FormType.Donate);
                    return;
                case ActionItem.OtherWordCount:
                    GetSelectedText(out text, storedWindowHandle);
                    ClipboardExt.Restore();
                    mainForm.OpenForm(FormType.WordCount, text.ToString());
                    return;
                case ActionItem.OtherMenuItems:
                    mainForm.OpenForm(FormType.SelectMenuItems);
                    return;
            }

            // Prompting comes before the copy, so a cancelled dialog leaves the clipboard and the
            // selection untouched.
            if (GetInputs(textAction, mainForm, out input) == false)
            {
                Common.DLLSetForegroundWindow(storedWindowHandle);
                return;
            }

            // text now holds the copied selection, or is empty when nothing could be copied; every
            // transform below works on it by ref.
            GetSelectedText(out text, storedWindowHandle);

            switch (textAction)
            {
                case ActionItem.AppendNumber:
                    AppendNumber(ref text, input);
                    break;
                case ActionItem.AppendText:
                    AppendText(ref text, input);
                    break;
                case ActionItem.PrependNumber:
                    PrependNumber(ref text, input);
                    break;
                case ActionItem.PrependText:
                    PrependText(ref text, input);
                    break;
                case ActionItem.LineSpacing:
                    InsertLineSpacing(ref text, input);
                    break;
                case ActionItem.RemoveBlankLines:
                    RemoveBlankLines(ref text);
                    break;
                case ActionItem.RemoveCharsLeading:
                    RemoveCharsLeft(ref text, input);
                    break;
                case ActionItem.RemoveCharsTrailing:
                    RemoveCharsRight(ref text, input);
                    break;
                case ActionItem.RemoveDuplicates:
                    RemoveDuplicates(ref text);
                    break;
                case ActionItem.RemoveSpacesLeading:
                    RemoveSpacesLeading(ref text);
                    break;
                case ActionItem.RemoveSpacesTrailing:
                    RemoveSpacesTrailing(ref text);
                    break;
                case ActionItem.RemoveLinesStartingWith:
                    RemoveLinesStartingWith(ref text, input);
                    break;
                case ActionItem.RemoveLinesEndingWith:
                    RemoveLinesEndingWith(ref text, input);
                    break;
                case ActionItem.SortLinesTextAscending:
                    SortText(ref text, SortDirection.Ascending);
                    break;
                case ActionItem.SortLinesTextDescending:
                    SortText(ref text, SortDirection.Descending);
                    break;
                case ActionItem.SortLinesNumericAscending:
                    SortNumber(ref text, SortDirection.Ascending);
                    break;
                case ActionItem.SortLinesNumericDescending:
                    SortNumber(ref text, SortDirection.Descending);
                    break;
                case ActionItem.SortLinesLength:
                    SortLength(ref text);
                    break;
                case ActionItem.SortLinesReverse:
                    SortText(ref text, SortDirection.Reverse);
                    break;
                case ActionItem.SortLinesShuffle:
                    ShuffleText(ref text);
                    break;
                case ActionItem.AlignLeft:
                    RemoveSpacesLeading(ref text);
                    break;
                case ActionItem.AlignCenter:
                    AlignTextCenter(ref text);
                    break;
                case ActionItem.AlignRight:
                    AlignTextRight(ref text);
                    break;
                case ActionItem.CaseUpper:
                    // Upper and lower use the culture captured in fTextInfo, not the invariant
                    // culture.
                    text = new StringBuilder(fTextInfo.ToUpper(text.ToString()));
                    break;
                case ActionItem.CaseLower:
                    text = new StringBuilder(fTextInfo.ToLower(text.ToString()));
                    break;
                case ActionItem.CaseTitle:
                    // Lowercasing first matters because ToTitleCase leaves words that are entirely
                    // uppercase unchanged: "HELLO WORLD" would stay as it is, but this way it
                    // becomes "Hello World".
                    text = new StringBuilder(fTextInfo.ToLower(text.ToString()));
                    text = new StringBuilder(fTextInfo.ToTitleCase(text.ToString()));
                    break;
                case ActionItem.CaseSentence:
                    ChangeToSentenceCase(ref text);
                    break;
                case ActionItem.CaseInvert:
                    InvertCase(ref text);
                    break;
                case ActionItem.CaseRandom:
                    RandomCase(ref text);
                    break;
                case ActionItem.CaseHiragana:
                    JapaneseCase(ref text, VbStrConv.Hiragana);
                    break;
                case ActionItem.CaseKatakana:
                    JapaneseCase(ref text, VbStrConv.Katakana);
                    break;
                case ActionItem.CaseHalfwidth:
                    JapaneseCase(ref text, VbStrConv.Narrow);
                    break;
                case ActionItem.CaseFullwidth:
                    JapaneseCase(ref text, VbStrConv.Wide);
                    break;
                case ActionItem.CleanPlainText:
                    ConvertToPlainText(ref text);
                    break;
                case ActionItem.CleanHtmlTags:
                    // Lazily removes everything from a '<' to the nearest '>', across line breaks
                    // too: "a<b>c</b>" becomes "ac".
                    text = new StringBuilder(Regex.Replace(text.ToString(), "<(.|\\n)*?>", String.Empty));
                    break;
                case ActionItem.CleanBbcodeTags:
                    // Removes any bracketed run with at least one character inside: "[b]x[/b]"
                    // becomes "x", while "[]" is kept.
                    text = new StringBuilder(Regex.Replace(text.ToString(), "\\[[^]]+\\]", String.Empty));
                    break;
                case ActionItem.OtherRepeatText:
                    RepeatText(ref text, input);
                    break;
                case ActionItem.OtherJoinUpLines:
                    // Each line break becomes the unquoted text the user typed: lines "a" and "b"
                    // joined with ", " give "a, b".
                    text = text.Replace(Environment.NewLine, input);
                    break;
                // Takes no selected text. It rewrites the clipboard with file paths and returns
                // before the paste step. When the copy brought no files, the stored clipboard is
                // put back first, so files copied before are the ones read.
                case ActionItem.OtherGetFileNames:
                    if (Clipboard.ContainsFileDropList() == false)
                    {
                        ClipboardExt.Restore();
                    }

                    GetFileNames(rightMouseClick);
                    Common.DLLSetForegroundWindow(storedWindowHandle);
                    return;
                case ActionItem.WrapSentence:
                    WrapSentence(ref text);
                    break;
                case ActionItem.WrapCharacter:
                    WrapCharacter(ref text, input);
                    break;
                case ActionItem.WrapWord:
                    WrapWord(ref text, input);
                    break;
                case ActionItem.OtherWordCount:
                    return;
                default:
                    return;
            }

            // An empty result is swapped for one space, so there is always non-empty text to place
            // on the clipboard and paste.
            if (text.Length == 0)
            {
                text = new StringBuilder(" ");
            }

            // The paste needs the target window in front. This loop pumps messages until it is,
            // with no time limit.
            Common.DLLSetForegroundWindow(storedWindowHandle);
            while (DllImport.GetForegroundWindow() != storedWindowHandle)
            {
                Application.DoEvents();
            }

            // Paste runs before Restore, so the result goes in first and the clipboard content
            // stored during the copy is put back afterwards.
            ClipboardExt.SetText(text.ToString());
            ClipboardExt.Paste();
            ClipboardExt.Restore();
        }

        /// <summary>
        /// Returns false only when the user cancels a prompt. Actions that need no value fall
        /// through with an empty input and true. Each accepted value is saved to
        /// PromptValues.Default to seed the next prompt for that action.
        /// </summary>
        private static bool GetInputs(ActionItem textAction, frmMain mainForm, out string input)
        {
            input = "";

            switch (textAction)
            {
                case ActionItem.AppendText:
                    input = PromptValues.Default.AppendText;
                    if (GetInputString(mainForm, ("Append with?").Translate(), ref input))
                    {
                        // Text values are saved wrapped in double quotes, and GetInputString
                        // strips the first and last character when loading, so both sides must
                        // keep this format. Integer values are saved bare.
                        PromptValues.Default.AppendText = "\"" + input + "\"";
                        return true;
                    }

                    return false;
                case ActionItem.PrependText:
                    input = PromptValues.Default.PrependText;
                    if (GetInputString(mainForm, ("Prepend with?").Translate(), ref input))
                    {
                        PromptValues.Default.PrependText = "\"" + input + "\"";
                        return true;
                    }

                    return false;
                case ActionItem.AppendNumber:
                    input = PromptValues.Default.AppendNumber;
                    if (GetInputInteger(mainForm, ("Initial number?").Translate(), ref input))
                    {
                        PromptValues.Default.AppendNumber = input;
                        return true;
                    }
                    return false;
                case ActionItem.PrependNumber:
                    input = PromptValues.Default.PrependNumber;
                    if (GetInputInteger(mainForm, ("Initial number?").Translate(), ref input))
                    {
                        PromptValues.Default.PrependNumber = input;
                        return true;
                    }

                    return false;
                case ActionItem.LineSpacing:
                    input = PromptValues.Default.LineSpacing;
                    if (GetInputInteger(mainForm, ("How many lines?").Translate(), ref input))
                    {
                        PromptValues.Default.LineSpacing = input;
                        return true;
                    }

                    return false;
                case ActionItem.RemoveCharsLeading:
                    input = PromptValues.Default.RemoveCharsLeading;
                    if (GetInputInteger(mainForm, ("Remove how many characters?").Translate(), ref input))
                    {
                        PromptValues.Default.RemoveCharsLeading = input;
                        return true;
                    }

                    return false;
                case ActionItem.RemoveCharsTrailing:
                    input = PromptValues.Default.RemoveCharsTrailing;
                    if (GetInputInteger(mainForm, ("Remove how many characters?").Translate(), ref input))
                    {
                        PromptValues.Default.RemoveCharsTrailing = input;
                        return true;
                    }

                    return false;
                case ActionItem.RemoveLinesStartingWith:
                    input = PromptValues.Default.RemoveLinesStartingWith;
                    if (GetInputString(mainForm, ("Starting with?").Translate(), ref input))
                    {
                        PromptValues.Default.RemoveLinesStartingWith = "\"" + input + "\"";
                        return true;
                    }

                    return false;
                case ActionItem.RemoveLinesEndingWith:
                    input = PromptValues.Default.RemoveLinesEndingWith;
                    if (GetInputString(mainForm, ("Ending with?").Translate(), ref input))
                    {
                        PromptValues.Default.RemoveLinesEndingWith = "\"" + input + "\"";
                        return true;
                    }

                    return false;
                case ActionItem.OtherRepeatText:
                    input = PromptValues.Default.RepeatText;
                    if (GetInputInteger(mainForm, ("Repeat how many times?").Translate(), ref input))
                    {
                        PromptValues.Default.RepeatText = input;
                        return true;
                    }

                    return false;
                case ActionItem.OtherJoinUpLines:
                    input = PromptValues.Default.JoinUpLines;
                    if (GetInputString(mainForm, ("Replace carriage return with?").Translate(), ref input))
                    {
                        PromptValues.Default.JoinUpLines = "\"" + input + "\"";
                        return true;
                    }

                    return false;
                case ActionItem.WrapCharacter:
                    input = PromptValues.Default.WrapCharacter;
                    if (!GetInputInteger(mainForm, ("Wrap after how many characters?").Translate(), ref input))
                    {
                        return false;
                    }

                    PromptValues.Default.WrapCharacter = input;
                    return true;
                case ActionItem.WrapWord:
                    input = PromptValues.Default.WrapWord;
                    if (GetInputInteger(mainForm, ("Wrap after how many characters?").Translate(), ref input))
                    {
                        PromptValues.Default.WrapWord = input;
                        return true;
                    }

                    return false;
            }

            return true;
        }

        /// <summary>
        /// The clipboard is stored before copying, so Execute can restore it after pasting.
        /// </summary>
        private static void GetSelectedText(out StringBuilder clipboardText, IntPtr storedWindowHandle)
        {
            ClipboardExt.Store();

            // Focus is requested again on each pass because the copy must reach the stored window;
            // the loop has no time limit.
            while (DllImport.GetForegroundWindow() != storedWindowHandle)
            {
                Application.DoEvents();
                Common.DLLSetForegroundWindow(storedWindowHandle);
            }

            // A fixed 100 message-pump passes give the window switch time to settle before the
            // copy.
            for (var i = 0; i < 100; i++)
            {
                Application.DoEvents();
            }

            var copied = ClipboardExt.Copy();

            // A failed copy yields an empty builder rather than null, so callers can always work
            // on it.
            if (copied == false)
            {
                clipboardText = new StringBuilder();
                return;
            }

            clipboardText = new StringBuilder(Clipboard.GetText());
        }

        private static Boolean GetInputString(frmMain mainForm, string prompt, ref string input)
        {
            mainForm.BringToFront();

            using (var form = new frmInputText {Text = prompt})
            {
                // The saved value carries surrounding quotes, which are stripped before display; a
                // saved pair of bare quotes shows as empty. The result is returned without quotes.
                form.InitialValue = input == "\"\"" ? "" : input.Substring(1, input.Length - 2);
                // The dialog opens where the action menu sits.
                form.Location = mainForm.ActionMenu.Location;
                form.ShowDialog(mainForm);

                if (form.DialogResult != DialogResult.OK)
                {
                    return false;
                }

                input = form.Result;
            }

            return true;
        }

        /// <summary>
        /// Same flow as GetInputString, but the value passes through as the integer form's bare
        /// string, with no quote handling.
        /// </summary>
        private static Boolean GetInputInteger(frmMain mainForm, string prompt, ref string input)
        {
            mainForm.BringToFront();

            using (var form = new frmInputInteger {Text = prompt})
            {
                form.InitialValue = input;
                form.Location = mainForm.ActionMenu.Location;
                form.ShowDialog(mainForm);

                if (form.DialogResult != DialogResult.OK)
                {
                    return false;
                }

                input = form.Result;
            }

            return true;
        }

        /// <summary>
        /// Splits on the exact Environment.NewLine sequence and keeps empty entries, so blank lines
        /// survive and a trailing break adds a final empty line: "a", break, "b", break gives "a",
        /// "b", "". Split always returns at least one entry. The builder is replaced by an empty
        /// one, so the caller can append the rebuilt text into it.
        /// </summary>
        private static void SplitText(ref StringBuilder text, out List<String> lines)
        {
            var delimiter = new[] {Environment.NewLine};
            lines = new List<String>();
            lines.AddRange(text.ToString().Split(delimiter, StringSplitOptions.None));
            text = new StringBuilder();
        }

        /// <summary>
        /// Same split, but each line becomes its own StringBuilder so it can be edited in place, as
        /// WrapCharacter does.
        /// </summary>
        private static void SplitText(ref StringBuilder text, out List<StringBuilder> lines)
        {
            var delimiter = new[] {Environment.NewLine};
            lines = new List<StringBuilder>();

            foreach (var line in text.ToString().Split(delimiter, StringSplitOptions.None))
            {
                lines.Add(new StringBuilder(line));
            }

            text = new StringBuilder();
        }
        
        /// <summary>
        /// Lines of only whitespace are dropped. If every line is blank the result is empty, and
        /// RemoveLastNewLine then leaves it alone.
        /// </summary>
        private static void RemoveBlankLines(ref StringBuilder text)
        {
            List<String> lines;
            SplitText(ref text, out lines);

            foreach (var line in lines)
            {
                if (line.Trim().Length == 0)
                {
                    continue;
                }
                text.AppendLine(line);
            }

            RemoveLastNewLine(ref text);
        }

        /// <summary>
        /// Ascending and descending compare trimmed copies, yet the untrimmed lines are what gets
        /// written back. Reverse only flips the line order without comparing.
        /// </summary>
        private static void SortText(ref StringBuilder text, SortDirection direction)
        {
            List<String> lines;
            SplitText(ref text, out lines);

            switch (direction)
            {
                case SortDirection.Ascending:
                case SortDirection.Descending:
                    SortList(ref lines, direction, true, false);
                    break;
                case SortDirection.Reverse:
                    lines.Reverse();
                    break;
            }
            
            ListToText(ref lines, ref text);
        }

        /// <summary>
        /// Trimming only affects the comparison, because Line1 and Line2 are the lambda's own
        /// copies. With length set, shorter lines always come first whatever the direction, and
        /// only lines of equal length are compared as text. String.CompareTo is culture-sensitive.
        /// List.Sort is not stable, so lines that compare equal may change places.
        /// </summary>
        private static void SortList(ref List<String> list, SortDirection direction, bool trim, bool length)
        {
            list.Sort((Line1, Line2) =>
                      {
                          if (trim)
                          {
                              Line1 = Line1.Trim();
                              Line2 = Line2.Trim();
                          }

                          if (length)
                          {
                              var length1 = Line1.Length;
                              var length2 = Line2.Length;
                              var lengthResult = length1.CompareTo(length2);

                              if (lengthResult != 0)
                              {
                                  return lengthResult;
                              }
                          }

                          if (direction == SortDirection.Ascending)
                          {
                              return Line1.CompareTo(Line2);
                          }

                          return Line2.CompareTo(Line1);
                      }
                );
        }

        /// <summary>
        /// Sorts by the first run of digits anywhere in a line, not only at its start, so "item
        /// 12b" sorts as 12.
        /// </summary>
        private static void SortNumber(ref StringBuilder text, SortDirection direction)
        {
            List<String> lines;
            SplitText(ref text, out lines);

            // The prefix is as wide as the longest run of digits, and at least ten characters.
            var width = lines.Max(line => GetNumberOnLeft(line).Length);

            for (var i = 0; i < lines.Count; i++)
            {
                // The zero-padded prefix makes an ordinal string sort behave like a numeric sort:
                // "0000000009" sorts before "0000000010". Lines with no digits get "0000000000"
                // and gather at the start when ascending.
                lines[i] = GetNumberOnLeft(lines[i]).PadLeft(width, '0') + lines[i];
            }

            // trim is false, so the prefix stays at the front and decides the order. Lines with
            // equal numbers fall back to comparing the rest of the line in the same direction.
            SortList(ref lines, direction, false, false);

            foreach (var line in lines)
            {
                // Every line was prefixed with its own number zero-padded to the same width, so
                // dropping that many characters restores the original line after the sort.
                text.AppendLine(line.Substring(width));
            }

            RemoveLastNewLine(ref text);
        }

        /// <summary>
        /// Collects the first unbroken run of number characters and stops at the next non-number:
        /// "ab12c3" gives "12", padded to "0000000012". char.IsNumber also accepts Unicode numeric
        /// characters other than 0 to 9. A line with no digits gives ten zeros.
        /// </summary>
        private static String GetNumberOnLeft(String line)
        {
            var number = "";
            var startNumber = false;

            foreach (var character in line)
            {
                if (char.IsNumber(character))
                {
                    startNumber = true;
                    number = number + character;
                }
                else if (startNumber)
                {
                    break;
                }
            }

            // PadLeft never truncates, so a run of more than ten digits gives a longer prefix.
            number = number.PadLeft(10, '0');
            return number;
        }

        /// <summary>
        /// Mirror of GetNumberOnLeft that scans from the end. Each digit is put in front so the run
        /// keeps its order: "a12b34" gives "34", padded to "0000000034".
        /// </summary>
        private static String GetNumberOnRight(String line)
        {
            var number = "";
            var startNumber = false;

            for (var i = line.Length - 1; i >= 0; i--)
            {
                var character = line[i];

                if (char.IsNumber(character))
                {
                    startNumber = true;
                    number = character + number;
                }
                else if (startNumber)
                {
                    break;
                }
            }

            number = number.PadLeft(10, '0');
            return number;
        }

        /// <summary>
        /// Orders shortest first on the raw, untrimmed lines, so leading and trailing spaces count.
        /// Equal lengths fall back to ascending text order.
        /// </summary>
        private static void SortLength(ref StringBuilder text)
        {
            List<String> lines;
            SplitText(ref text, out lines);

            SortList(ref lines, SortDirection.Ascending, false, true);

            ListToText(ref lines, ref text);
        }

        /// <summary>
        /// Numbering starts at the parsed input, or at 0 when it does not parse or is below 1. Each
        /// number goes right after the last non-whitespace character, before any trailing spaces,
        /// with no separator: "ab  " starting at 1 gives "ab1  ". Blank lines are copied unchanged
        /// and use up no number.
        /// </summary>
        private static void AppendNumber(ref StringBuilder text, String input)
        {
            List<String> lines;
            Int32 number;

            if (int.TryParse(input, out number) == false)
            {
                number = 0;
            }

            if (number < 1)
            {
                number = 0;
            }

            SplitText(ref text, out lines);

            foreach (var line in lines)
            {
                var endChar = FindEndChar(line);
                if (endChar != -1)
                {
                    text.AppendLine(line.Insert(endChar, number.ToString()));
                    number++;
                }
                else
                {
                    text.AppendLine(line);
                }
            }
            
            RemoveLastNewLine(ref text);
        }

        /// <summary>
        /// Inserts input at the same point as AppendNumber, after the last non-whitespace
        /// character; blank lines are left as they are.
        /// </summary>
        private static void AppendText(ref StringBuilder text, string input)
        {
            List<String> lines;
            SplitText(ref text, out lines);

            foreach (var line in lines)
            {
                var endChar = FindEndChar(line);
                if (endChar != -1)
                {
                    text.AppendLine(line.Insert(endChar, input));
                }
                else
                {
                    text.AppendLine(line);
                }
            }

            RemoveLastNewLine(ref text);
        }

        /// <summary>
        /// Like AppendNumber, but the number goes before the first non-whitespace character, so
        /// indentation is kept: "  ab" starting at 3 gives "  3ab".
        /// </summary>
        private static void PrependNumber(ref StringBuilder text, String input)
        {
            List<String> lines;
            Int32 number;

            if (int.TryParse(input, out number) == false)
            {
                number = 0;
            }

            if (number < 1)
            {
                number = 0;
            }

            SplitText(ref text, out lines);

            foreach (var line in lines)
            {
                var startChar = FindStartChar(line);
                if (startChar != -1)
                {
                    text.AppendLine(line.Insert(startChar, number.ToString()));
                    number++;
                }
                else
                {
                    text.AppendLine(line);
                }
            }

            RemoveLastNewLine(ref text);
        }

        /// <summary>
        /// Inserts input after each line's leading whitespace; blank lines are skipped.
        /// </summary>
        private static void PrependText(ref StringBuilder text, string input)
        {
            List<String> lines;
            SplitText(ref text, out lines);

            foreach (var line in lines)
            {
                var startChar = FindStartChar(line);
                if (startChar != -1)
                {
                    text.AppendLine(line.Insert(startChar, input));
                }
                else
                {
                    text.AppendLine(line);
                }
            }

            RemoveLastNewLine(ref text);
        }

        /// <summary>
        /// Gives the index of the first non-whitespace character, or -1 when the line is empty or
        /// all whitespace: "  ab " gives 2.
        /// </summary>
        private static Int32 FindStartChar(String text)
        {
            var startChar = -1;

            for (var i = 0; i < text.Length; i++)
            {
                if (char.IsWhiteSpace(text[i]) == false)
                {
                    startChar = i;
                    break;
                }
            }

            return startChar;
        }

        /// <summary>
        /// Gives the index just past the last non-whitespace character, which is the insertion
        /// point for appending, or -1 for a blank line: "  ab " gives 4.
        /// </summary>
        private static Int32 FindEndChar(String text)
        {
            var endChar = -1;

            for (var i = text.Length - 1; i >= 0; i--)
            {
                if (char.IsWhiteSpace(text[i]) == false)
                {
                    endChar = i + 1;
                    break;
                }
            }

            return endChar;
        }

        /// <summary>
        /// Input that does not parse, or is below 1, returns before SplitText, so the text stays
        /// whole. Removal starts at the first non-whitespace character and is capped at what is
        /// left: "  abcd" with 2 gives "  cd", and with 9 gives "  ".
        /// </summary>
        private static void RemoveCharsLeft(ref StringBuilder text, String input)
        {
            List<String> lines;
            Int32 number;

            if (int.TryParse(input, out number) == false)
            {
                return;
            }

            if (number < 1)
            {
                return;
            }

            SplitText(ref text, out lines);

            foreach (var line in lines)
            {
                var startChar = FindStartChar(line);
                if (startChar != -1)
                {
                    text.AppendLine(line.Remove(startChar, Math.Min(number, line.Length - startChar)));
                }
                else
                {
                    text.AppendLine(line);
                }
            }

            RemoveLastNewLine(ref text);
        }

        /// <summary>
        /// As in RemoveCharsLeft, input that does not parse or is below 1 returns before the split
        /// and leaves the text whole.
        /// </summary>
        private static void RemoveCharsRight(ref StringBuilder text, String input)
        {
            List<String> lines;
            Int32 number;

            if (int.TryParse(input, out number) == false)
            {
                return;
            }

            if (number < 1)
            {
                return;
            }
            
            SplitText(ref text, out lines);

            foreach (var line in lines)
            {
                var endChar = FindEndChar(line);
                if (endChar != -1)
                {
                    // The cap is endChar, not the visible length, so a large count can also remove
                    // leading spaces. "abcd  " with 2 has endChar 4 and count 2, giving "ab  "; "
                    // ab" with 5 has count 4, giving "".
                    var count = Math.Min(number, endChar);
                    text.AppendLine(line.Remove(endChar - count, count));
                }
                else
                {
                    text.AppendLine(line);
                }
            }

            RemoveLastNewLine(ref text);
        }

        /// <summary>
        /// Appends the original text number more times, so the result holds number + 1 copies with
        /// nothing between them: "ab" with 2 gives "ababab". Input that does not parse, or is below
        /// 1, leaves the text unchanged.
        /// </summary>
        private static void RepeatText(ref StringBuilder text, String input)
        {
            Int32 number;

            if (int.TryParse(input, out number) == false)
            {
                return;
            }

            if (number < 1)
            {
                return;
            }
            
            var originalText = text.ToString();

            for (var i = 0; i < number; i++)
            {
                text.Append(originalText);
            }
        }

        /// <summary>
        /// Keeps the first of each set of lines that match once uppercased with the current
        /// culture, in its original case; whitespace differences still count. Each check scans
        /// upperLines, so the cost grows with the square of the line count.
        /// </summary>
        private static void RemoveDuplicates(ref StringBuilder text)
        {
            List<String> lines;
            SplitText(ref text, out lines);

            var uniqueLines = new List<String>(lines.Count);
            var upperLines = new List<String>(lines.Count);

            foreach (var line in lines)
            {
                if (upperLines.Contains(line.ToUpper()) == false)
                {
                    upperLines.Add(line.ToUpper());
                    uniqueLines.Add(line);
                }
            }

            ListToText(ref uniqueLines, ref text);
        }

        /// <summary>
        /// Strips the characters in Program.WhiteSpaces from the start of each line. AlignLeft and
        /// WrapSentence use it as well.
        /// </summary>
        private static void RemoveSpacesLeading(ref StringBuilder text)
        {
            List<String> lines;
            SplitText(ref text, out lines);

            foreach (var line in lines)
            {
                text.AppendLine(line.TrimStart(Program.WhiteSpaces));
            }

            RemoveLastNewLine(ref text);
        }

        /// <summary>
        /// Strips the characters in Program.WhiteSpaces from the end of each line.
        /// </summary>
        private static void RemoveSpacesTrailing(ref StringBuilder text)
        {
            List<String> lines;
            SplitText(ref text, out lines);

            foreach (var line in lines)
            {
                text.AppendLine(line.TrimEnd(Program.WhiteSpaces));
            }

            RemoveLastNewLine(ref text);
        }

        /// <summary>
        /// Trims each line with the default whitespace set rather than Program.WhiteSpaces.
        /// </summary>
        private static void RemoveSpacesBoth(ref StringBuilder text)
        {
            List<String> lines;
            SplitText(ref text, out lines);

            foreach (var line in lines)
            {
                text.AppendLine(line.Trim());
            }

            RemoveLastNewLine(ref text);
        }
        
        /// <summary>
        /// Each character is uppercased. If that changes nothing, because it was already uppercase
        /// or has no case, it is lowercased instead. Invariant rules apply: "aB1" gives "Ab1".
        /// </summary>
        private static void InvertCase(ref StringBuilder text)
        {
            var charArray = text.ToString().ToCharArray();

            for (var i = 0; i < charArray.Length; i++)
            {
                var character = charArray[i];
                charArray[i] = char.ToUpperInvariant(charArray[i]);
                if (charArray[i] == character)
                {
                    charArray[i] = char.ToLowerInvariant(charArray[i]);
                }
            }

            text = new StringBuilder(new string(charArray));
        }
        
        /// <summary>
        /// Each character independently has an even chance of becoming upper or lower, drawn from
        /// the shared Program.Random.
        /// </summary>
        private static void RandomCase(ref StringBuilder text)
        {
            var charArray = text.ToString().ToCharArray();

            for (var i = 0; i < charArray.Length; i++)
            {
                if (Program.Random.Next(2) == 0)
                {
                    charArray[i] = char.ToUpperInvariant(charArray[i]);
                }
                else
                {
                    charArray[i] = char.ToLowerInvariant(charArray[i]);
                }
            }

            text = new StringBuilder(new string(charArray));
        }

        /// <summary>
        /// A single-line selection is returned unchanged. Otherwise every line, the last included,
        /// is followed by the input count plus one line breaks. With 1, lines "a" and "b" give "a",
        /// blank, "b", blank; the trailing breaks stay because RemoveLastNewLine is not called.
        /// </summary>
        private static void InsertLineSpacing(ref StringBuilder text, String input)
        {
            List<String> lines;
            SplitText(ref text, out lines);

            if (lines.Count == 1)
            {
                text.Append(lines[0]);
                return;
            }

            var number = input.ToIntDefault(1) + 1;
            var spacing = "";

            for (var i = 0; i < number; i++)
            {
                spacing += Environment.NewLine;
            }

            foreach (var line in lines)
            {
                text.Append(line);
                text.Append(spacing);
            }
        }

        /// <summary>
        /// Replaces each key sequence with its value throughout the builder, in place; the empty
        /// values delete their key. The builder is edited directly, not replaced.
        /// </summary>
        private static void ConvertToPlainText(ref StringBuilder text)
        {
            var replace = new Dictionary<String, String>();

            replace.Add("â€œ", "“");
            replace.Add("â€\u009D", "”");
            replace.Add("â€”", "—");
            replace.Add("â€˜", "‘");
            replace.Add("â€™", "’");
            replace.Add("â‚¬", "€");
            replace.Add("â€‰", "");
            replace.Add("Â", "");
            replace.Add("â€Š", "");

            foreach (var item in replace)
            {
                text.Replace(item.Key, item.Value);
            }
        }

        /// <summary>
        /// Builds one path per line from the clipboard's file drop list and writes it back as text.
        /// With rightMouseClick, each path is cut to its file name, so "C:\dir\a.txt" becomes
        /// "a.txt". Without a drop list nothing changes.
        /// </summary>
        private static void GetFileNames(bool rightMouseClick)
        {
            if (Clipboard.ContainsFileDropList() == false)
            {
                return;
            }

            var files = new System.Collections.ArrayList(Clipboard.GetFileDropList());
            var newText = "";

            if (rightMouseClick)
            {
                for (var i = 0; i < files.Count; i++)
                {
                    files[i] = System.IO.Path.GetFileName(files[i].ToString());
                }
            }

            foreach (var file in files)
            {
                newText = newText + file + Environment.NewLine;
            }

            // Cuts off the separator left after the last entry.
            newText = newText.Left(newText.Length - Environment.NewLine.Length);

            // An exception from Clipboard.SetText is swallowed, so the action ends quietly.
            try
            {
                Clipboard.SetText(newText);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lowercases everything with the captured culture, then uppercases the first character
        /// that has case at the start and after each '.', '?' or '!'. Characters without case, such
        /// as spaces or digits, leave the flag set: "3 apples. ok" gives "3 Apples. Ok".
        /// Abbreviations such as "e.g. x" also trigger a capital.
        /// </summary>
        private static void ChangeToSentenceCase(ref StringBuilder text)
        {
            text = new StringBuilder(fTextInfo.ToLower(text.ToString()));
            var charArray = text.ToString().ToCharArray();
            var shouldUpper = true;
            char upper;

            for (var i = 0; i < charArray.Length; i++)
            {
                if (shouldUpper)
                {
                    upper = char.ToUpperInvariant(charArray[i]);
                    if (charArray[i] != upper)
                    {
                        charArray[i] = upper;
                        shouldUpper = false;
                    }
                }

                if (charArray[i] == '.' || charArray[i] == '?' || charArray[i] == '!')
                {
                    shouldUpper = true;
                }
            }
            
            text = new StringBuilder(new string(charArray));
        }

        /// <summary>
        /// Calls StrConv with locale 0; any exception is swallowed and the text stays as it was.
        /// </summary>
        private static void JapaneseCase(ref StringBuilder text, VbStrConv type)
        {
            try
            {
                text = new StringBuilder(Strings.StrConv(text.ToString(), type, 0));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Trims every line and pads it on the left to the width of the widest trimmed line: "ab"
        /// and "abcd" give "  ab" and "abcd".
        /// </summary>
        private static void AlignTextRight(ref StringBuilder text)
        {
            List<String> lines;
            var maxWidth = MaxWidthAndTrim(ref text, out lines);

            foreach (var line in lines)
            {
                text.AppendLine(line.PadLeft(maxWidth));
            }

            RemoveLastNewLine(ref text);
        }

        private static void AlignTextCenter(ref StringBuilder text)
        {
            List<String> lines;
            var maxWidth = MaxWidthAndTrim(ref text, out lines);
            
            foreach (var line in lines)
            {
                // Integer division puts the smaller half of the spare space on the left, and no
                // padding is added on the right: max 6 and "abc" give (6 - 3) / 2 + 3 = 4, so "
                // abc".
                var width = (maxWidth - line.Length) / 2 + line.Length;
                text.AppendLine(line.PadLeft(width));
            }

            RemoveLastNewLine(ref text);
        }

        /// <summary>
        /// Trims each line in place with the default whitespace set and returns the longest trimmed
        /// length, or 0 when all lines are blank. It also empties the builder through SplitText.
        /// </summary>
        private static Int32 MaxWidthAndTrim(ref StringBuilder text, out List<String> list)
        {
            SplitText(ref text, out list);
            var max = 0;

            for (var i = 0; i < list.Count; i++)
            {
                list[i] = list[i].Trim();
                max = Math.Max(max, list[i].Length);
            }

            return max;
        }
        
        /// <summary>
        /// Each position swaps with itself or a later one, so every order is equally likely.
        /// </summary>
        private static void ShuffleText(ref StringBuilder text)
        {
            List<String> lines;
            // Uses a fresh generator on each call rather than Program.Random.
            var random = new Random();
            SplitText(ref text, out lines);

            for (var i = 0; i < lines.Count; i++)
            {
                var rnd = random.Next(i, lines.Count);
                var temp = lines[rnd];
                lines[rnd] = lines[i];
                lines[i] = temp;
            }

            ListToText(ref lines, ref text);
        }
        
        /// <summary>
        /// Writes each line followed by a break, then drops the last break; an empty list leaves
        /// the text empty.
        /// </summary>
        private static void ListToText(ref List<String> list, ref StringBuilder text)
        {
            foreach (var line in list)
            {
                text.AppendLine(line);
            }

            RemoveLastNewLine(ref text);
        }

        /// <summary>
        /// Lines are matched after trimming, using the current culture. Looping from the end keeps
        /// RemoveAt from shifting lines not yet checked. An empty input matches every line, so all
        /// of them are removed.
        /// </summary>
        private static void RemoveLinesStartingWith(ref StringBuilder text, String input)
        {
            List<String> lines;
            SplitText(ref text, out lines);

            for (var i = lines.Count - 1; i >= 0; i--)
            {
                if (lines[i].Trim().StartsWith(input, StringComparison.CurrentCulture))
                {
                    lines.RemoveAt(i);
                }
            }

            ListToText(ref lines, ref text);
        }

        /// <summary>
        /// Same as RemoveLinesStartingWith, but matches the trimmed end of each line.
        /// </summary>
        private static void RemoveLinesEndingWith(ref StringBuilder text, String input)
        {
            List<String> lines;
            SplitText(ref text, out lines);

            for (var i = lines.Count - 1; i >= 0; i--)
            {
                if (lines[i].Trim().EndsWith(input, StringComparison.CurrentCulture))
                {
                    lines.RemoveAt(i);
                }
            }

            ListToText(ref lines, ref text);
        }

        /// <summary>
        /// Scans backwards and puts a line break after the last character of each run of '.', '?'
        /// or '!' that has more text after it; punctuation at the very end gets none. Working
        /// backwards keeps unvisited offsets valid. "Hi. Yo!" becomes "Hi.", break, " Yo!", and the
        /// leading space is then stripped. An existing break after a period counts as following
        /// text, so it gains a blank line.
        /// </summary>
        private static void WrapSentence(ref StringBuilder text)
        {
            var endCharacters = new[] {'.', '?', '!'};
            var wrap = true;

            for (var i = text.Length - 1; i >= 0; i--)
            {
                if (endCharacters.Contains(text[i]))
                {
                    if (wrap == false)
                    {
                        text.Insert(i + 1, Environment.NewLine);
                        wrap = true;
                    }
                }
                else
                {
                    wrap = false;
                }
            }

            RemoveSpacesLeading(ref text);
        }

        /// <summary>
        /// Packs the whitespace-separated words of each line into lines of at most the input width,
        /// with one space between words; blank lines are copied unchanged.
        /// </summary>
        private static void WrapWord(ref StringBuilder text, String input)
        {
            List<String> list;
            SplitText(ref text, out list);
            var number = input.ToInt();
            var wordList = new List<String>();

            foreach (var line in list)
            {
                if (line.Trim() == "")
                {
                    text.AppendLine(line);
                    continue;
                }

                wordList.Clear();
                wordList.AddRange(line.Split(Program.WhiteSpaces, StringSplitOptions.RemoveEmptyEntries));

                var newLine = new StringBuilder();

                foreach (var word in wordList)
                {
                    // newLine already holds a trailing space, so the test counts it. Width 10 with
                    // "aaa bbb ccc dd" fills "aaa bbb " (8), rejects "ccc" at 11, and ends with
                    // "ccc dd". A word longer than the width gets a line of its own.
                    if (newLine.Length + word.Trim().Length <= number)
                    {
                        newLine.Append(word + " ");
                    }
                    else
                    {
                        if (newLine.Length > 0)
                        {
                            // Lines written here keep their trailing space; only the last piece of
                            // each input line is trimmed.
                            text.AppendLine(newLine.ToString());
                        }

                        newLine = new StringBuilder(word + " ");
                    }
                }

                if (newLine.Length > 0)
                {
                    text.AppendLine(newLine.ToString().Trim());
                }
            }

            RemoveLastNewLine(ref text);
        }

        /// <summary>
        /// Hard-breaks each line every input characters, with no regard for word boundaries.
        /// </summary>
        private static void WrapCharacter(ref StringBuilder text, String input)
        {
            List<StringBuilder> list;
            SplitText(ref text, out list);
            var number = input.ToInt();

            foreach (var line in list)
            {
                // Breaks are inserted from the last one backwards so earlier offsets stay valid.
                // With limit 3, "abcdefg" becomes "abc", "def", "g". A line whose length is an
                // exact multiple gets a trailing empty line. A limit below 1 leaves it unbroken.
                var count = number < 1 ? 0 : line.Length / number;

                for (var i = count; i >= 1; i--)
                {
                    line.Insert(i * number, Environment.NewLine);
                }

                text.AppendLine(line.ToString());
            }

            RemoveLastNewLine(ref text);
        }

        /// <summary>
        /// Removes the last Environment.NewLine-length characters without checking what they are,
        /// so it must only be used on text that ends in a break, as the AppendLine loops ensure.
        /// Empty text is left alone.
        /// </summary>
        private static void RemoveLastNewLine(ref StringBuilder text)
        {
            if (text.ToString() != "")
            {
                text.Remove(text.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }
        }
    }
}
