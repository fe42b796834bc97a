using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DalteRia.Toolkit;

namespace DalteRia.Toolkit.Window
{
    /// <summary>
    /// The check that an item about to go is not referenced: for each table asked, the rows that
    /// hold the item's key (their columns to show) are listed under the table's title; when some
    /// are found the dialog shows them with its message and the user confirms (OK) or not.
    /// IsRefencedBy is true when references were found.
    /// </summary>
    public class CheckIntegrityUI : Form
    {
        protected Application m_app;
        protected CheckIntegrity m_checkIntegrity;
        /// <summary>The lists of references shown, one per table where some were found.</summary>
        protected ArrayList m_arrLstBoxIntegrity = new ArrayList();
        protected Panel pnlTop;
        protected Panel pnlMain;
        protected Panel pnlBottom;
        protected Label lblIntegMessage;
        protected Button btnOK;

        public CheckIntegrityUI()
        {
            InitializeComponent();
        }

        public CheckIntegrityUI(Connection cnx)
            : this()
        {
            m_checkIntegrity = new CheckIntegrity(cnx);
            m_app = cnx == null ? null : cnx.Application;
        }

        /// <summary>The number of tables where references were found.</summary>
        public int IntegrityFoundCount
        {
            get { return m_arrLstBoxIntegrity.Count; }
        }

        #region IsRefencedBy
        public virtual bool IsRefencedBy(Rowset rs, string strTableName, string[] arrPKColList, string[] arrRetColList, string strMainTitle, string strMainMessage)
        {
            return IsRefencedBy(rs, strTableName, arrPKColList, FieldsOfColumns(rs, arrPKColList), arrRetColList, strMainTitle, strMainMessage);
        }

        public virtual bool IsRefencedBy(Rowset rs, string strTableName, string[] arrPKColList, FieldDef[] arrPKFldList, string[] arrRetColList, string strMainTitle, string strMainMessage)
        {
            return IsRefencedBy(rs, new string[] { strTableName }, new string[][] { arrPKColList }, new FieldDef[][] { arrPKFldList }, new string[][] { arrRetColList }, strMainTitle, new string[] { strTableName }, strMainMessage);
        }

        /// <summary>The references of the tables (their key columns read the rowset's fields of the same names).</summary>
        public virtual bool IsRefencedBy(Rowset rs, string[] arrTableName, string[][] arrPKColList, string[][] arrRetColList, string strMainTitle, string[] arrSubTitle, string strMainMessage)
        {
            return IsRefencedBy(rs, arrTableName, arrPKColList, null, arrRetColList, strMainTitle, arrSubTitle, strMainMessage);
        }

        /// <summary>The references of the tables, each under its subtitle; the dialog shows them when some are found.</summary>
        public virtual bool IsRefencedBy(Rowset rs, string[] arrTableName, string[][] arrPKColList, FieldDef[][] arrPKFldList, string[][] arrRetColList, string strMainTitle, string[] arrSubTitle, string strMainMessage)
        {
            EnsureChecker(rs);
            for (int i = 0; i < arrTableName.Length; i++)
            {
                FieldDef[] arrFields = arrPKFldList == null || arrPKFldList[i] == null ? FieldsOfColumns(rs, arrPKColList[i]) : arrPKFldList[i];
                AddReferences(SubTitle(arrSubTitle, i, arrTableName[i]), m_checkIntegrity.GetReferences(rs, arrTableName[i], arrPKColList[i], arrFields, arrRetColList[i]));
            }
            return ShowReferences(strMainTitle, strMainMessage);
        }

        public virtual bool IsRefencedBy(Rowset rs, string strTableName, string strWhereClause, string[] arrPKColList, string[] arrRetColList, string strMainTitle, string strMainMessage)
        {
            return IsRefencedBy(rs, new string[] { strTableName }, new string[] { strWhereClause }, new string[][] { arrPKColList }, new string[][] { arrRetColList }, strMainMessage, strMainTitle, new string[] { strTableName });
        }

        /// <summary>The rows of each table that meet its condition (its host variables read the current lines).</summary>
        public virtual bool IsRefencedBy(Rowset rs, string[] arrTableName, string[] arrWhereClause, string[][] arrPKColList, string[][] arrRetColList, string strMainMessage, string strMainTitle, string[] arrSubTitle)
        {
            EnsureChecker(rs);
            for (int i = 0; i < arrTableName.Length; i++)
            {
                string[] arrRet = arrRetColList[i] == null || arrRetColList[i].Length == 0 ? arrPKColList[i] : arrRetColList[i];
                string strWhere = (arrWhereClause[i] ?? "").Trim();
                if (strWhere.Length > 0 && !strWhere.StartsWith("WHERE", System.StringComparison.OrdinalIgnoreCase))
                    strWhere = "WHERE " + strWhere;
                AddReferences(SubTitle(arrSubTitle, i, arrTableName[i]), Select("SELECT " + string.Join(", ", arrRet) + " FROM " + arrTableName[i] + " " + strWhere));
            }
            return ShowReferences(strMainTitle, strMainMessage);
        }
        #endregion

        private void EnsureChecker(Rowset rs)
        {
            if (m_app == null)
                m_app = rs.Application;
            if (m_checkIntegrity == null)
                m_checkIntegrity = new CheckIntegrity(m_app.DataConnection);
        }

        private static string SubTitle(string[] arrSubTitle, int i, string strDefault)
        {
            return arrSubTitle != null && i < arrSubTitle.Length && arrSubTitle[i] != null ? arrSubTitle[i] : strDefault;
        }

        /// <summary>The rowset's fields of the columns' names.</summary>
        private static FieldDef[] FieldsOfColumns(Rowset rs, string[] arrColumns)
        {
            List<FieldDef> fields = new List<FieldDef>();
            foreach (string strColumn in arrColumns)
            {
                string strName = strColumn.Substring(strColumn.IndexOf('.') + 1);
                FieldDef fd = rs.RowsetDef.FieldDefs[strName];
                if (fd != null)
                    fields.Add(fd);
            }
            return fields.ToArray();
        }

        private List<string[]> Select(string strSql)
        {
            List<string[]> rows = new List<string[]>();
            SqlCursor cur;
            if (m_checkIntegrity.Connection.Execute(strSql, out cur) != 0)
                return rows;
            using (cur)
            {
                while (cur.Fetch() == 0)
                {
                    string[] row = new string[cur.ColumnCount];
                    for (int i = 0; i < row.Length; i++)
                        row[i] = cur.GetColumnValue(i);
                    rows.Add(row);
                }
            }
            return rows;
        }

        /// <summary>A list of the references of one table under its title (nothing when there is none).</summary>
        private void AddReferences(string strTitle, List<string[]> rows)
        {
            if (rows.Count == 0)
                return;
            ListBox lst = new ListBox { Dock = DockStyle.Top, Height = 80, IntegralHeight = false };
            foreach (string[] row in rows)
                lst.Items.Add(string.Join(" - ", row));
            Label lbl = new Label { Text = strTitle, Dock = DockStyle.Top, AutoSize = false, Height = 18 };
            pnlMain.Controls.Add(lst);
            pnlMain.Controls.Add(lbl);
            lst.BringToFront();
            m_arrLstBoxIntegrity.Add(lst);
        }

        /// <summary>Shows the references found (the dialog's result tells the user's answer); false when none was found.</summary>
        private bool ShowReferences(string strMainTitle, string strMainMessage)
        {
            if (m_arrLstBoxIntegrity.Count == 0)
                return false;
            Text = strMainTitle;
            lblIntegMessage.Text = strMainMessage;
            ShowDialog();
            return true;
        }

        private void InitializeComponent()
        {
            this.pnlTop = new Panel();
            this.pnlMain = new Panel();
            this.pnlBottom = new Panel();
            this.lblIntegMessage = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.lblIntegMessage.Dock = DockStyle.Fill;
            this.lblIntegMessage.Name = "lblIntegMessage";
            this.pnlTop.Controls.Add(this.lblIntegMessage);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Height = 48;
            this.pnlTop.Name = "pnlTop";
            this.pnlMain.AutoScroll = true;
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.Location = new Point(8, 8);
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Height = 40;
            this.pnlBottom.Name = "pnlBottom";
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlBottom);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(480, 320);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.Name = "CheckIntegrityUI";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
