/*
 * A modal dialog base for typing primary-key values into the active line of a rowset. Given a
 * rowset, it keeps the rowset and its Application, subscribes to three Application field events
 * and takes its title from a message atom. OK runs ValidateData: the line must validate, a
 * COUNT(*) query over the key columns must find no row, and an owning repository editor must
 * accept the sizes of changed key fields. Only then does the dialog close with DialogResult.OK.
 * Typed characters in selectable key fields are checked against an allowed set, and errors go to
 * fldErrProvider one at a time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;

using DalteRia.Toolkit.Window.Ext;
using DalteRia.Framework.Window.Ext;

namespace misavia {
  public class frmRepEditorChildPK : System.Windows.Forms.Form   {
    private System.ComponentModel.IContainer components;

    protected System.Windows.Forms.Panel panel1;
    protected System.Windows.Forms.Button butOk;
    protected System.Windows.Forms.Button butCancel;
    protected DalteRia.Toolkit.Window.FldErrorProvider fldErrProvider;

    /// <summary>
    /// Both stay null unless a non-null rowset reaches InitClassv; ValidateData then returns false.
    /// </summary>
    protected DalteRia.Application m_app = null;
    protected DalteRia.Rowset m_rs = null;

    /// <summary>
    /// When true, the SECTFULLPATH field is skipped in the duplicate-key query.
    /// </summary>
    protected bool m_bIgnoreSection = true; // IL_VIEW_PK_CONTROL

    public frmRepEditorChildPK() 
    {
      InitializeComponent();
    }

    // IMPORTANT: if your form is not ready for using without necessary Rowset,
    //            then you have to forbid use of this constructor
    public frmRepEditorChildPK(DalteRia.Application app) 
    {
      InitializeComponent();
      // With a null rowset InitClassv does nothing, so the form keeps its designer title and
      // subscribes to no events.
      InitClassv(null, null, true);
      System.Windows.Forms.MessageBox.Show("Please, use another class constructor for the " +
                                           "frmRepEditorChilPK you are trying to create");
    }
    public frmRepEditorChildPK(DalteRia.Rowset rs, string strTitleAtomName) 
    {
      InitializeComponent();
      InitClassv(rs, strTitleAtomName, true);
    }
    public frmRepEditorChildPK(DalteRia.Rowset rs, string strTitleAtomName, bool bIgnoreSection)  // IL_VIEW_PK_CONTROL
    {
      InitializeComponent();
      InitClassv(rs, strTitleAtomName, bIgnoreSection);
    }

    private void InitClassv(DalteRia.Rowset rs, string strTitleAtomName, bool bIgnoreSection) // IL_VIEW_PK_CONTROL
    {
      if (rs != null) {
        m_rs = rs;
        m_app = rs.Application;

        // connect to Application events to instantiate events handlers
                    m_app.FldChange   += new DalteRia.FldChangeEventHandler(OnFieldChanged);
          // Each subscription here is matched by a removal in Dispose; otherwise the Application
          // would keep a reference to this form and call it after it closes.
          m_app.FldValidChr += new DalteRia.FldValidChrEventHandler(OnFieldValidChr);
          m_app.FldOnError  += new DalteRia.FldOnErrorEventHandler(OnFieldOnError);

          m_bIgnoreSection = bIgnoreSection; // IL_VIEW_PK_CONTROL

        // Falls back to TXTPRIMARYKEY when no atom name is given or it is not a known RT_MESSAGE
        // atom.
        if ((strTitleAtomName == null) || (! m_app.IsAtomExist(strTitleAtomName, DalteRia.AtomType.RT_MESSAGE))) // IL_VIEW_PK_CONTROL
          strTitleAtomName = "TXTPRIMARYKEY";

        this.Text = HierarchyTranslator.ReplaceTagByDescription(
                    m_app.GetAtomText(strTitleAtomName, DalteRia.AtomType.RT_MESSAGE), 
                              frmMain.UseOldHierarchy); // IL_SYSA_NOTE

        butCancel.Text = m_app.GetAtomText("CANCEL", DalteRia.AtomType.RT_MESSAGE); // IL_SYSA_NOTE

      } // if
    }  // InitClassv


    protected override void Dispose( bool bDisposing ) 
    {
      if (bDisposing) 
      {
        if (m_app != null)
        {
		  // Removing a new delegate works because delegates compare equal by target and method.
		  m_app.FldChange   -= new DalteRia.FldChangeEventHandler(OnFieldChanged);
          m_app.FldValidChr -= new DalteRia.FldValidChrEventHandler(OnFieldValidChr);
          m_app.FldOnError  -= new DalteRia.FldOnErrorEventHandler(OnFieldOnError);
        }

        m_app = null;

        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( bDisposing );
    }

    protected virtual string BuildPKSqlCommand(DalteRia.Rowset rs)
    {
      string strSql = null;
      string strWhereClause = "";

      string strTableName = null;

      foreach (DalteRia.FieldDef fldDef in rs.RowsetDef.FieldDefs)
      {
        // Key fields qualify, except SECTFULLPATH while m_bIgnoreSection is true.
        if (fldDef.IsPrimaryKey && (!((fldDef.Name == "SECTFULLPATH") && m_bIgnoreSection))) // IL_VIEW_PK_CONTROL
        {
          // The table comes from the first qualifying field; later fields' TableName is not read.
          if (strTableName == null)
            strTableName = fldDef.TableName;

          if (strWhereClause.Length == 0)
            strWhereClause += " WHERE ";
          else
            strWhereClause += " AND ";

          // Adds a bind reference per key column. Key fields A (column COL_A) and B (column COL_B)
          // in rowset R on table T give "SELECT COUNT(*) FROM T WHERE COL_A=:R.A AND COL_B=:R.B".
          strWhereClause += fldDef.ColName + "=:" + fldDef.RowsetDef.Name + "." + fldDef.Name;
        } // if
      } // foreach

      // With no qualifying field the result is null.
      if (strTableName != null)
        strSql = "SELECT COUNT(*) FROM " + strTableName + strWhereClause;

      return strSql;
    }

    protected virtual bool IsPKExistB(DalteRia.Rowset rs)
    {
      bool bPKExist = false;

      string strSql = BuildPKSqlCommand(rs);

      // A null query leaves bPKExist false, so the key counts as new.
      if (strSql != null) { // IL_VIEW_PK_CONTROL
        DalteRia.SqlCursor cur;
        // The result is read only when Execute returns 0; any other return leaves the key treated
        // as new.
        if (m_app.DataConnection.Execute(strSql, out cur) == 0) { // IL_VIEW_PK_CONTROL

          using (cur) {
            // Reads the single count column; any nonzero count means the key is taken. int.Parse
            // throws if the value is not an integer.
            if (cur.Next() == 0) // IL_VIEW_PK_CONTROL
              bPKExist = (int.Parse(cur.GetColumnValue(0)) == 0) ? false : true;
          } // using

        } // if
      } // if

      return bPKExist;
    }

    protected virtual bool CheckOldSizeCompatibility() // IL_VIEW_PK_CONTROL
    {
      DalteRia.FieldDefs fldDefs = m_rs.RowsetDef.FieldDefs;
      bool bCompatible = true;

      // For any other owner, or no owner, the check returns true.
      if ((this.Owner is frmMultiRepEditor) || (this.Owner is frmSingleRepEditor)) {

        string strCurSystemName;
        string strCurSectFullName;
        sdProtec.Security objSCSecurity;

        foreach (DalteRia.FieldDef fldDef in fldDefs) {
          // Only changed key fields are checked, and the first incompatible one ends the loop.
          if (fldDef.IsPrimaryKey && fldDef.IsChanged) {

            if (this.Owner is frmMultiRepEditor) {
              strCurSystemName = (this.Owner as frmMultiRepEditor).CurrentSystemName;
              strCurSectFullName = (this.Owner as frmMultiRepEditor).CurrentSectFullPath;
              objSCSecurity = ((this.Owner as frmMultiRepEditor).MainForm as frmMain).Security;

            } else if (this.Owner is frmSingleRepEditor) {
              strCurSystemName = (this.Owner as frmSingleRepEditor).CurrentSystemName;
              strCurSectFullName = (this.Owner as frmSingleRepEditor).CurrentSectFullPath;
              objSCSecurity = ((this.Owner as frmSingleRepEditor).MainForm as frmMain).Security; 

            } else {
              // Cannot be reached, because the enclosing check already limits the owner to these
              // two types.
              throw new Exception("Programming Error!!!");
            } // if

            if (! SCUtil.CheckOldSizeCompatibility(objSCSecurity, strCurSystemName, strCurSectFullName, fldDef)) {
              bCompatible = false;
              break;
            } // if

          } // if
        } // foreach

      } // if

      return bCompatible;
    } // CheckOldSizeCompatibility

    protected void butOk_Click(object sender, System.EventArgs e)
    {
      // Cancel needs no handler: its DialogResult closes the modal form without validation.
      if (this.ValidateData()) { // IL_VIEW_PK_CONTROL
        DialogResult = System.Windows.Forms.DialogResult.OK;
        Close();
      }
    }


    protected virtual bool ValidateData()
    {
      bool bSuccessful = false;

      if (m_rs != null) {
        DalteRia.FieldDef fldDef;

        // A nonzero result from ValidActiveLine returns false here without a message box.
        if (m_rs.ValidActiveLine(false, out fldDef) == 0) {

          if (! IsPKExistB(m_rs)) {

            if (this.CheckOldSizeCompatibility()) { // IL_VIEW_PK_CONTROL
              bSuccessful = true;
            } // if

          } else {
            // The key already exists, so the RT_ERRMSG atom text is shown with the dialog title as
            // caption.
            System.Windows.Forms.MessageBox.Show(m_app.GetAtomText("$RAD", DalteRia.AtomType.RT_ERRMSG), 
                                                 this.Text); // IL_SYSA_NOTE
          } // else
        } // if
      } // if

      return bSuccessful;
    }

    protected virtual void OnFieldChanged(object sender, DalteRia.FieldGenEventArgs e)
    {
      // On a POST event for a selectable field, all shown errors are cleared.
      if (e.FldEvent == DalteRia.FldEvent.RT_FLDE_POST)	{
					if (e.FieldDef.IsSelectable) {
            fldErrProvider.Clear();
          }
      } // if
    } // OnFieldChanged

    protected virtual void AddFieldError(DalteRia.FieldDef fldDef, string strMessage)
    {
      // Clearing first means at most one field error is shown at a time.
      fldErrProvider.Clear(); // IL_VIEW_PK_CONTROL
      fldErrProvider.AddError(this, fldDef, strMessage);
    }

    protected virtual bool ValidFieldChar(DalteRia.FieldDef fldDef, char cr, string strValidChars)
    {
      bool bValidChar = false;

      // The scan stops at the first match. For '-' nothing matches, so an errInvalidChar error is
      // added and false is returned.
      for (int i = 0; (i < strValidChars.Length) && (! bValidChar); i++) {
        if (strValidChars[i] == cr) {
          bValidChar = true;
        }
      } // for

      if (! bValidChar) {
        this.AddFieldError(fldDef, m_app.GetAtomText("errInvalidChar", DalteRia.AtomType.RT_ERRMSG));
      } // if

      return bValidChar;
    } // ValidFieldChar

    protected virtual bool ValidFieldChar(DalteRia.FieldDef fldDef, char cr)
    {
            // The default allowed set is ASCII letters, digits, '$', '_' and '%'.
            return ValidFieldChar(fldDef, cr, "$_%0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz");
    }

    protected virtual void InnerFieldValid(DalteRia.FieldGenEventArgs e)
    {
        // A rejected character sets the event state to RT_FLDE_CANCEL.
        if (!ValidFieldChar(e.FieldDef, (char) e.Character)) { 
          e.EventState = DalteRia.EventState.RT_FLDE_CANCEL; 
        } // if
    } // InnerFieldValid

    protected virtual void OnFieldValidChr(object sender, DalteRia.FieldGenEventArgs e)
    {
      // Only characters typed into selectable key fields are filtered.
      if (e.FieldDef.IsSelectable && e.FieldDef.IsPrimaryKey)
        InnerFieldValid(e);
    }

    protected virtual void OnFieldOnError(object sender, DalteRia.FieldGenEventArgs e)
    {
      // Application-reported errors replace any error already shown.
      AddFieldError(e.FieldDef, e.ErrorText);
    }

    #region #Region Windows Form Designer generated code
		/// <summary>
		/// OK and Cancel sit in a panel docked at the bottom; AcceptButton and CancelButton bind
		/// them to Enter and Esc.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.fldErrProvider = new DalteRia.Toolkit.Window.FldErrorProvider(this.components);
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
