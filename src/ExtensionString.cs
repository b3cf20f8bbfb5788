using System;
using System.Text;

namespace DolphinTextEditorMenu
{
    static class ExtensionString
    {
        /// <summary>
        /// Matches exact captions from Title(), so the first member with that caption wins; no
        /// match returns null.
        /// </summary>
        public static Enum ToEnumeration(this string value, Type enumType)
        {
            foreach (Enum d in Enum.GetValues(enumType))
            {
                if (d.Title() == value)
                    return d;
            }
            return default(Enum);
        }
        /// <summary>
        /// Null, empty, non-numeric or out-of-Int32-range text gives defaultValue instead of
        /// throwing.
        /// </summary>
        public static int ToIntDefault(this string value, int defaultValue)
        {
            int result = 0;
            if (int.TryParse(value, out result))
            {
                return result;
            }
            else
            {
                return defaultValue;
            }
        }
        public static int ToInt(this string value)
        {
            // Throws on null, non-numeric or out-of-range text.
            return int.Parse(value);
        }
        public static bool IsInt(this string value)
        {
            int result = 0;
            return (int.TryParse(value, out result));
        }
        public static string Translate(this string value)
        {
            if (value == null)
            {
                return null;
            }
            else
            {
                // Each line is translated separately. Only the exact Environment.NewLine sequence
                // splits, so a lone line feed stays inside a line.
                String[] subvalues = value.Split(Environment.NewLine);
                String translated = "";

                foreach (String subvalue in subvalues)
                {
                    translated += Program.Translation.TranslateLine(subvalue) + Environment.NewLine;
                }
                // The separator appended after the last line is always the last occurrence, so
                // only it is dropped. Example: "a\r\nb" becomes "A\r\nB\r\n", then "A\r\nB".
                translated = translated.ReplaceLast(Environment.NewLine, "", StringComparison.CurrentCultureIgnoreCase);

                return translated;
            }
        }
        public static string Translate(this string value, Classes.Language translateTo)
        {
            // Requires a non-null value.
            String[] subvalues = value.Split(Environment.NewLine);
            String translated = "";

            foreach (String subvalue in subvalues)
            {
                translated += Program.Translation.TranslateLine(subvalue, translateTo.Title()) + Environment.NewLine;
            }
            translated = translated.ReplaceLast(Environment.NewLine, "",StringComparison.CurrentCultureIgnoreCase);

            return translated;
        }
        //De la StringLibrary :
        /// <summary>
        //         Splitt une chaine de caractères par une autre chaine de caractère, les
        //         colonnes de texte sont conservées.
        //         </summary>
        //         <param name="value">Chaines de caractères à spliter</param>
        //         <param name="separator">Caractère de séparation</param>
        //         <returns>Tableau de string contenant les différentes valeurs</returns>
        public static string[] Split(this string value, string separator)
        {
            string[] separators = {separator};
            // None keeps empty entries, so blank lines survive and the line count is preserved.
            return value.Split(separators, StringSplitOptions.None);
        }
        /// <summary>
        /// 	Remplacer toutes les occurrences d'une value par une autre en
        /// 	ignorant la casse.
        /// 	Rempalce ReplaceAll du fichier initial
        /// </summary>
        /// <param name="value">Chaines à traiter</param>
        /// <param name="oldText">Chaine à remplacer</param>
        /// <param name="comparisonType">Type de comparaison de la casse</param>
        /// <param name="newText">Chaines de remplacement</param>
        /// <returns>Chaine remplacée ou null</returns>
        public static string ReplaceAll(this string value, string oldText, string newText, StringComparison comparisonType)
        {
            if (value == null)
            {
                return null;
            }

            // Returning here is required, since an empty oldText always matches at previousIndex
            // and the loop would never end.
            if (string.IsNullOrEmpty(oldText))
            {
                return value;
            }
            int previousIndex = 0;
            int index = -1;
            int oldLength = oldText.Length;

            StringBuilder builder = new StringBuilder();
            while (true)
            {
                index = value.IndexOf(oldText, previousIndex, comparisonType);
                if (index < 0)
                {
                    builder.Append(value, previousIndex, value.Length - previousIndex);
                    break;
                }

                builder.Append(value, previousIndex, index - previousIndex);
                builder.Append(newText);
                // Scanning resumes after the match, so inserted text is never rescanned and
                // matches never overlap. Example: "aaa" with "aa" to "b" gives "ba".
                previousIndex = index + oldLength;
            }

            return builder.ToString();
        }
        /// <summary>
        /// 	Rempalce précis sur l'occurence
        /// 	Rempalce ReplaceNth du fichier initial
        /// </summary>
        /// <param name="value">Chaine à traiter</param>
        /// <param name="oldText">Chaine à remplacer</param>
        /// <param name="comparisonType">Type de comparaison de la casse</param>
        /// <param name="newText">Chaines de remplacement</param>
        /// <param name="occurrence">Occurence sur laquelle opérer</param>
        /// <returns>Chaine remplacée</returns>
        public static string ReplaceNth(this string value, string oldText, string newText, StringComparison comparisonType, int occurrence)
        {
            if (value == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(oldText))
            {
                return value;
            }
            int previousIndex = 0;
            int index = -1;
            int oldLength = oldText.Length;

            StringBuilder builder = new StringBuilder();
            int i = 0;
            while (true)
            {
                index = value.IndexOf(oldText, previousIndex, comparisonType);
                if (index < 0)
                {
                    builder.Append(value, previousIndex, value.Length - previousIndex);
                    break;
                }
                i++;
                builder.Append(value, previousIndex, index - previousIndex);
                if (i == occurrence)
                {
                    builder.Append(newText);
                }
                else
                {
                    // Other matches are written back as they stand in the value.
                    builder.Append(value, index, oldLength);
                }
                previousIndex = index + oldLength;
            }

            return builder.ToString();
        }
        /// <summary>
        /// 	Remplacer la dernière occurence d'une value par une autre value
        /// 	Rempalce ReplaceLast du fichier initial
        /// </summary>
        /// <param name="value">Chaines de caractères à traiter</param>
        /// <param name="oldText">Chaines à remplacer</param>
        /// <param name="comparisonType">Chaines de comparaison</param>
        /// <param name="newText">Chaine de remplacement</param>
        /// <returns>Chaine traitée</returns>
        public static string ReplaceLast(this string value, string oldText, string newText, StringComparison comparisonType)
        {
            if (value == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(oldText))
            {
                return value;
            }

            StringBuilder builder = new StringBuilder();

            // Example: "a.b.c" with "." to "" gives "a.bc"; with no match the text is returned
            // unchanged.
            int previousIndexLast = value.LastIndexOf(oldText, comparisonType);
            if (previousIndexLast < 0)
            {
                builder.Append(value);
            }
            else
            {
                builder.Append(value, 0, previousIndexLast);
                builder.Append(newText);
                int afterPrevious = previousIndexLast + oldText.Length;
                builder.Append(value, afterPrevious, value.Length - afterPrevious);
            }

            return builder.ToString();
        }
        /// <summary>
        /// 	Rempalce les chaines accentuées par les équivalents non-accentué comme sur le web
        /// 	Rempalce accentToTheEquivalentEntityRep du fichier initial
        /// </summary>
        /// <param name="value">Chaine à traiter</param>
        /// <returns>Chaine traitée</returns>
        public static string ReplaceAccents(this string value)
        {
            // FormD splits an accented letter into its base letter plus combining marks, and only
            // those marks are dropped. Example: "é" becomes "e". The result is not recomposed. A
            // null value throws.
            string stFormD = value.Normalize(System.Text.NormalizationForm.FormD);
            StringBuilder sb = new StringBuilder();
            for (int ich = 0; ich < stFormD.Length; ich++)
            {
                char ch = stFormD[ich];
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(ch) !=
                System.Globalization.UnicodeCategory.NonSpacingMark)
                    sb.Append(ch);
            }
            return sb.ToString();
        }
        //De PHP :
        public static string Right(this string value, int length)
        {
            if (value == null || value == "")
            {
                return "";
            }
            // A length longer than the string returns the whole string. A negative length throws.
            // Example: "abcdef".Right(2) is "ef".
            return value.Substring(value.Length - Math.Min(value.Length, length));
        }
        public static string Left(this string value, int length)
        {
            if (value == null || value == "")
            {
                return "";
            }
            // A negative length throws. Example: "abcdef".Left(2) is "ab".
            return value.Substring(0, Math.Min(value.Length, length));
        }
    }
}
