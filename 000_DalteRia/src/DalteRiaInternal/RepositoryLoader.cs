/*
 * Reads a system's whole definition from the repository in one call and hands it to the
 * application. Load checks that the system exists, and the program too when one is named. It then
 * works out the default language and builds rowset, field, tree, macro and atom data, joining the
 * tables in memory through case-insensitive dictionaries. Text rows exist per language, and
 * ByLanguage keeps one row per key. Every value is read as text by Query and converted by Get, Str
 * and Int, so absent columns and empty values become null or 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;
using DalteRia;

namespace DalteRiaInternal
{
    /// <summary>
    /// Loads a system's definitions from the repository tables: columns (SYSTCOL), fields
    /// (SYSTQUEST, SYSTQUESTTXT), rowsets (MODGRP, APPQUEST, APPQUESTTXT), rowset trees (MODCARD,
    /// MODCARDGRP), macros (APPMACRO, APPMACROQUEST) and atoms (APPSTR).
    /// </summary>
    internal static class RepositoryLoader
    {
        public static ErrorCode Load(Application app, Connection cnx, string strSystem, string strProgram, LanguageCode eLang, out int iSystemLanguage)
        {
            // The language stays 0 when the system row is missing or its mask has no bit set.
            iSystemLanguage = 0;
            SqliteConnection db = cnx.Native;
            List<Dictionary<string, string>> rows = Query(db, "SELECT SYSTLANGUE FROM SYSTSYST WHERE APPSYSTNAME=@s", strSystem);
            if (rows.Count == 0)
                return ErrorCode.errSysNotFound;
            // SYSTLANGUE holds the system's languages as bits (bit i: the LANGUAGES atom's entry i,
            // language code i + 1); the first one is the default language.
            int iMask = Int(rows[0]["SYSTLANGUE"]);
            // The lowest set bit wins: a mask of 6 (bits 1 and 2) gives language 2.
            for (int i = 0; i < 31 && iSystemLanguage == 0; i++)
                if ((iMask & (1 << i)) != 0)
                    iSystemLanguage = i + 1;
            // The program is only checked when one is named.
            if (!string.IsNullOrEmpty(strProgram) && Query(db, "SELECT APPNAME FROM SYSTAPP WHERE APPSYSTNAME=@s AND APPNAME=@p", strSystem, strProgram).Count == 0)
                return ErrorCode.ProgramNotFound;
            // LANGUAGE_DEFAULT selects the system's default language; any other value is used as
            // the language code itself.
            int iLang = eLang == LanguageCode.LANGUAGE_DEFAULT ? iSystemLanguage : (int)eLang;

            Dictionary<string, Dictionary<string, string>> cols = Index(Query(db, "SELECT * FROM SYSTCOL WHERE APPSYSTNAME=@s", strSystem), "COLNAME");
            Dictionary<string, Dictionary<string, string>> quests = Index(Query(db, "SELECT * FROM SYSTQUEST WHERE APPSYSTNAME=@s", strSystem), "QUNAME");
            // Shared field texts are first cut to one row per field name in the preferred
            // language, then indexed by that name.
            Dictionary<string, Dictionary<string, string>> questTexts = Index(ByLanguage(Query(db, "SELECT * FROM SYSTQUESTTXT WHERE APPSYSTNAME=@s", strSystem), "QUNAME", iLang, iSystemLanguage), "QUNAME");

            List<RowsetDefData> rowsets = new List<RowsetDefData>();
            Dictionary<string, RowsetDefData> byName = new Dictionary<string, RowsetDefData>(StringComparer.OrdinalIgnoreCase);
            foreach (Dictionary<string, string> r in Query(db, "SELECT * FROM MODGRP WHERE APPSYSTNAME=@s ORDER BY GRPNAME", strSystem))
            {
                // Empty table names and attributes become null through Str, and optional columns
                // read through Get are null when the table lacks them.
                RowsetDefData d = new RowsetDefData { Name = r["GRPNAME"], TableName = Str(r["TABLENAME"]), Attributes = Str(r["ATTRSVAL"]), ClassName = Get(r, "CLASSNAME"), Module = r["MODNAME"], DmlCmd = Get(r, "DMLCMD") };
                rowsets.Add(d);
                // A rowset whose name repeats, ignoring case, replaces the earlier one in the
                // lookup, but both stay in the list.
                byName[d.Name] = d;
            }
            // Rowset-specific field texts are keyed by rowset and field name joined with '|'.
            List<Dictionary<string, string>> fieldTexts = ByLanguage(Query(db, "SELECT * FROM APPQUESTTXT WHERE APPSYSTNAME=@s", strSystem), "GRPNAME|QUNAME", iLang, iSystemLanguage);
            Dictionary<string, Dictionary<string, string>> fieldTextIndex = Index(fieldTexts, "GRPNAME|QUNAME");
            // Ordering by QUINDEX keeps each rowset's fields in their defined order; field rows of
            // undefined rowsets are skipped.
            foreach (Dictionary<string, string> r in Query(db, "SELECT * FROM APPQUEST WHERE APPSYSTNAME=@s ORDER BY GRPNAME, QUINDEX", strSystem))
            {
                RowsetDefData d;
                if (!byName.TryGetValue(r["GRPNAME"], out d))
                    continue;
                Dictionary<string, string> q, col, txt, ftxt;
                quests.TryGetValue(r["QUNAME"], out q);
                // The column definition is found through the field definition's COLNAME, so a
                // field without a definition gets no column.
                col = q != null && cols.TryGetValue(Get(q, "COLNAME") ?? "", out col) ? col : null;
                questTexts.TryGetValue(r["QUNAME"], out txt);
                fieldTextIndex.TryGetValue(r["GRPNAME"] + "|" + r["QUNAME"], out ftxt);
                d.Fields.Add(MakeField(r, q, col, txt, ftxt));
            }

            List<RowsetTreeDefData> trees = new List<RowsetTreeDefData>();
            Dictionary<string, RowsetTreeDefData> treeByName = new Dictionary<string, RowsetTreeDefData>(StringComparer.OrdinalIgnoreCase);
            foreach (Dictionary<string, string> r in Query(db, "SELECT * FROM MODCARD WHERE APPSYSTNAME=@s ORDER BY CARDNAME", strSystem))
            {
                RowsetTreeDefData t = new RowsetTreeDefData { Name = r["CARDNAME"], Attributes = Str(r["ATTRSVAL"]), ClassName = Get(r, "CLASSNAME") };
                trees.Add(t);
                treeByName[t.Name] = t;
            }
            // Nodes are added to their tree in CARDGRPID order; rows of unknown trees are dropped.
            foreach (Dictionary<string, string> r in Query(db, "SELECT * FROM MODCARDGRP WHERE APPSYSTNAME=@s ORDER BY CARDNAME, CARDGRPID", strSystem))
            {
                RowsetTreeDefData t;
                // Each node keeps its own id and its father's id; optional numeric columns missing
                // from the table read as 0, and SEQNAME as null.
                if (treeByName.TryGetValue(r["CARDNAME"], out t))
                    t.Nodes.Add(new RowsetTreeDefData.NodeData
                    {
                        Id = Int(r["CARDGRPID"]), FatherId = Int(r["FATHERCARDGRPID"]), RowsetName = r["GRPNAME"], Attributes = Str(r["ATTRSVAL"]),
                        DmlCmd = Get(r, "DMLCMD"), Type = Int(Get(r, "GRPTYPE")), Flags = Int(Get(r, "GRPINSTOPT")), DelayReading = Int(Get(r, "DELAYREADING")), AutoIncMode = Int(Get(r, "AUTOINCMODE")),
                        PkBroken = Int(Get(r, "ISPKBROKEN")), SelectiveUpdate = Int(Get(r, "ISSELECTIVEUPDATE")), SqlCacheOpt = Int(Get(r, "SQLCACHEOPT")),
                        DataCacheSize = Int(Get(r, "DATACACHESIZE")), DelCacheSize = Int(Get(r, "DELCACHESIZE")), SeqName = Get(r, "SEQNAME")
                    });
            }

            List<MacroData> macros = new List<MacroData>();
            Dictionary<string, MacroData> macroByName = new Dictionary<string, MacroData>(StringComparer.OrdinalIgnoreCase);
            foreach (Dictionary<string, string> r in Query(db, "SELECT * FROM APPMACRO WHERE APPSYSTNAME=@s ORDER BY MACROUNIQUENAME", strSystem))
            {
                MacroData m = new MacroData { Name = r["MACROUNIQUENAME"], Type = Int(r["MACROTYPE"]), Access = Int(r["MACROACCESS"]), RelName = Get(r, "MACRORELNAME"), RowsetTreeName = Get(r, "CARDNAME"), Program = Get(r, "APPNAME") };
                macros.Add(m);
                macroByName[m.Name] = m;
            }
            // Arguments keep QUINDEX order and pair the argument name with its default answer,
            // which is null when absent.
            foreach (Dictionary<string, string> r in Query(db, "SELECT * FROM APPMACROQUEST WHERE APPSYSTNAME=@s ORDER BY MACROUNIQUENAME, QUINDEX", strSystem))
            {
                MacroData m;
                if (macroByName.TryGetValue(r["MACROUNIQUENAME"], out m))
                    m.Arguments.Add(new KeyValuePair<string, string>(r["QUNAME"], Get(r, "QUDEFANS")));
            }
            // Descriptions use the preferred language; a macro with no text row keeps its
            // description unset.
            foreach (Dictionary<string, string> r in ByLanguage(Query(db, "SELECT * FROM APPMACROTXT WHERE APPSYSTNAME=@s", strSystem), "MACROUNIQUENAME", iLang, iSystemLanguage))
            {
                MacroData m;
                if (macroByName.TryGetValue(r["MACROUNIQUENAME"], out m))
                    m.Description = Get(r, "MACRODESC");
            }

            // Atoms are cleared first, so a load never keeps atoms from before; every language row
            // of APPSTR is added, not only the preferred one.
            app.Atoms.Clear();
            foreach (Dictionary<string, string> r in Query(db, "SELECT STRNAME, STRTYPE, LANGUE, STRDESC FROM APPSTR WHERE APPSYSTNAME=@s", strSystem))
                app.Atoms.Add(r["STRNAME"], (AtomType)Int(r["STRTYPE"]), Int(r["LANGUE"]), r["STRDESC"]);

            // All definitions reach the application together, only after every query has run.
            app.AddDefinitions(rowsets, trees, macros);
            return ErrorCode.errNoError;
        }

        private static FieldDefData MakeField(Dictionary<string, string> rf, Dictionary<string, string> q, Dictionary<string, string> col,
            Dictionary<string, string> txt, Dictionary<string, string> ftxt)
        {
            // The rowset's own field row (APPQUEST) comes first. The shared field definition
            // (SYSTQUEST) fills the masks, choice list and attributes only where the rowset row
            // left them empty. Without a definition, the column name defaults to the field's name,
            // and a COLNAME on the rowset row overrides either.
            FieldDefData f = new FieldDefData
            {
                Name = rf["QUNAME"],
                TableName = Str(rf["TABLENAME"]),
                State = Int(rf["QUSTATE"]),
                SqlName = Str(Get(rf, "SQLNAME")),
                InputMask = Str(Get(rf, "INPMASK")),
                OutputMask = Str(Get(rf, "OUTMASK")),
                Attributes = Str(Get(rf, "ATTRSVAL")),
                ChoiceSqlName = Str(Get(rf, "LISTSQLNAME")),
            };
            if (q != null)
            {
                f.ColName = Str(Get(q, "COLNAME"));
                f.Type = (FieldType)Int(Get(q, "QUTYPE"));
                f.ControlType = (CtlType)Int(Get(q, "CTLTYPE"));
                f.MinSize = Int(Get(q, "ANSMINCHR"));
                f.MaxSize = Int(Get(q, "ANSMAXCHR"));
                f.Precision = Int(Get(q, "ANSNUMDEC"));
                f.MinValue = Str(Get(q, "ANSMINVALUE"));
                f.MaxValue = Str(Get(q, "ANSMAXVALUE"));
                f.InputMask = f.InputMask ?? Str(Get(q, "INPMASK"));
                f.OutputMask = f.OutputMask ?? Str(Get(q, "OUTMASK"));
                f.ChoiceSqlName = f.ChoiceSqlName ?? Str(Get(q, "LISTSQLNAME"));
                if (string.IsNullOrEmpty(f.Attributes))
                    f.Attributes = Str(Get(q, "ATTRSVAL"));
            }
            else
                f.ColName = f.Name;
            // a rowset's own column for the field (a program's module list keeps its APPNAME in MODNAME)
            f.ColName = Str(Get(rf, "COLNAME")) ?? f.ColName;
            // The column's maximum size is used only when the field has none; for example,
            // ANSMAXCHR 0 over a column with COLMAXSIZE 30 gives 30.
            if (col != null)
            {
                f.ColType = Int(Get(col, "COLTYPE"));
                if (f.MaxSize == 0)
                    f.MaxSize = Int(Get(col, "COLMAXSIZE"));
            }
            // Shared texts set prompt, descriptions, help, default and choice text; the
            // rowset-specific texts below override prompt, help and default only where they are
            // not empty.
            if (txt != null)
            {
                f.Prompt = Str(Get(txt, "QUDESC"));
                f.Desc1 = Str(Get(txt, "COLDESC1"));
                f.Desc2 = Str(Get(txt, "COLDESC2"));
                f.HelpText = Str(Get(txt, "QUHELP"));
                f.DefaultValue = Str(Get(txt, "ANSDEFAULT"));
                f.ChoiceText = Str(Get(txt, "ANSCHOICE"));
            }
            if (ftxt != null)
            {
                f.Prompt = Str(Get(ftxt, "QUDESC")) ?? f.Prompt;
                f.HelpText = Str(Get(ftxt, "QUHELP")) ?? f.HelpText;
                f.DefaultValue = Str(Get(ftxt, "ANSDEFAULT")) ?? f.DefaultValue;
            }
            return f;
        }

        /// <summary>The rows of a query on the repository, each a column-name to text map (an absent table gives none).</summary>
        internal static List<Dictionary<string, string>> Query(SqliteConnection db, string strSql, params string[] args)
        {
            // Arguments bind in order, the first to @s and the second to @p.
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            using (SqliteCommand cmd = new SqliteCommand(strSql, db))
            {
                string[] names = { "@s", "@p" };
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue(names[i], args[i]);
                using (IDataReader rd = cmd.ExecuteReader())
                    while (rd.Read())
                    {
                        // Column names are case-insensitive, so lookups such as r["GRPNAME"] match
                        // whatever case the table uses; values are converted to text by
                        // Connection.ToText.
                        Dictionary<string, string> row = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        for (int i = 0; i < rd.FieldCount; i++)
                            row[rd.GetName(i)] = Connection.ToText(rd.GetValue(i));
                        rows.Add(row);
                    }
            }
            return rows;
        }

        /// <summary>For each key, keeps the row in the asked language, else the system's, else the first.</summary>
        private static List<Dictionary<string, string>> ByLanguage(List<Dictionary<string, string>> rows, string strKeys, int iLang, int iSystemLanguage)
        {
            // A row in the asked language scores 2, one in the system language 1, and any other 0.
            // Only a strictly higher score replaces the kept row, so among equal scores the first
            // row read wins. For example, rows in languages 3, 1 and 2, with 2 asked and 1 as the
            // system language, keep the language 2 row.
            Dictionary<string, KeyValuePair<int, Dictionary<string, string>>> best = new Dictionary<string, KeyValuePair<int, Dictionary<string, string>>>(StringComparer.OrdinalIgnoreCase);
            foreach (Dictionary<string, string> r in rows)
            {
                string strKey = Key(r, strKeys);
                int iRowLang = Int(Get(r, "LANGUE"));
                int score = iRowLang == iLang ? 2 : iRowLang == iSystemLanguage ? 1 : 0;
                KeyValuePair<int, Dictionary<string, string>> cur;
                if (!best.TryGetValue(strKey, out cur) || score > cur.Key)
                    best[strKey] = new KeyValuePair<int, Dictionary<string, string>>(score, r);
            }
            List<Dictionary<string, string>> res = new List<Dictionary<string, string>>();
            foreach (KeyValuePair<int, Dictionary<string, string>> kv in best.Values)
                res.Add(kv.Value);
            return res;
        }

        /// <summary>
        /// A later row with the same key replaces the earlier one.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> Index(List<Dictionary<string, string>> rows, string strKeys)
        {
            Dictionary<string, Dictionary<string, string>> d = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            foreach (Dictionary<string, string> r in rows)
                d[Key(r, strKeys)] = r;
            return d;
        }

        private static string Key(Dictionary<string, string> r, string strKeys)
        {
            // Composite keys name columns separated by '|' and join their values with '|', a
            // missing column counting as empty; GRPNAME "G" and QUNAME "Q" give "G|Q".
            string[] keys = strKeys.Split('|');
            for (int i = 0; i < keys.Length; i++)
                keys[i] = Get(r, keys[i]) ?? "";
            return string.Join("|", keys);
        }

        internal static string Get(Dictionary<string, string> r, string strCol)
        {
            string s;
            // A null row or an absent column gives null.
            return r != null && r.TryGetValue(strCol, out s) ? s : null;
        }

        private static string Str(string s)
        {
            // Empty text counts as absent.
            return string.IsNullOrEmpty(s) ? null : s;
        }

        internal static int Int(string s)
        {
            decimal d;
            // Any invariant-culture number is accepted and truncated toward zero, so "3.9" gives
            // 3; null, empty or non-numeric text gives 0.
            return decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? (int)d : 0;
        }
    }
}
