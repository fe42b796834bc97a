/*
 * Translate makes three passes over a statement. RewriteFunctions renames and expands the portable
 * functions, CutInto moves a top-level SELECT's INTO list into Into, and ReplaceHostVariables
 * swaps host variables for numbered parameters recorded in Params. Each pass calls SkipLength
 * first at every position, so quoted text and comments are passed over untouched. Callers bind
 * values by the names in Params and use IndexOf to find a name's parameter number.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace DalteRiaInternal
{
    /// <summary>
    /// Translates the framework's portable SQL to SQLite: ":NAME", ":1" and ":ROWSET.FIELD" host
    /// variables become parameters (@p0, @p1, ... one per distinct name, in order of appearance),
    /// "SELECT ... INTO :R.F, ..." loses its INTO list (kept as targets), SD_CONCAT(a,b) becomes
    /// a concatenation, the SD_ string functions and SD_CURRENT_TIMESTAMP their SQLite names. Literals, quoted names and
    /// comments are left as they are.
    /// </summary>
    internal sealed class PortableSql
    {
        public string Text;
        public readonly List<string> Params = new List<string>();
        /// <summary>
        /// INTO targets without the colon, in select-list order: result column i goes to Into[i].
        /// </summary>
        public readonly List<string> Into = new List<string>();

        /// <summary>
        /// These names are replaced only when a '(' follows them; case is ignored.
        /// </summary>
        private static readonly Dictionary<string, string> s_functions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "SD_UPPER", "UPPER" }, { "SD_LOWER", "LOWER" }, { "SD_SUBSTR", "SUBSTR" }, { "SD_LENGTH", "LENGTH" }, { "SD_TRIM", "TRIM" }, { "SD_LOCATE", "INSTR" }
        };

        /// <summary>
        /// These names are replaced only when no '(' follows them.
        /// </summary>
        private static readonly Dictionary<string, string> s_keywords = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "SD_CURRENT_TIMESTAMP", "CURRENT_TIMESTAMP" }
        };

        public static PortableSql Translate(string strSql)
        {
            PortableSql res = new PortableSql();
            string strText = RewriteFunctions(strSql ?? string.Empty);
            strText = res.CutInto(strText);
            res.Text = res.ReplaceHostVariables(strText);
            return res;
        }

        /// <summary>Index of the parameter of a host variable name ("R.F" or "NAME"), -1 if absent.</summary>
        public int IndexOf(string strName)
        {
            // Case is ignored and a leading colon is dropped, so ":KEY0" and "key0" find the same
            // parameter.
            return Params.FindIndex(p => string.Equals(p, strName.TrimStart(':'), StringComparison.OrdinalIgnoreCase));
        }

        private static bool IsIdent(char c)
        {
            // $ and # count as identifier characters, so they can be part of names and host
            // variables.
            return char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == '#';
        }

        /// <summary>Length of the literal, quoted name or comment starting at i (0 when none).</summary>
        private static int SkipLength(string s, int i)
        {
            char c = s[i];
            // Strings, double-quoted, backquoted and bracketed names end at their closing
            // character. Two single quotes inside a string are an escaped quote, so 'it''s' is one
            // literal of length 7. An unclosed one runs to the end of the text.
            if (c == '\'' || c == '"' || c == '[' || c == '`')
            {
                char end = c == '[' ? ']' : c;
                int j = i + 1;
                while (j < s.Length)
                {
                    if (s[j] == end)
                    {
                        if (end == '\'' && j + 1 < s.Length && s[j + 1] == '\'') { j += 2; continue; }
                        return j - i + 1;
                    }
                    j++;
                }
                return s.Length - i;
            }
            // A -- comment ends before the newline, so the newline is copied as ordinary text.
            if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
            {
                int j = s.IndexOf('\n', i);
                return (j < 0 ? s.Length : j) - i;
            }
            if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
            {
                int j = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                return (j < 0 ? s.Length : j + 2) - i;
            }
            return 0;
        }

        private static string RewriteFunctions(string s)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < s.Length)
            {
                int skip = SkipLength(s, i);
                if (skip > 0) { sb.Append(s, i, skip); i += skip; continue; }
                // A word is only matched from its first character, so a name such as XSD_UPPER is
                // never rewritten.
                if (IsIdent(s[i]) && (i == 0 || !IsIdent(s[i - 1])))
                {
                    int j = i;
                    while (j < s.Length && IsIdent(s[j])) j++;
                    string strWord = s.Substring(i, j - i);
                    int k = j;
                    while (k < s.Length && char.IsWhiteSpace(s[k])) k++;
                    // Whitespace between a name and its '(' still counts as a call.
                    bool bCall = k < s.Length && s[k] == '(';
                    if (bCall && strWord.Equals("SD_CONCAT", StringComparison.OrdinalIgnoreCase))
                    {
                        int end;
                        // SD_CONCAT(a, b) becomes (IFNULL(a,'') || IFNULL(b,'')). Each argument is
                        // rewritten recursively, so nested portable calls are still translated,
                        // and a null argument no longer makes the whole result null.
                        List<string> args = SplitArgs(s, k, out end);
                        sb.Append('(');
                        for (int a = 0; a < args.Count; a++)
                            sb.Append(a > 0 ? " || " : "").Append("IFNULL(").Append(RewriteFunctions(args[a].Trim())).Append(",'')");
                        sb.Append(')');
                        // Scanning resumes just after the call's closing parenthesis.
                        i = end + 1;
                        continue;
                    }
                    string strNew;
                    sb.Append(bCall ? (s_functions.TryGetValue(strWord, out strNew) ? strNew : strWord) : (s_keywords.TryGetValue(strWord, out strNew) ? strNew : strWord));
                    i = j;
                    continue;
                }
                sb.Append(s[i++]);
            }
            return sb.ToString();
        }

        /// <summary>Arguments of the call whose "(" is at iOpen; iEnd gets the index of its ")".</summary>
        private static List<string> SplitArgs(string s, int iOpen, out int iEnd)
        {
            List<string> args = new List<string>();
            // Commas split arguments only at depth 0, so SD_CONCAT(f(a,b),c) has two arguments;
            // literals and comments are skipped, so commas inside them never split.
            int depth = 0, start = iOpen + 1, i = iOpen + 1;
            while (i < s.Length)
            {
                int skip = SkipLength(s, i);
                if (skip > 0) { i += skip; continue; }
                char c = s[i];
                if (c == '(') depth++;
                else if (c == ')' && depth-- == 0) break;
                else if (c == ',' && depth == 0) { args.Add(s.Substring(start, i - start)); start = i + 1; }
                i++;
            }
            // Without a closing parenthesis, the last argument runs to the end of the text and
            // iEnd is the text's length.
            args.Add(s.Substring(start, Math.Min(i, s.Length) - start));
            iEnd = i;
            return args;
        }

        /// <summary>Removes "INTO :a, :b" from a select statement and keeps the host variables as targets.</summary>
        private string CutInto(string s)
        {
            // Only statements beginning with SELECT (after leading whitespace) are examined.
            string strTrim = s.TrimStart();
            if (!strTrim.StartsWith("SELECT", StringComparison.OrdinalIgnoreCase))
                return s;
            int depth = 0;
            for (int i = 0; i < s.Length; i++)
            {
                int skip = SkipLength(s, i);
                // The skip stops one short because the loop's own increment adds the last
                // character.
                if (skip > 0) { i += skip - 1; continue; }
                if (s[i] == '(') depth++;
                else if (s[i] == ')') depth--;
                else if (depth == 0 && IsWord(s, i, "INTO"))
                {
                    int j = i + 4;
                    while (true)
                    {
                        while (j < s.Length && (char.IsWhiteSpace(s[j]) || s[j] == ',')) j++;
                        // Targets are collected for as long as a colon follows each run of spaces
                        // and commas. For example, "SELECT A, B INTO :R.A, :R.B FROM T" keeps
                        // "R.A" and "R.B" and leaves the select with its FROM clause.
                        if (j >= s.Length || s[j] != ':')
                            break;
                        int k = j + 1;
                        while (k < s.Length && (IsIdent(s[k]) || s[k] == '.')) k++;
                        Into.Add(s.Substring(j + 1, k - j - 1));
                        j = k;
                    }
                    // A space replaces the removed text so the words on either side do not merge.
                    return s.Substring(0, i) + " " + s.Substring(j);
                }
                else if (depth == 0 && IsWord(s, i, "FROM"))
                    return s;
            }
            return s;
        }

        private static bool IsWord(string s, int i, string strWord)
        {
            // The word must match at i ignoring case, with no identifier character directly before
            // or after it.
            return string.Compare(s, i, strWord, 0, strWord.Length, StringComparison.OrdinalIgnoreCase) == 0
                && (i == 0 || !IsIdent(s[i - 1])) && (i + strWord.Length >= s.Length || !IsIdent(s[i + strWord.Length]));
        }

        private string ReplaceHostVariables(string s)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < s.Length)
            {
                int skip = SkipLength(s, i);
                if (skip > 0) { sb.Append(s, i, skip); i += skip; continue; }
                // A colon starts a host variable only before a letter, digit or underscore, and
                // only when not preceded by another colon or an identifier character. So x::int
                // and 10:30 stay as they are.
                if (s[i] == ':' && i + 1 < s.Length && (char.IsLetterOrDigit(s[i + 1]) || s[i + 1] == '_')
                    && (i == 0 || (s[i - 1] != ':' && !IsIdent(s[i - 1]))))
                {
                    int j = i + 1;
                    while (j < s.Length && IsIdent(s[j])) j++;
                    // One dotted part is allowed, so :ROWSET.FIELD is a single name; a dot not
                    // followed by a letter or underscore stays as text.
                    if (j + 1 < s.Length && s[j] == '.' && (char.IsLetter(s[j + 1]) || s[j + 1] == '_'))
                    {
                        j++;
                        while (j < s.Length && IsIdent(s[j])) j++;
                    }
                    string strName = s.Substring(i + 1, j - i - 1);
                    // A name seen before reuses its parameter, so ":A = :a" binds only @p0.
                    int iParam = IndexOf(strName);
                    if (iParam < 0)
                    {
                        iParam = Params.Count;
                        Params.Add(strName);
                    }
                    sb.Append("@p").Append(iParam);
                    i = j;
                    continue;
                }
                sb.Append(s[i++]);
            }
            return sb.ToString();
        }
    }
}
