using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DalteRia.UDA
{
    /// <summary>
    /// The user-defined attributes of an item: the attributes of the item's category in the lists
    /// (kept under "$SYSTEM") that the item's section or a section above it uses (the lists'
    /// USRDEFATTRLST rows of the item's system), each with its prompt and an input (a combo box
    /// when it has a choice list). Their values travel as one text, a "NAME=value" line per
    /// attribute (AttrsVal). The panel shows in the window given to AttachToForm.
    /// </summary>
    public partial class frmUserDefAttr : Form
    {
        private const string SQL_ATTRIBUTES = "SELECT A.ATTRNAME, A.ATTRPROMPT, A.ANSCHOICE, A.ANSDEFAULT, A.ATTRMAXSIZE, L.SECTFULLPATH FROM USRDEFATTR A, USRDEFATTRLST L "
            + "WHERE L.APPSYSTNAME = :SYSTEM AND A.APPSYSTNAME = :LISTSYSTEM AND A.ATTRLSTNAME = L.ATTRLSTNAME AND A.ATTRCAT = :CATEGORY ORDER BY A.ATTRLSTNAME, A.ATTRNAME";

        private readonly Application m_app;
        private readonly TableLayoutPanel m_pnlAttributes = new TableLayoutPanel { Name = "pnlUDA", Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        private readonly List<KeyValuePair<string, Control>> m_inputs = new List<KeyValuePair<string, Control>>();
        private bool m_bFilling;

        public event EventHandler ValueChanged;

        public frmUserDefAttr(Application app)
        {
            m_app = app;
            Name = "frmUserDefAttr";
            m_pnlAttributes.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160));
            m_pnlAttributes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Controls.Add(m_pnlAttributes);
        }

        // The framework's AttrCategoryE enum.
        public enum AttrCategoryE
        {
            Rowset = 0,
            Field = 1,
            Form = 2,
            UDA_RowsetTreeDef = 3,
            UDA_RowsetTreeDefNode = 4,
            ePhysFile = 5
        }

        /// <summary>The attributes' values were changed since they were given (SelectItemV) or saved.</summary>
        public bool IsDirty { get; set; }

        /// <summary>The values, a "NAME=value" line per attribute that has one.</summary>
        public string AttrsVal
        {
            get
            {
                List<string> lines = new List<string>();
                foreach (KeyValuePair<string, Control> input in m_inputs)
                    if (input.Value.Text.Length > 0)
                        lines.Add(input.Key + "=" + input.Value.Text.Replace("\r", "").Replace("\n", " "));
                return string.Join("\n", lines.ToArray());
            }
        }

        /// <summary>Shows the panel in a window (a tab page...).</summary>
        public void AttachToForm(Control ctlParent)
        {
            ctlParent.Controls.Add(m_pnlAttributes);
        }

        /// <summary>Takes the panel back from the window.</summary>
        public void DetachToForm(Control ctlParent)
        {
            if (m_pnlAttributes.Parent == ctlParent)
                Controls.Add(m_pnlAttributes);
        }

        /// <summary>Shows no attribute (no item is open).</summary>
        public void ClearUDAPanel()
        {
            m_pnlAttributes.Controls.Clear();
            m_inputs.Clear();
            IsDirty = false;
        }

        /// <summary>
        /// Shows the attributes of a category for an item of a section of a system, with the
        /// values of strAttrsVal (an attribute without a value shows its default).
        /// </summary>
        public virtual void SelectItemV(string strAttrsVal, string strSystem, string strSection, AttrCategoryE eCategory)
        {
            Dictionary<string, string> values = ParseValues(strAttrsVal);
            m_bFilling = true;
            try
            {
                m_pnlAttributes.SuspendLayout();
                ClearUDAPanel();
                using (SqlCommand cmd = m_app.RepositoryConnection.SqlCommands.Open(SQL_ATTRIBUTES))
                {
                    SqlCursor cur;
                    cmd.SetParameterValue("SYSTEM", strSystem);
                    cmd.SetParameterValue("LISTSYSTEM", "$SYSTEM");
                    cmd.SetParameterValue("CATEGORY", ((int)eCategory).ToString());
                    if (cmd.Execute(out cur) == 0)
                    {
                        using (cur)
                        {
                            while (cur.Fetch() == 0)
                            {
                                string strAttrSection = cur.GetColumnValue(5) ?? "";
                                if ((strSection ?? "").StartsWith(strAttrSection, StringComparison.OrdinalIgnoreCase))
                                    AddAttribute(cur.GetColumnValue(0), cur.GetColumnValue(1), cur.GetColumnValue(2), cur.GetColumnValue(3), cur.GetColumnValue(4), values);
                            }
                        }
                    }
                }
                m_pnlAttributes.ResumeLayout();
            }
            finally
            {
                m_bFilling = false;
            }
            IsDirty = false;
        }

        private void AddAttribute(string strName, string strPrompt, string strChoices, string strDefault, string strMaxSize, Dictionary<string, string> values)
        {
            string strValue;
            if (!values.TryGetValue(strName, out strValue))
                strValue = strDefault ?? string.Empty;
            Control input;
            if (!string.IsNullOrEmpty(strChoices))
            {
                ComboBox cbx = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
                ChoiceList cl = m_app.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING, strChoices);
                for (int i = 0; i < cl.Count; i++)
                    cbx.Items.Add(cl.GetValue(i));
                cbx.SelectedItem = strValue;
                cbx.SelectedIndexChanged += OnInputChanged;
                input = cbx;
            }
            else
            {
                int iMaxSize;
                TextBox txt = new TextBox { Dock = DockStyle.Fill, Text = strValue };
                if (int.TryParse(strMaxSize, out iMaxSize) && iMaxSize > 0)
                    txt.MaxLength = iMaxSize;
                txt.TextChanged += OnInputChanged;
                input = txt;
            }
            input.Name = "uda" + strName;
            m_pnlAttributes.Controls.Add(new Label { Text = string.IsNullOrEmpty(strPrompt) ? strName : strPrompt, AutoSize = true, Anchor = AnchorStyles.Left });
            m_pnlAttributes.Controls.Add(input);
            m_inputs.Add(new KeyValuePair<string, Control>(strName, input));
        }

        private static Dictionary<string, string> ParseValues(string strAttrsVal)
        {
            Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string strLine in (strAttrsVal ?? "").Split('\n'))
            {
                int iEqual = strLine.IndexOf('=');
                if (iEqual > 0)
                    values[strLine.Substring(0, iEqual).Trim()] = strLine.Substring(iEqual + 1).TrimEnd('\r');
            }
            return values;
        }

        private void OnInputChanged(object sender, EventArgs e)
        {
            if (m_bFilling)
                return;
            IsDirty = true;
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }

        /// <summary>Each value fits its attribute (a choice of its list, a text within its size).</summary>
        public bool IsValidB()
        {
            foreach (KeyValuePair<string, Control> input in m_inputs)
            {
                TextBox txt = input.Value as TextBox;
                if (txt != null && txt.MaxLength > 0 && txt.Text.Length > txt.MaxLength)
                    return false;
            }
            return true;
        }
    }
}
