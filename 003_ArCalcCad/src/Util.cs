/*
 * Shared static helpers: a lazily created calculation library wrapper reused by all callers, small
 * value checks, a sortable key for layer number texts, and the naming rules for attributes.
 * GetNormalizedNeutralName replaces characters that are not allowed and, only when it changed
 * anything, appends the GetCheckCode value of the original name.
 */
using CutilDotNet.Translation;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ArCalcCad
{
    /// <summary>
    /// Verwendete Werte für die Anzeige in CAD-Formular, wie z.B. R-Wert, Brutto U-Wert etc.
    /// </summary>
    public abstract class Util
    {
        #region properties

        private static ArCalc2Dll.CallArCalc2Dll m_arCalc2Dll = null;
        public static ArCalc2Dll.CallArCalc2Dll GetCallArCalc2Dll
        {
            get
            {
                // Created on first access and then shared by every caller, including
                // GetReportPathList and ValueFormatter.
                if (m_arCalc2Dll == null)
                {
                    m_arCalc2Dll = new ArCalc2Dll.CallArCalc2Dll();
                }
                return m_arCalc2Dll;
            }
        }
        #endregion
        #region members

        public static string String2DbString(string str)
        {
            return str ??String.Empty ;
        }
        public static bool IsValid(double value)
        {
            return !(double.IsNaN(value) || double.IsInfinity(value));
        }
        public static System.Collections.Generic.List<string> GetReportPathList()
        {
            return GetCallArCalc2Dll.GetReportPathList();
        }
        /// <summary>
        /// Erzeugt aus einem Schichtnummer-Feld (Docu-Text) einen String, der alphanumerisch vergleichbar ist.
        /// </summary>
        /// <param name="docuText"></param>
        /// <returns></returns>
        internal static string GetDocuTextCompare(string docuText)
        {
            //Strip notes
            int index_comment = docuText.IndexOf('/');
            // Everything from the first '/' on is dropped before the key is built.
            if (index_comment >= 0)
            {
                docuText = docuText.Substring(0, index_comment);
            }
            //Find end of text part
            int main_digit_end = docuText.Length - 1;
            // Scans back to the last character at or above 'A' in char order; everything after it
            // is the numeric tail.
            for (; main_digit_end >= 0 && docuText[main_digit_end] < 'A';
                main_digit_end--)
            { }
            if (main_digit_end >= 0)
            {
                // For "AW1.2" the text part is "AW" and the tail "1.2", giving "AW000001000002",
                // so numbers compare correctly as text: "AW2" becomes "AW000002" and sorts before
                // "AW000010".
                string letters = docuText.Substring(0, main_digit_end + 1);
                string[] split_num = docuText.Substring(main_digit_end + 1).Split(new char[] { '.' });
                for (int i = 0; i < split_num.Length; i++)
                {
                    if (string.IsNullOrEmpty(split_num[i])) continue;
                    // A tail piece that is not an integer, as in "AW1-2", returns the
                    // comment-stripped text unchanged.
                    if (int.TryParse(split_num[i], out int result))
                    {
                        letters += result.ToString("D6");
                    }
                    else
                    {
                        //Wenn kein int, dann gebe ungeänderten String zurück.
                        return docuText;
                    }
                }

                return letters;
            }

            // Text with no character at or above 'A', such as "12.3", is returned without padding.
            return docuText;
        }

        #region AttributeString

        /// <summary>
        /// Matches word characters at the start only when "::" follows; "epd::x" yields the prefix
        /// "epd", while "x" yields none.
        /// </summary>
        private const string cPrefixPattern = @"^\w+(?=:{2})";

        public static Boolean IsFreeAttribute(string neutralName)
        {
            string prefix;
            return IsFreeAttribute(neutralName, out prefix);
        }
        public static Boolean IsFreeAttribute(string neutralName, out string prefix)
        {
            if (string.IsNullOrWhiteSpace(neutralName))
            {
                prefix = null;
            }
            else
            {
                Match match = Regex.Match(neutralName, cPrefixPattern);
                prefix = match.Success ? match.Value : null;
            }
            return !string.IsNullOrEmpty(prefix);
        }

        /// <summary>
        /// Entfernt unzuldäßsige Zeichen aus dem <paramref name="neutralName"/> (wie in Mapping).
        /// Hängt eine Prüfsumme an, wenn dabei der Name geändert wurde.
        /// </summary>
        /// <param name="neutralName"></param>
        /// <returns></returns>
        public static string GetNormalizedNeutralName(string neutralName)
        {
            string normalized = string.Empty;
            if (!string.IsNullOrEmpty(neutralName))
            {
                // The first pass turns a leading or trailing ':' or '.', and any colon right after
                // "::", into '_'; the rest is split on "::" with empty parts dropped.
                var splitted = Regex.Replace(neutralName, @"(^[:.]|(?<=::):|[:.]$)", "_").Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < splitted.Length; i++)
                {
                    // In each part every non-word character except an inner single dot becomes
                    // '_'; a leading dot, a trailing dot and the second dot of a pair are replaced
                    // too, so "a-b" becomes "a_b".
                    string item = Regex.Replace(splitted[i], @"(?(\W)([^.]|^\.|(?<=\.)\.|\.$)|\W)", "_");
                    normalized += string.IsNullOrEmpty(normalized) ? item : "::" + item;
                }
                if (neutralName != normalized)
                {
                    // Only a changed name gets the suffix, so "a::b" stays as is while "a-b"
                    // becomes "a_b::" followed by its check code.
                    normalized = normalized + "::" + GetCheckCode(neutralName);
                }
            }
            return normalized;
        }


        ///<remarks>Changing the algortithm will result in invalid attribute data!</remarks>
        public static int GetCheckCode(string text)
        {
            var result = 0;
            if (!string.IsNullOrEmpty(text))
            {
                byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(text);
                int sum = 0;
                var factor = 1;
                var remainder = 255;
                for (int i = byteArray.Length - 1; i >= 0; i--)
                {
                    // Walking from the last byte, factors alternate 2, 1, 2 and so on, and each
                    // product is folded by adding its quotient and remainder by 255; byte 200
                    // gives 400, folded to 1 + 145 = 146.
                    factor = factor == 1 ? 2 : 1;
                    var product = byteArray[i] * factor;
                    product = product / remainder + product % remainder;
                    sum = sum + product;
                }
                // The result tops the folded sum up to a multiple of 255 and lies between 0 and
                // 254; for "A" (byte 65) the sum is 130 and the code 125.
                result = (remainder - sum % remainder) % remainder;
            }
            return result;
        }

        #endregion
        #endregion
    }
}
