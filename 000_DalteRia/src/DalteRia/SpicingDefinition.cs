/*
 * Holds custom statement texts, order, group and where clauses, and lists of joins and computed
 * fields, and converts them to and from one XML text under a Spicing root. SaveToXml writes one
 * child element per non-null text and one Join or Computed element per list entry. LoadFromXml
 * reads the same element names back into a new instance. Lookups by field name ignore case and
 * return the first hit. Text that is not well-formed XML gives an empty instance flagged
 * SpicingInError instead of an exception.
 */
using System.Collections.Generic;
using System.Xml;

namespace DalteRia
{
    /// <summary>
    /// How a rowset's (or a tree node's) statements depart from the generated ones: custom
    /// statements, joins filling fields from other tables, computed fields, order, group and an
    /// extra where condition. Kept as XML in the DMLCMD column.
    /// </summary>
    public class SpicingDefinition
    {
        /// <summary>
        /// Both lists start empty and are never replaced, since their setters are private;
        /// LoadFromXml fills them in place.
        /// </summary>
        public SpicingDefinition()
        {
            JoinDefinitions = new List<JoinDefinition>();
            ComputedFields = new List<ComputedField>();
        }

        public string SelectSqlCmd { get; set; }
        public string InsertSqlCmd { get; set; }
        public string UpdateSqlCmd { get; set; }
        public string DeleteSqlCmd { get; set; }
        public string OrderBy { get; set; }
        public string GroupBy { get; set; }
        public string Where { get; set; }
        /// <summary>
        /// Saved only as a replace="1" attribute on the Where element, so it is dropped whenever
        /// Where is null.
        /// </summary>
        public bool ReplaceWhere { get; set; }
        public bool SpicingInError { get; private set; }
        public List<JoinDefinition> JoinDefinitions { get; private set; }
        public List<ComputedField> ComputedFields { get; private set; }

        /// <summary>The join that fills a field, null when none does.</summary>
        internal JoinDefinition JoinOf(string strField)
        {
            // Returns the first join, in list order, whose destination fields hold the name; the
            // comparison is ordinal and ignores case, so "CODE" finds "Code".
            return JoinDefinitions.Find(j => j.DestinationFields.Exists(f => string.Equals(f, strField, System.StringComparison.OrdinalIgnoreCase)));
        }

        internal ComputedField ComputedOf(string strField)
        {
            return ComputedFields.Find(c => string.Equals(c.FieldName, strField, System.StringComparison.OrdinalIgnoreCase));
        }

        public string SaveToXml()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Spicing");
            doc.AppendChild(root);
            // A null text gets no element, but an empty string still writes an empty element. On
            // load a missing element comes back as null, so null and empty stay distinct.
            Add(root, "Select", SelectSqlCmd);
            Add(root, "Insert", InsertSqlCmd);
            Add(root, "Update", UpdateSqlCmd);
            Add(root, "Delete", DeleteSqlCmd);
            Add(root, "OrderBy", OrderBy);
            Add(root, "GroupBy", GroupBy);
            XmlElement where = Add(root, "Where", Where);
            if (where != null && ReplaceWhere)
                where.SetAttribute("replace", "1");
            foreach (JoinDefinition j in JoinDefinitions)
            {
                XmlElement xj = doc.CreateElement("Join");
                xj.SetAttribute("source", j.SourceTableName);
                xj.SetAttribute("table", j.JoinTableName);
                xj.SetAttribute("type", j.StringJoinType);
                // The alias is written only when non-empty. On load GetAttribute returns an empty
                // string for a missing attribute, so a null alias comes back as empty.
                if (!string.IsNullOrEmpty(j.JoinTableAlias))
                    xj.SetAttribute("alias", j.JoinTableAlias);
                foreach (JoinColumns c in j.JoinColumns)
                {
                    XmlElement xc = doc.CreateElement("Column");
                    xc.SetAttribute("source", c.SourceTableColumn);
                    xc.SetAttribute("join", c.JoinTableColumn);
                    xj.AppendChild(xc);
                }
                foreach (string f in j.DestinationFields)
                    Add(xj, "Field", f);
                root.AppendChild(xj);
            }
            foreach (ComputedField c in ComputedFields)
            {
                // Expression must not be null here, because Add returns null for null text and the
                // attribute calls below need the element.
                XmlElement xc = Add(root, "Computed", c.Expression);
                xc.SetAttribute("field", c.FieldName);
                if (!string.IsNullOrEmpty(c.ExpressionAlias))
                    xc.SetAttribute("alias", c.ExpressionAlias);
            }
            return root.OuterXml;
        }

        private static XmlElement Add(XmlElement parent, string strName, string strText)
        {
            if (strText == null)
                return null;
            XmlElement e = parent.OwnerDocument.CreateElement(strName);
            e.InnerText = strText;
            parent.AppendChild(e);
            return e;
        }

        /// <summary>The spicing an XML text holds (empty for no text; SpicingInError when it cannot be read).</summary>
        public static SpicingDefinition LoadFromXml(string strXml)
        {
            SpicingDefinition s = new SpicingDefinition();
            // Null or empty text gives a fresh instance with empty lists and SpicingInError false.
            if (string.IsNullOrEmpty(strXml))
                return s;
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(strXml);
            }
            catch (XmlException)
            {
                s.SpicingInError = true;
                return s;
            }
            XmlElement root = doc.DocumentElement;
            s.SelectSqlCmd = Text(root, "Select");
            s.InsertSqlCmd = Text(root, "Insert");
            s.UpdateSqlCmd = Text(root, "Update");
            s.DeleteSqlCmd = Text(root, "Delete");
            s.OrderBy = Text(root, "OrderBy");
            s.GroupBy = Text(root, "GroupBy");
            s.Where = Text(root, "Where");
            XmlElement where = root["Where"];
            // Only the exact value "1" sets the flag, which matches what SaveToXml writes.
            s.ReplaceWhere = where != null && where.GetAttribute("replace") == "1";
            // SelectNodes with a bare name returns direct children in document order, so the order
            // of joins, and therefore JoinOf's first match, survives a round trip.
            foreach (XmlElement xj in root.SelectNodes("Join"))
            {
                // Missing source or table attributes become empty strings, not null.
                JoinDefinition j = new JoinDefinition(xj.GetAttribute("source"), xj.GetAttribute("table"));
                j.StringJoinType = xj.GetAttribute("type");
                j.JoinTableAlias = xj.GetAttribute("alias");
                foreach (XmlElement xc in xj.SelectNodes("Column"))
                    j.JoinColumns.Add(new JoinColumns(xc.GetAttribute("source"), xc.GetAttribute("join")));
                foreach (XmlElement xf in xj.SelectNodes("Field"))
                    j.DestinationFields.Add(xf.InnerText);
                s.JoinDefinitions.Add(j);
            }
            foreach (XmlElement xc in root.SelectNodes("Computed"))
                s.ComputedFields.Add(new ComputedField(xc.InnerText, xc.GetAttribute("field")) { ExpressionAlias = xc.GetAttribute("alias") });
            return s;
        }

        private static string Text(XmlElement root, string strName)
        {
            // The indexer returns the first child element with that name, so later duplicates are
            // ignored.
            XmlElement e = root[strName];
            return e == null ? null : e.InnerText;
        }
    }
}
