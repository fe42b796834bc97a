/*
 * Shows a modal dialog where the user picks one of a rowset's visible fields and types a value,
 * then turns that choice into a LIKE condition on the field's column. Show builds and runs the
 * form and, on OK, passes the chosen field and text to GetSimpleSearchClauses, which writes the
 * where clause and leaves the join clause empty. The ignore list is static, so pairs registered
 * through IgnoreFldHavingAttribute apply to every dialog built after them.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DalteRia.Toolkit.Window;

namespace DalteRia.Framework.Window
{
    /// <summary>
    /// The direct search of a selection buffer: the user picks one of the list's fields and gives
    /// a value; the lines whose field starts with it are kept (a value holding '%' or '*' is a
    /// pattern).
    /// </summary>
    public class frmSBDirectSearch : Form
    {
        private static readonly List<KeyValuePair<string, string>> s_ignoredAttributes = new List<KeyValuePair<string, string>>();

        private readonly ComboBox m_cbxField = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
        private readonly TextBox m_txtValue = new TextBox { Width = 250 };
        /// <summary>
        /// Kept parallel to the combo's items: m_fields[i] is the field whose Prompt is item i, and
        /// Show relies on this to map SelectedIndex back to a field.
        /// </summary>
        private readonly List<FieldDef> m_fields = new List<FieldDef>();

        private frmSBDirectSearch(RowsetTreeDefNode node, FieldDef fldDef, string strSearchVal, ControlTextTranslator trans)
        {
            Name = "frmSBDirectSearch";
            Text = node.RowsetDef.AlternateName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            foreach (FieldDef fd in node.RowsetDef.FieldDefs)
            {
                if (fd.IsVisible && IsSearchField(fd))
                {
                    m_fields.Add(fd);
                    m_cbxField.Items.Add(fd.Prompt);
                }
            }
            // IndexOf gives -1 when fldDef is null or not listed, so Max falls back to the first
            // field; e.g. fldDef third in the list selects 2, an excluded fldDef selects 0. With
            // no fields nothing is selected.
            m_cbxField.SelectedIndex = m_fields.Count == 0 ? -1 : System.Math.Max(0, m_fields.IndexOf(fldDef));
            m_txtValue.Text = strSearchVal;
            Button butOk = new Button { Name = "butOk", Text = "OK", DialogResult = DialogResult.OK };
            Button butCancel = new Button { Name = "butCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
            buttons.Controls.AddRange(new Control[] { butOk, butCancel });
            panel.Controls.AddRange(new Control[] { m_cbxField, m_txtValue, buttons });
            Controls.Add(panel);
            AcceptButton = butOk;
            CancelButton = butCancel;
            ClientSize = new Size(280, 120);
            // Translation runs once every control is in place on the form.
            if (trans != null)
                trans.TranslateControl(this);
        }

        /// <summary>Fields that have the attribute with that value are left out of the direct search.</summary>
        public static void IgnoreFldHavingAttribute(string strAttributeName, string strValue)
        {
            s_ignoredAttributes.Add(new KeyValuePair<string, string>(strAttributeName, strValue));
        }

        private static bool IsSearchField(FieldDef fd)
        {
            // A field is dropped as soon as one registered pair matches it: the attribute must
            // exist and its value must equal the pair's value exactly. A missing attribute never
            // excludes the field.
            foreach (KeyValuePair<string, string> ignored in s_ignoredAttributes)
            {
                DalteRia.Attribute attr = fd.Attributes[ignored.Key];
                if (attr != null && attr.Value == ignored.Value)
                    return false;
            }
            return true;
        }

        public static bool Show(RowsetTreeDefNode node, FieldDef fldDef, string strSearchVal, ControlTextTranslator trans, out string strJoinClause, out string strWhereClause)
        {
            return Show(node, fldDef, null, strSearchVal, trans, out strJoinClause, out strWhereClause);
        }

        /// <summary>Asks the field and the value; true with the search's clauses when the user confirms.</summary>
        public static bool Show(RowsetTreeDefNode node, FieldDef fldDef, SBFilter filter, string strSearchVal, ControlTextTranslator trans, out string strJoinClause, out string strWhereClause)
        {
            strJoinClause = strWhereClause = string.Empty;
            using (frmSBDirectSearch frm = new frmSBDirectSearch(node, fldDef, strSearchVal, trans))
            {
                // Cancelling, or confirming with no field selected (no searchable fields), returns
                // false with both clauses still empty from the line above.
                if (frm.ShowDialog() != DialogResult.OK || frm.m_cbxField.SelectedIndex < 0)
                    return false;
                // Same index into m_fields and the combo, since both were filled together in the
                // constructor.
                GetSimpleSearchClauses(node, frm.m_fields[frm.m_cbxField.SelectedIndex], filter, frm.m_txtValue.Text, out strJoinClause, out strWhereClause);
                return true;
            }
        }

        public static void GetSimpleSearchClauses(RowsetTreeDefNode node, FieldDef fldDef, string strSearchVal, out string strJoinClause, out string strWhereClause)
        {
            GetSimpleSearchClauses(node, fldDef, null, strSearchVal, out strJoinClause, out strWhereClause);
        }

        /// <summary>
        /// The clauses of a search on one field: its column starts with the value (or matches it
        /// when it holds '%' or '*'), the value a host variable the engine binds; the filter,
        /// when given, writes the field's condition.
        /// </summary>
        public static void GetSimpleSearchClauses(RowsetTreeDefNode node, FieldDef fldDef, SBFilter filter, string strSearchVal, out string strJoinClause, out string strWhereClause)
        {
            strJoinClause = string.Empty;
            // Examples: "ab*c" becomes "ab%c" and is used as is; "abc" becomes "abc%", a prefix
            // match; null becomes "%", which matches every line.
            string strPattern = (strSearchVal ?? "").Replace('*', '%');
            if (strPattern.IndexOf('%') < 0)
                strPattern += "%";
            string strValue = node.Application.BindValue(strPattern);
            if (filter != null)
            {
                // With a filter, the table and column resolution below is skipped, and the filter
                // alone shapes the condition.
                strWhereClause = filter.FieldWhereClause(fldDef, strValue, " LIKE ");
                return;
            }
            // The field's own table wins over the rowset's. When both are empty the column gets no
            // prefix. The column name falls back to the field name, e.g. rowset table ORDERS with
            // a field named CUST and no table or column gives "ORDERS.CUST LIKE " plus the bound
            // value.
            string strTable = string.IsNullOrEmpty(fldDef.TableName) ? node.RowsetDef.TableName : fldDef.TableName;
            string strColumn = string.IsNullOrEmpty(fldDef.ColName) ? fldDef.Name : fldDef.ColName;
            strWhereClause = (string.IsNullOrEmpty(strTable) ? "" : strTable + ".") + strColumn + " LIKE " + strValue;
        }
    }
}
