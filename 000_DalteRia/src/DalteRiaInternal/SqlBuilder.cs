/*
 * Turns a rowset definition and a spicing into default SQL text. BuildLinkWhere makes the WHERE
 * clause that ties a child node's rows to the current line of its parent. BuildDml makes INSERT,
 * UPDATE and DELETE statements, and lets each of the spicing's own commands replace its default.
 * Values are never put into the text: every value is a host variable reference of the form
 * :HOST.FIELD, where HOST is the parent node's name or the given host name.
 */
using System.Collections.Generic;
using DalteRia;

namespace DalteRiaInternal
{
    /// <summary>Builds the default statements of a definition; values are ":HOST.FIELD" host variables.</summary>
    internal static class SqlBuilder
    {
        /// <summary>The default where of a node: its link to the father line, the rowset's filter and the spicing's condition.</summary>
        public static string BuildLinkWhere(RowsetTreeDefNode node, SpicingDefinition sp, bool bPrefixCol)
        {
            // Only link fields that are table fields yield a condition. For example, link field
            // CustId with column CUST_ID under parent ORDER gives CUST_ID=:ORDER.CustId, or
            // T.CUST_ID=:ORDER.CustId when bPrefixCol is set and the table is T.
            List<string> conds = new List<string>();
            RowsetDef def = node.RowsetDef;
            foreach (FieldDef fd in node.LinkFields())
                if (def.IsTableField(fd))
                    conds.Add((bPrefixCol ? def.TableName + "." : "") + fd.ColPhysName + "=:" + node.Parent.Name + "." + fd.Name);
            // ReplaceWhere drops only the link conditions; the rowset filter and the spicing's
            // where added after this are still kept.
            if (sp.ReplaceWhere)
                conds.Clear();
            if (def.Filter != null)
                conds.Add(def.Filter);
            // The spicing's where is wrapped in parentheses so that an OR inside it cannot bind
            // across the AND join.
            if (!string.IsNullOrEmpty(sp.Where))
                conds.Add("(" + sp.Where + ")");
            // No conditions at all give an empty string rather than a bare WHERE.
            return conds.Count == 0 ? string.Empty : "WHERE " + string.Join(" AND ", conds.ToArray());
        }

        public static void BuildDml(RowsetDef def, SpicingDefinition sp, string strHost, out string strInsert, out string strUpdate, out string strDelete)
        {
            // Defaults are built first; each spicing command that is not null replaces its
            // default, and this holds even for an empty string.
            Default(def, strHost, out strInsert, out strUpdate, out strDelete);
            strInsert = sp.InsertSqlCmd ?? strInsert;
            strUpdate = sp.UpdateSqlCmd ?? strUpdate;
            strDelete = sp.DeleteSqlCmd ?? strDelete;
        }

        private static void Default(RowsetDef def, string strHost, out string strInsert, out string strUpdate, out string strDelete)
        {
            strInsert = strUpdate = strDelete = string.Empty;
            // All three statements stay empty for a definition with no table name or one marked
            // IsDistinct.
            if (string.IsNullOrEmpty(def.TableName) || def.IsDistinct)
                return;
            List<string> cols = new List<string>(), vals = new List<string>(), sets = new List<string>(), keys = new List<string>();
            foreach (FieldDef fd in def.FieldDefs)
            {
                // A physical column reached by two fields is used once, with the host variable of
                // the first such field.
                if (!def.IsTableField(fd) || cols.Contains(fd.ColPhysName))
                    continue;
                cols.Add(fd.ColPhysName);
                vals.Add(":" + strHost + "." + fd.Name);
                // Primary key and non-modifiable columns still go into the INSERT but are never
                // set in the UPDATE.
                if (!fd.IsPrimaryKey && fd.IsModifiable)
                    sets.Add(fd.ColPhysName + "=:" + strHost + "." + fd.Name);
            }
            foreach (FieldDef fd in def.KeyFields())
                keys.Add(fd.ColPhysName + "=:" + strHost + "." + fd.Name);
            if (cols.Count == 0)
                return;
            string strWhere = " WHERE " + string.Join(" AND ", keys.ToArray());
            strInsert = "INSERT INTO " + def.TableName + " (" + string.Join(", ", cols.ToArray()) + ") VALUES (" + string.Join(", ", vals.ToArray()) + ")";
            // With no settable column the UPDATE stays empty, while INSERT and DELETE are still
            // made.
            strUpdate = sets.Count == 0 ? string.Empty : "UPDATE " + def.TableName + " SET " + string.Join(", ", sets.ToArray()) + strWhere;
            strDelete = "DELETE FROM " + def.TableName + strWhere;
        }
    }
}
