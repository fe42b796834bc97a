using System;

namespace DalteRia
{
    public partial class StringUtility
    {
        /// <summary>
        /// The position just after a keyword in a text from a start position (-1 when absent);
        /// iKeywordStart gets where it starts (-1 when absent). MatchCase compares case, Boundary
        /// wants whole words.
        /// </summary>
        public static int FindKeyword(string strText, int iStart, out int iKeywordStart, string strKeyword, SearchType eType)
        {
            iKeywordStart = -1;
            if (string.IsNullOrEmpty(strText) || string.IsNullOrEmpty(strKeyword))
                return -1;
            StringComparison cmp = (eType & SearchType.MatchCase) != 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            for (int i = strText.IndexOf(strKeyword, Math.Max(0, iStart), cmp); i >= 0; i = strText.IndexOf(strKeyword, i + 1, cmp))
            {
                int iAfter = i + strKeyword.Length;
                bool bWord = (i == 0 || !IsWordChar(strText[i - 1]) || !IsWordChar(strKeyword[0]))
                    && (iAfter >= strText.Length || !IsWordChar(strText[iAfter]) || !IsWordChar(strKeyword[strKeyword.Length - 1]));
                if ((eType & SearchType.Boundary) == 0 || bWord)
                {
                    iKeywordStart = i;
                    return iAfter;
                }
            }
            return -1;
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }

        // The framework's SearchType enum.
        [Flags]
        public enum SearchType
        {
            SEARCH_DEFAULT = 0,
            MatchCase = 1,
            Boundary = 2
        }
    }
}
