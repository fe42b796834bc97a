/*
 * A dialog that collects a new name for a field. Both edit controls and their labels bind to the
 * current row of a "RENAMEFIELD" rowset, which the application constructor creates. Callers set
 * OldFieldName, show the dialog, and read NewFieldName after it closes. The application's
 * FldChange event enables or disables OK as NEWFLDNAME changes, and OnFormLoad resets that state
 * on every load. Dispose unsubscribes the handler and deletes the rowset.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DalteRia;

namespace sollazo
{
	/// <summary>
	/// Dialog that renames a field. OK stays disabled until NEWFLDNAME holds a non-null value.
	/// </summary>
	public class frmFieldRename : System.Windows.Forms.Form
	{
        #region Member Variables

        /// <summary>
        /// Stays null when the designer constructor is used, so Dispose must not reach m_app unless
        /// m_evFldChange was set.
        /// </summary>
        DalteRia.Application           m_app;
        Rowset                      m_rs;
        DalteRiaStat               dalteRiaStat2;
        FldChangeEventHandler       m_evFldChange;
        DalteRiaField fldOLDFLDNAME;
        DalteRiaField fldNEWFLDNAME;
        DalteRiaStat staOLDFLDNAME;
        DalteRiaStat staFLD_EXIST;
        System.Windows.Forms.Button butCancel;
        System.Windows.Forms.Button butOk;
        System.ComponentModel.Container components = null;

		#endregion

        
        #region Constructor and Dispose

        /// <summary>
        /// Designer constructor: no rowset and no FldChange subscription, so Dispose skips both
        /// cleanups.
        /// </summary>
        public frmFieldRename()
		{
            InitializeComponent();
        }

        public frmFieldRename(DalteRia.Application app)
        {
            InitializeComponent();

            m_app = app;

            m_evFldChange = new FldChangeEventHandler(OnFldChange);
            // The application outlives this form; Dispose must unsubscribe or the handler keeps
            // the form reachable.
            m_app.FldChange += m_evFldChange;

            // Title text comes from the message atom "TITLE_RENAME", which replaces the designer's
            // placeholder text.
            this.Text = m_app.GetAtomText("TITLE_RENAME", AtomType.Message);

            // Both field controls bind to rowset "RENAMEFIELD"; the blank line gives them a
            // current row to show and edit.
            m_rs = m_app.RowsetDefs["RENAMEFIELD"].Rowsets.Create(RowsetType.Default);
            m_rs.AddBlankLine();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool bDisposing )
        {

            // On the finalizer path bDisposing is false, so the unsubscribe and the rowset delete
            // run only through an explicit Dispose.
            if (bDisposing)
            {
              	if (components != null) 
				{
					components.Dispose();
				}

                if (m_evFldChange != null)
                {
                    m_app.FldChange -= m_evFldChange;
                    // Clearing the field makes a second Dispose skip the unsubscribe.
                    m_evFldChange = null;
                }

                if (m_rs != null)
                {
                    // Nulling after Delete keeps a repeated Dispose from deleting the rowset
                    // twice.
                    m_rs.Delete();
                    m_rs = null;
                }
            }
                       
            base.Dispose( bDisposing );
        }

		#endregion


        #region Properties

        /// <summary>
        /// Reads and writes go straight to the bound control's FieldDef. Read this after the dialog
        /// closes, because a value set before showing is cleared by OnFormLoad.
        /// </summary>
        public string NewFieldName
        {
            get
            {
                return fldNEWFLDNAME.FieldDef.Value;
            }
            set
            {
                fldNEWFLDNAME.FieldDef.Value = value;
            }
        }


        /// <summary>
        /// A value set here before showing survives, because OnFormLoad touches only NEWFLDNAME.
        /// </summary>
        public string OldFieldName
        {
            get
            {
                return fldOLDFLDNAME.FieldDef.Value;
            }
            set
            {
                fldOLDFLDNAME.FieldDef.Value = value;
            }
        }

   
        #endregion


        #region Event Methods

        private void OnFldChange(object sender, FieldGenEventArgs e)
        {
            // FldChange fires for every field in the application, so only NEWFLDNAME toggles OK.
            if (e.FieldDef.Name == "NEWFLDNAME")
            {
                // If the user empties the box and the field reports null, OK turns off. Any
                // non-null value turns it back on.
                butOk.Enabled = !e.FieldDef.IsNull;
            }
        }


        private void OnFormLoad(object sender, System.EventArgs e)
        {
            // Runs on every load, so a NewFieldName set before showing is cleared here.
            butOk.Enabled = false;
            fldNEWFLDNAME.FieldDef.Value = string.Empty;
            // Focus starts in the new-name box; the old-name box has TabStop off.
            fldNEWFLDNAME.Select();
        }

		#endregion
     

        #region Windows Forms designer generated code

        /// <summary>
        /// Required method for Designer support, do not modify the contents of this method
        /// with the the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fldOLDFLDNAME = new DalteRia.DalteRiaField();
            this.fldNEWFLDNAME = new DalteRia.DalteRiaField();
            this.staOLDFLDNAME = new DalteRia.DalteRiaStat();
            this.dalteRiaStat2 = new DalteRia.DalteRiaStat();
            this.staFLD_EXIST = new DalteRia.DalteRiaStat();
            this.butCancel = new System.Windows.Forms.Button();
            this.butOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // fldOLDFLDNAME
            // 
            this.fldOLDFLDNAME.AutoComplete = false;
            this.fldOLDFLDNAME.AutoDropDown = false;
            this.fldOLDFLDNAME.AutoHScroll = true;
            this.fldOLDFLDNAME.AutoVScroll = false;
            this.fldOLDFLDNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldOLDFLDNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldOLDFLDNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.fldOLDFLDNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.fldOLDFLDNAME.DropDownWidth = 380;
            this.fldOLDFLDNAME.FieldName = "OLDFLDNAME";
            this.fldOLDFLDNAME.RowsetName = "RENAMEFIELD";
            this.fldOLDFLDNAME.HideSelection = true;
            this.fldOLDFLDNAME.LeftText = false;
            this.fldOLDFLDNAME.Location = new System.Drawing.Point(152, 56);
            this.fldOLDFLDNAME.Multiline = false;
            this.fldOLDFLDNAME.Name = "fldOLDFLDNAME";
            this.fldOLDFLDNAME.Placement = DalteRia.Placement.Default;
            this.fldOLDFLDNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldOLDFLDNAME.Size = new System.Drawing.Size(380, 22);
            this.fldOLDFLDNAME.TabIndex = 0;
            this.fldOLDFLDNAME.TabStop = false;
            this.fldOLDFLDNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldNEWFLDNAME
            // 
            this.fldNEWFLDNAME.AutoComplete = false;
            this.fldNEWFLDNAME.AutoDropDown = false;
            this.fldNEWFLDNAME.AutoHScroll = true;
            this.fldNEWFLDNAME.AutoVScroll = false;
            this.fldNEWFLDNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldNEWFLDNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldNEWFLDNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.fldNEWFLDNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.fldNEWFLDNAME.DropDownWidth = 380;
            this.fldNEWFLDNAME.FieldName = "NEWFLDNAME";
            this.fldNEWFLDNAME.RowsetName = "RENAMEFIELD";
            this.fldNEWFLDNAME.HideSelection = true;
            this.fldNEWFLDNAME.LeftText = false;
            this.fldNEWFLDNAME.Location = new System.Drawing.Point(152, 85);
            this.fldNEWFLDNAME.Multiline = false;
            this.fldNEWFLDNAME.Name = "fldNEWFLDNAME";
            this.fldNEWFLDNAME.Placement = DalteRia.Placement.Default;
            this.fldNEWFLDNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldNEWFLDNAME.Size = new System.Drawing.Size(380, 22);
            this.fldNEWFLDNAME.TabIndex = 1;
            this.fldNEWFLDNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staOLDFLDNAME
            // 
            this.staOLDFLDNAME.AtomName = "";
            this.staOLDFLDNAME.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staOLDFLDNAME.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.staOLDFLDNAME.ControlType = DalteRia.CtlType.StaticText;
            this.staOLDFLDNAME.FieldName = "OLDFLDNAME";
            this.staOLDFLDNAME.RowsetName = "RENAMEFIELD";
            this.staOLDFLDNAME.Location = new System.Drawing.Point(8, 59);
            this.staOLDFLDNAME.Name = "staOLDFLDNAME";
            this.staOLDFLDNAME.Prefix = false;
            this.staOLDFLDNAME.Size = new System.Drawing.Size(128, 16);
            this.staOLDFLDNAME.TabIndex = 2;
            this.staOLDFLDNAME.TabStop = false;
            this.staOLDFLDNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // dalteRiaStat2
            // 
            this.dalteRiaStat2.AtomName = "";
            this.dalteRiaStat2.AtomType = DalteRia.AtomType.UNDEFINED;
            this.dalteRiaStat2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dalteRiaStat2.ControlType = DalteRia.CtlType.StaticText;
            this.dalteRiaStat2.FieldName = "NEWFLDNAME";
            this.dalteRiaStat2.RowsetName = "RENAMEFIELD";
            this.dalteRiaStat2.Location = new System.Drawing.Point(8, 88);
            this.dalteRiaStat2.Name = "dalteRiaStat2";
            this.dalteRiaStat2.Prefix = false;
            this.dalteRiaStat2.Size = new System.Drawing.Size(128, 16);
            this.dalteRiaStat2.TabIndex = 3;
            this.dalteRiaStat2.TabStop = false;
            this.dalteRiaStat2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staFLD_EXIST
            // 
            this.staFLD_EXIST.AtomName = "STATIC_FLD_EXIST";
            this.staFLD_EXIST.AtomType = DalteRia.AtomType.Message;
            this.staFLD_EXIST.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.staFLD_EXIST.ControlType = DalteRia.CtlType.StaticText;
            this.staFLD_EXIST.FieldName = "";
            this.staFLD_EXIST.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.staFLD_EXIST.RowsetName = "";
            this.staFLD_EXIST.Location = new System.Drawing.Point(8, 16);
            this.staFLD_EXIST.Name = "staFLD_EXIST";
            this.staFLD_EXIST.Prefix = false;
            this.staFLD_EXIST.Size = new System.Drawing.Size(424, 32);
            this.staFLD_EXIST.TabIndex = 4;
            this.staFLD_EXIST.TabStop = false;
            this.staFLD_EXIST.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(453, 114);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(80, 24);
            this.butCancel.TabIndex = 3;
            this.butCancel.Text = "Annuler";
            // 
            // butOk
            // 
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOk.Location = new System.Drawing.Point(365, 114);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(80, 24);
            this.butOk.TabIndex = 2;
            this.butOk.Text = "OK";
            // 
            // frmFieldRename
            // 
            this.AcceptButton = this.butOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(539, 144);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.staFLD_EXIST);
            this.Controls.Add(this.dalteRiaStat2);
            this.Controls.Add(this.staOLDFLDNAME);
            this.Controls.Add(this.fldNEWFLDNAME);
            this.Controls.Add(this.fldOLDFLDNAME);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFieldRename";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmFieldRename";
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
