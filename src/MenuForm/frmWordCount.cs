/*
 * Counts the given text eleven ways and shows the figures as two aligned columns: one label with
 * every name, one per line, and a right-aligned label with the matching numbers. The constructor
 * computes all figures at once from character counts, a split into lines and regular expressions
 * over the Asian character classes, then fills both labels before the translation is applied. The
 * copy button reads the two labels back, splits them on line breaks and joins them by position, so
 * both must hold the same number of lines.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DolphinTextEditorMenu.Classes;

namespace DolphinTextEditorMenu.MenuForm
{
    /// <summary>
    /// Shows the word, character and line counts of the selected text
    /// </summary>
    public class frmWordCount : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblNames;
        /// <summary>
        /// One number per line, in the order of Names, so line i here matches line i of lblNames.
        /// </summary>
        private System.Windows.Forms.Label lblNumbers;
        private System.Windows.Forms.Button btnCopy;

        /// <summary>
        /// CJK ideographs, kana and Hangul
        /// </summary>
        private const string AsianCharacters = @"\p{IsCJKUnifiedIdeographs}\p{IsCJKUnifiedIdeographsExtensionA}\p{IsCJKCompatibilityIdeographs}\p{IsHiragana}\p{IsKatakana}\p{IsKatakanaPhoneticExtensions}\p{IsHangulSyllables}\p{IsHangulJamo}\p{IsHangulCompatibilityJamo}";

        /// <summary>
        /// The labels of the figures, in the order they are shown
        /// </summary>
        private static readonly string[] Names = { "Words:", "Non-blank characters:", "Spaces / tabs:", "Total characters:", "Paragraphs:", "Blank lines:", "Total lines:", "Asian characters:", "Asian words:", "Non-Asian words:", "MSWord count:" };

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNames = new System.Windows.Forms.Label();
            this.lblNumbers = new System.Windows.Forms.Label();
            this.btnCopy = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblNames
            // 
            this.lblNames.Location = new System.Drawing.Point(12, 12);
            this.lblNames.Name = "lblNames";
            this.lblNames.Size = new System.Drawing.Size(200, 176);
            this.lblNames.TabIndex = 0;
            // 
            // lblNumbers
            // 
            this.lblNumbers.Location = new System.Drawing.Point(212, 12);
            this.lblNumbers.Name = "lblNumbers";
            this.lblNumbers.Size = new System.Drawing.Size(80, 176);
            this.lblNumbers.TabIndex = 1;
            this.lblNumbers.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(12, 196);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(280, 24);
            this.btnCopy.TabIndex = 2;
            this.btnCopy.Text = "Copy to clipboard";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // frmWordCount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 228);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.lblNumbers);
            this.Controls.Add(this.lblNames);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::DolphinTextEditorMenu.Properties.Resources.Dolphin;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWordCount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Word count";
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Creates a new instance of the frmWordCount window
        /// </summary>
        /// <param name="text">The text to count</param>
        public frmWordCount(string text)
        {
            InitializeComponent();

            // Empty text gives zero lines instead of one empty line; with a newline of \r\n,
            // "a\r\n\r\nb" gives three lines: a, an empty one and b.
            string[] lines = text == "" ? new string[0] : text.Split(Environment.NewLine);
            int nonBlank = text.Count(character => !char.IsWhiteSpace(character));
            // Whitespace other than CR and LF, so line breaks are left out of the total
            // characters: "a b\r\nc" gives 3 non-blank, 1 space and 4 total.
            int spaces = text.Count(character => char.IsWhiteSpace(character) && character != '\r' && character != '\n');
            // A paragraph is a line holding anything but whitespace; every other line counts as a
            // blank line.
            int paragraphs = lines.Count(line => line.Trim().Length > 0);
            int asianCharacters = Regex.Matches(text, "[" + AsianCharacters + "]").Count;
            // Character class subtraction matches runs of non-whitespace holding no Asian
            // character: "abc漢字def" gives 2 non-Asian words, 2 Asian characters and 1 Asian word,
            // so the MSWord count is 4.
            int nonAsianWords = Regex.Matches(text, @"[\S-[" + AsianCharacters + "]]+").Count;

            int[] numbers = {
                text.Split(Program.WhiteSpaces, StringSplitOptions.RemoveEmptyEntries).Length,
                nonBlank,
                spaces,
                nonBlank + spaces,
                paragraphs,
                lines.Length - paragraphs,
                lines.Length,
                asianCharacters,
                Regex.Matches(text, "[" + AsianCharacters + "]+").Count,
                nonAsianWords,
                asianCharacters + nonAsianWords };

            this.lblNames.Text = string.Join(Environment.NewLine, Names);
            this.lblNumbers.Text = string.Join(Environment.NewLine, numbers);

            // apply the translations
            Program.Translation.TranslateForm(this);
        }

        /// <summary>
        /// Puts the figures on the clipboard, label and number a line
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            string[] names = this.lblNames.Text.Split(Environment.NewLine);
            string[] numbers = this.lblNumbers.Text.Split(Environment.NewLine);

            // Each line becomes the name, a space and the number, such as "Words: 12".
            ClipboardExt.SetText(string.Join(Environment.NewLine, names.Select((name, i) => name + " " + numbers[i])));
        }
    }
}
