/*
 * Provides a modal dialog where primary key values for a rowset are entered and checked before the
 * dialog closes with OK. A constructor that gets a rowset binds the form to it. It hooks the
 * application's field-change, character-validation and field-error events, takes the title from a
 * message atom, and sets up a command holder when the rowset has a tree. Pressing OK runs
 * ValidateData, which validates the active line and then counts matching rows with a query built
 * from the primary key fields. When the owner is a multi or single rep editor, it also runs the
 * old size compatibility check. Typed characters in primary key fields are limited to a fixed set,
 * and errors appear through the field error provider. Dispose unhooks the application events.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using DalteRia;
using DalteRia.Toolkit.Window;
using DalteRia.Framework.Window;
using sdProtec;

namespace sollazo
{
    public class frmRepEditorChildPK : frmPopupChildEditor
	{
        protected DalteRia.Application m_app;
        /// <summary>
        /// Stays null when the form is built without a rowset; ValidateData then always returns
        /// false.
        /// </summary>
        protected DalteRia.Rowset m_rs = null;
        protected DalteRia.Toolkit.Window.FldErrorProvider fldErrProvider;
        private DalteRia.Framework.Window.RowsetTreeDefHandlerBase m_rstDefHandler = null;
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Button butOk;
        protected System.Windows.Forms.Button butCancel;
        /// <summary>
        /// When true, the SECTFULLPATH primary key is left out of the existence query.
        /// </summary>
        protected bool m_bIgnoreSection = true;

		public frmRepEditorChildPK() 
		{
			InitializeComponent();
		}
        public frmRepEditorChildPK(DalteRia.Application app)
        {
            InitializeComponent();
            // A null rowset makes InitClass skip all binding, so the form keeps its designer title
            // and hooks no events.
            InitClass(null, null, true);
            MessageBox.Show("Please, use another class constructor for the frmRepEditorChilPK you are trying to create");
        }
        public frmRepEditorChildPK(DalteRia.Rowset rs, string strTitleAtomName)
		{
			InitializeComponent();
			InitClass(rs, strTitleAtomName, true);
		}
		public frmRepEditorChildPK(DalteRia.Rowset rs, string strTitleAtomName, bool bIgnoreSection)
		{
			InitializeComponent();
			InitClass(rs, strTitleAtomName, bIgnoreSection);
		}

        /// <summary>
        /// Common routine to initialize "frmRepEditorChildPK" object
        /// </summary>
        /// <param name="rs"></param>
        /// <param name="strTitleAtomName"></param>
        /// <param name="bIgnoreSection"></param>
        private void InitClass(DalteRia.Rowset rs, string strTitleAtomName, bool bIgnoreSection)
        {
            // Nothing is bound when no rowset is given: no events, no title, no command holder.
            if (rs != null)
            {
                m_rs = rs;
                m_app = rs.Application;
                // These are application-wide events, so Dispose must remove the same handlers;
                // otherwise the application keeps referencing this form and calls it after it
                // closes.
                m_app.FldChange += new FldChangeEventHandler(this.OnFieldChanged);
                m_app.FldValidChr += new FldValidChrEventHandler(this.OnFieldValidChr);
                m_app.FldOnError += new FldOnErrorEventHandler(this.OnFieldOnError);
                m_bIgnoreSection = bIgnoreSection;     // first version did not have section, added later
                #region Rowset tree definition
                if (rs.RowsetTree != null)
                {
                    // The tree definition handler gets its own command holder, which also becomes
                    // the inherited root holder of this form.
                    m_rstDefHandler = new RowsetTreeDefHandlerBase(rs.RowsetTree.RowsetTreeDef, false, false);
                    m_rstDefHandler.Rowset = rs;
                    // create command holder for main form
                    m_rstDefHandler.CommandHolder = new CmdHolder();
                    m_cmdHolderRoot = m_rstDefHandler.CommandHolder;
                }
                #endregion

                // Falls back to the TXTPRIMARYKEY message when no title atom is given or the named
                // message atom does not exist.
                if ((strTitleAtomName == null) || (!m_app.IsAtomExist(strTitleAtomName, DalteRia.AtomType.Message)))
                {
                    strTitleAtomName = "TXTPRIMARYKEY";
                }

                tsChildEditor.Visible = false;
                // The title text has its hierarchy tags replaced by their descriptions before it
                // is shown.
                this.Text = HierarchyTranslator.ReplaceTagByDescription(m_app.GetAtomText(
                    strTitleAtomName, DalteRia.AtomType.Message), frmMain.UseOldHierarchy);
                butCancel.Text = m_app.GetAtomText("CANCEL", DalteRia.AtomType.Message);

                // Runs after the command holder has been assigned.
                InitMenuCommand();
            }
        }
        protected override void Dispose(bool bDisposing)
        {             
            if (bDisposing)
            {   
                #region Rowset tree definition
                // The handler is released and cleared first, then the application events are
                // removed.
                if (m_rstDefHandler != null) 
                { 
                    m_rstDefHandler.Dispose(); 
                    m_rstDefHandler = null;
                } 
                #endregion
                if (m_app != null)
                {
                    // A new delegate instance still removes the subscription, because delegates
                    // compare equal by target and method.
                    m_app.FldChange -= new FldChangeEventHandler(this.OnFieldChanged);
                    m_app.FldValidChr -= new FldValidChrEventHandler(this.OnFieldValidChr);
                    m_app.FldOnError -= new FldOnErrorEventHandler(this.OnFieldOnError);
                }
                m_app = null;               // unregistered, then set to null
                if (components != null)
                {
                    components.Dispose();
                }
            }             
            base.Dispose( bDisposing );
        }       

        /// <summary>
        /// Builds a count query over the primary key columns, with one bind parameter per column
        /// named rowset.field. For example, key fields CODE (table T, rowset R) and SECTFULLPATH
        /// with section ignored give "SELECT COUNT(*) FROM T WHERE CODE=:R.CODE". The table name
        /// comes from the first key field used. Returns null when no key field remains.
        /// </summary>
        protected virtual string BuildPKSqlCommand(DalteRia.Rowset rs)
        {
            string strCommand = null;
            string strWhereClause;
            string strTableName = null;

            strWhereClause = "";
            foreach (FieldDef fldDef in rs.RowsetDef.FieldDefs)
            {
                if (fldDef.IsPrimaryKey)
                {
                    // Skipped only while m_bIgnoreSection is true; otherwise the section path is
                    // part of the WHERE clause.
                    if (fldDef.Name == "SECTFULLPATH" && m_bIgnoreSection)
                    {
                        // ignore this PK as it is always the same
                    }
                    else
                    {
                        if (strTableName == null)
                        {
                            strTableName = fldDef.TableName;
                        }
                        // The first condition opens the WHERE clause, and each later one is joined
                        // with AND.
                        if (strWhereClause.Length == 0)
                        {
                            strWhereClause += " WHERE ";
                        }
                        else
                        {
                            strWhereClause += " AND ";
                        }
                        strWhereClause += fldDef.ColName + "=:" + fldDef.RowsetDef.Name + 
                            "." + fldDef.Name;
                    }
                }
            }
            if (strTableName != null)
            {
                strCommand = "SELECT COUNT(*) FROM " + strTableName + strWhereClause;
            }
            return(strCommand);
        }
        /// <summary>
        /// Check if the pk is already exists in database, false if it is not instead true
        /// </summary>
        /// <returns>true if existe, else false</returns>
        protected virtual bool IsPKExistB(DalteRia.Rowset rs)
        {
            // Stays false when no query can be built, when Execute or Fetch returns non-zero, or
            // when the count is zero. A failed query therefore counts as "key not present".
            bool bPKExist = false;
            string command = BuildPKSqlCommand(rs);
            
            if (command != null)
            {
                DalteRia.SqlCursor crs;
                
                if (m_app.DataConnection.Execute(command, out crs) == 0)
                {
                    // The cursor is disposed once the single count value is read.
                    using (crs)
                    {
                        if (crs.Fetch() == 0)
                        {
                            bPKExist = int.Parse(crs.GetColumnValue(0)) == 0 ? false : true;
                        }
                    }
                }
            }
            return(bPKExist);
        }
        protected virtual bool CheckOldSizeCompatibility()
        {
            DalteRia.FieldDefs fldDefs = m_rs.RowsetDef.FieldDefs;
            bool bReturn = true;

            // Only owners of these two editor types are checked; any other owner always passes.
            if (this.Owner is frmMultiRepEditor ||
                this.Owner is frmSingleRepEditor)
            {
                foreach (DalteRia.FieldDef fldDef in fldDefs)
                {
                    // Only primary key fields that have changed are passed to the size check, and
                    // the loop stops at the first failure.
                    if (fldDef.IsPrimaryKey && fldDef.IsChanged)
                    {
                        string strSystemName;
                        string strSectFullPath;
                        sdProtec.Security security;

                        if (this.Owner is frmMultiRepEditor)
                        {
                            strSystemName = (this.Owner as frmMultiRepEditor).CurrentSystemName;
                            strSectFullPath = (this.Owner as frmMultiRepEditor).CurrentSectFullPath;
                            security = (((this.Owner as frmMultiRepEditor).MainForm as frmMain).Security);
                        }
                        else if (this.Owner is frmSingleRepEditor)
                        {
                            strSystemName = (this.Owner as frmSingleRepEditor).CurrentSystemName;
                            strSectFullPath = (this.Owner as frmSingleRepEditor).CurrentSectFullPath;
                            security = (((this.Owner as frmSingleRepEditor).MainForm as frmMain).Security);
                        }
                        else
                        {
                            throw new Exception("Programming Error!!!");
                        }
                        if (!SCUtil.CheckOldSizeCompatibility(security, strSystemName, strSectFullPath, fldDef))
                        {
                            bReturn = false;
                            break;
                        }
                    }
                }
            }
            return(bReturn);
        }


        /// <summary>
        /// The form closes with OK only when validation succeeds; otherwise it stays open for
        /// correction.
        /// </summary>
        protected void butOk_Click(object sender, System.EventArgs e)
        {
            if (ValidateData())
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }
        /// <summary>
        /// Checks run in order: active line validation, then the database existence query, then the
        /// size check. Each later step runs only if the previous one passes. Only an existing key
        /// shows a message here.
        /// </summary>
        protected virtual bool ValidateData()
        {
            bool bReturn = false;
            DalteRia.FieldDef fldDefInvalid;

            if (m_rs != null && m_rs.ValidActiveLine(false, out fldDefInvalid) == 0)
            {
                if (!IsPKExistB(m_rs))
                {
                    if (CheckOldSizeCompatibility())
                    {
                        bReturn = true;
                    }
                }
                else
                {
                    // The "$RAD" error message is shown with the form title as caption.
                    MessageBox.Show(m_app.GetAtomText("$RAD", DalteRia.AtomType.ErrorMessage), this.Text);
                }
            }
            return(bReturn);
        }               

        protected virtual void OnFieldChanged(Object sender, DalteRia.FieldGenEventArgs e)
        {
            if (e.FldEvent == DalteRia.FldEvent.On_Field_Changed)
            {
                // Any change to a selectable field clears all shown field errors.
                if (e.FieldDef.IsSelectable)
                {
                    fldErrProvider.Clear();
                }
            }
        }

        protected virtual void AddFieldError(DalteRia.FieldDef fldDef, string strMessage)
        {
            // Earlier errors are cleared first, so only the newest message is kept.
            fldErrProvider.Clear();
            fldErrProvider.AddError(this, fldDef, strMessage);
        }
        protected virtual bool ValidFieldChar(DalteRia.FieldDef fldDef, char cr, string strValidChars)
        {
            bool bValidChar = false;
            int n;

            // Linear scan that stops at the first match. For example, '-' is not in the default
            // set, so the error is added and false is returned.
            for (n = 0; (n < strValidChars.Length) && !bValidChar; n +=1)
            {
                if (strValidChars[n] == cr)
                {
                    bValidChar = true;
                }
            }
            if (!bValidChar)
            {
                AddFieldError(fldDef, m_app.GetAtomText("errInvalidChar", AtomType.ErrorMessage));
            }
            return (bValidChar);
        }
        protected virtual bool ValidFieldChar(DalteRia.FieldDef fldDef, char cr)
        {
            // Default set: ASCII letters, digits, '$', '_' and '%'.
            return ValidFieldChar(fldDef, cr, "$_%0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz");
        }
        protected virtual void InnerFieldValid(DalteRia.FieldGenEventArgs e)
        {
            if (!ValidFieldChar(e.FieldDef, (char)e.Character))
            {
                // Setting Cancel with InvalidValue rejects the keystroke instead of storing it.
                e.EventState = DalteRia.EventState.Cancel | DalteRia.EventState.InvalidValue;
            }
        }
        protected virtual void OnFieldValidChr(object sender, DalteRia.FieldGenEventArgs e)
        {
            // Only selectable primary key fields are filtered; other fields accept any character.
            if (e.FieldDef.IsSelectable && e.FieldDef.IsPrimaryKey)
            {
                InnerFieldValid(e);
            }
        }

        protected virtual void OnFieldOnError(object sender, DalteRia.FieldGenEventArgs e)
		{
			// Errors reported by the application are shown next to the field that caused them.
			AddFieldError(e.FieldDef, e.ErrorText);
		}

        #region Windows Form Designer generated code
		/// <summary>
		/// Ok and Cancel are docked right in a bottom panel. Enter triggers Ok through
		/// AcceptButton, so validation runs. Escape or Cancel closes with DialogResult.Cancel
		/// without validation.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.fldErrProvider = new DalteRia.Toolkit.Window.FldErrorProvider(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.butOk = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fldErrProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.butOk);
			this.panel1.Controls.Add(this.butCancel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 235);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(7);
			this.panel1.Size = new System.Drawing.Size(378, 38);
			this.panel1.TabIndex = 20;
			// 
			// butOk
			// 
			this.butOk.Dock = System.Windows.Forms.DockStyle.Right;
			this.butOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butOk.Location = new System.Drawing.Point(211, 7);
			this.butOk.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
			this.butOk.Name = "butOk";
			this.butOk.Size = new System.Drawing.Size(80, 24);
			this.butOk.TabIndex = 10;
			this.butOk.Text = "Ok";
			this.butOk.Click += new System.EventHandler(this.butOk_Click);
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.butCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butCancel.Location = new System.Drawing.Point(291, 7);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(80, 24);
			this.butCancel.TabIndex = 11;
			this.butCancel.Text = "Cancel";
			// 
			// fldErrProvider
			// 
			this.fldErrProvider.ContainerControl = this;
			// 
			// frmRepEditorChildPK
			// 
			this.AcceptButton = this.butOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(378, 273);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRepEditorChildPK";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmRepEditorChildPK";
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fldErrProvider)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion


	}
}
