/*
 * A dialog for picking a macro to copy into the parent editor, through a chain of filters: system,
 * then section, then application, then the macro list. Each filter's handler reloads the next
 * list's choices, selects an entry and calls the next handler directly, so one change refreshes
 * every list below it. Load starts the chain at the system list. Double-clicking a macro or
 * pressing Copy runs the base class's CopyFrom, and Close clears the parent's reference to this
 * form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DalteRia;

namespace sollazo
{
    public class frmRepEditorCopyFromMacro : frmRepEditorCopyFrom
    {
        private Button butClose;
        private DalteRiaStat staAPPSYSTNAME;
        private DalteRiaStat staSECTFULLPATH;
        private DalteRiaField fldAPPSYSTNAME;
        private DalteRiaField fldSECTFULLPATH;
        private Button butCopy;
        private DalteRiaInfo dalteRiaInfo;
        private DalteRiaField fldMACROUNIQUENAMECHOICE;
        private GroupBox grpMacros;
        private DalteRiaField fldAPPNAME;
        private DalteRiaStat staAPPNAME;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Passes null for both the rowset definition and the parent, so this form has no data to
        /// work with; it only lets the designer build the form.
        /// </summary>
        public frmRepEditorCopyFromMacro() :
                base(null, null)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// The base receives the "CFMACRO" rowset definition, and every field and label in
        /// InitializeComponent names that same rowset, so all the controls share its field
        /// definitions.
        /// </summary>
        public frmRepEditorCopyFromMacro(DalteRia.Application app, frmRepEditorChild frmFather) :
                base(app.RowsetDefs["CFMACRO"], frmFather)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Set the text of the controls.
            //
            SCUtil.SetControlText(app, butClose, butCopy, grpMacros, this);

            //
            // Initialize SelectedIndexChanged events. The order of the events must correspond to they hierarchy of
            // the filters.
            //
            fldAPPSYSTNAME.SelectedIndexChanged     += new System.EventHandler(fldAPPSYSTNAME_SelectedIndexChanged);
            fldSECTFULLPATH.SelectedIndexChanged    += new System.EventHandler(fldSECTFULLPATH_SelectedIndexChanged);
            fldAPPNAME.SelectedIndexChanged         += new System.EventHandler(fldAPPNAME_SelectedIndexChanged);
            fldMACROUNIQUENAMECHOICE.SelectedIndexChanged  += new System.EventHandler(fldMACROUNIQUENAMECHOICE_SelectedIndexChanged);

            //
            // Add double click handlers.
            //
            fldMACROUNIQUENAMECHOICE.DoubleClick += new System.EventHandler(fldMACROUNIQUENAMECHOICE_DoubleClick);
            // The Copy button reuses the double-click handler, so it carries the same empty-list
            // check before copying.
            butCopy.Click += new System.EventHandler(fldMACROUNIQUENAMECHOICE_DoubleClick);
        }

        /// <summary>
        /// Removes event handlers and disposes resources.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            // Handlers are removed only on an explicit dispose, each one matching a line added in
            // the constructor.
            if (bDisposing)
            {
                //
                // SelectedIndexChanged events
                //
                fldAPPSYSTNAME.SelectedIndexChanged     -= new System.EventHandler(fldAPPSYSTNAME_SelectedIndexChanged);
                fldSECTFULLPATH.SelectedIndexChanged    -= new System.EventHandler(fldSECTFULLPATH_SelectedIndexChanged);
                fldAPPNAME.SelectedIndexChanged         -= new System.EventHandler(fldAPPNAME_SelectedIndexChanged);
                fldMACROUNIQUENAMECHOICE.SelectedIndexChanged  -= new System.EventHandler(fldMACROUNIQUENAMECHOICE_SelectedIndexChanged);

                //
                // Double click event.
                //
                fldMACROUNIQUENAMECHOICE.DoubleClick    -= new System.EventHandler(fldMACROUNIQUENAMECHOICE_DoubleClick);
                butCopy.Click                           -= new System.EventHandler(fldMACROUNIQUENAMECHOICE_DoubleClick);

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(bDisposing);
        }

        #region Framework stuff

        private void frmRepEditorCopyFromMacro_Load(object sender, System.EventArgs e)
        {
            // First filter
            fldAPPSYSTNAME.FieldDef.ReadChoiceList();
            // If there are no systems, the chain never starts and the lists below are never read.
            if (fldAPPSYSTNAME.FieldDef.ChoiceList.Count > 0)
            {
                // The index comes from the base class's GetExistingIndex. The handler is then
                // called directly, so the section list loads without waiting for a change event.
                fldAPPSYSTNAME.SelectedIndex = GetExistingIndex(fldAPPSYSTNAME.FieldDef);
                fldAPPSYSTNAME_SelectedIndexChanged(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// Runs when a system is picked and once from Load. It reloads the section list, selects an
        /// entry and then calls the next handler itself, so one change refreshes every list below
        /// it. If the section list is empty, the section is cleared, which empties its list, and the
        /// application and macro lists follow it.
        /// </summary>
        private void fldAPPSYSTNAME_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            fldSECTFULLPATH.FieldDef.ReadChoiceList();
            if (fldSECTFULLPATH.FieldDef.ChoiceList.Count > 0)
            {
                fldSECTFULLPATH.SelectedIndex = GetExistingIndex(fldSECTFULLPATH.FieldDef);
                fldSECTFULLPATH_SelectedIndexChanged(this, System.EventArgs.Empty);
            }
            else
            {
                // The field is cleared before the next handler runs, so the application list is
                // read against an empty section rather than a stale one.
                fldSECTFULLPATH.FieldDef.Value = string.Empty;
                fldSECTFULLPATH_SelectedIndexChanged(this, System.EventArgs.Empty);
            }
        }

        private void fldSECTFULLPATH_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            fldAPPNAME.FieldDef.ReadChoiceList();
            if (fldAPPNAME.FieldDef.ChoiceList.Count > 0)
            {
                fldAPPNAME.SelectedIndex = GetExistingIndex(fldAPPNAME.FieldDef);
                fldAPPNAME_SelectedIndexChanged(this, System.EventArgs.Empty);
            }
            else
            {
                fldAPPNAME.FieldDef.Value = string.Empty;
                fldAPPNAME_SelectedIndexChanged(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// The last filter. It enables Copy only while macros are listed; the else branch calls no
        /// further handler because nothing depends on the macro list.
        /// </summary>
        private void fldAPPNAME_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            fldMACROUNIQUENAMECHOICE.FieldDef.ReadChoiceList();
            if (fldMACROUNIQUENAMECHOICE.FieldDef.ChoiceList.Count > 0)
            {
                fldMACROUNIQUENAMECHOICE.SelectedIndex = GetExistingIndex(fldMACROUNIQUENAMECHOICE.FieldDef);
                // Copy is enabled before the first macro is selected and validated, so the button
                // matches the list even if Validate does not succeed.
                butCopy.Enabled = true;
                fldMACROUNIQUENAMECHOICE_SelectedIndexChanged(this, System.EventArgs.Empty);
            }
            else
            {
                fldMACROUNIQUENAMECHOICE.FieldDef.Value = string.Empty;
                butCopy.Enabled = false;
            }
        }

        private void fldMACROUNIQUENAMECHOICE_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Also runs on the direct call from the application handler, so the macro picked by
            // default is validated without any user action.
            fldMACROUNIQUENAMECHOICE.FieldDef.Validate();
        }

        private void butClose_Click(object sender, System.EventArgs e)
        {
            // butClose is also the form's CancelButton, so pressing Escape clicks it and runs this
            // as well.
            m_frmFather.CopyFromForm = null;
        }

        private void fldMACROUNIQUENAMECHOICE_DoubleClick(object sender, System.EventArgs e)
        {
            // Checked again here because the Copy button can be clicked even if the chain never
            // reached the macro list.
            if (fldMACROUNIQUENAMECHOICE.FieldDef.ChoiceList.Count > 0)
                CopyFrom();
        }


        #endregion

        /// <summary>
        /// picAdvice and staAdvice come from the base form and are moved into grpMacros here beside
        /// the Copy button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorCopyFromMacro));
            this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
            this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
            this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
            this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
            this.butClose = new System.Windows.Forms.Button();
            this.fldMACROUNIQUENAMECHOICE = new DalteRia.DalteRiaField();
            this.butCopy = new System.Windows.Forms.Button();
            this.grpMacros = new System.Windows.Forms.GroupBox();
            this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
            this.fldAPPNAME = new DalteRia.DalteRiaField();
            this.staAPPNAME = new DalteRia.DalteRiaStat();
            ((System.ComponentModel.ISupportInitialize)(this.picAdvice)).BeginInit();
            this.grpMacros.SuspendLayout();
            this.SuspendLayout();
            // 
            // staAdvice
            // 
            this.staAdvice.Location = new System.Drawing.Point(30, 197);
            this.staAdvice.Size = new System.Drawing.Size(308, 40);
            this.staAdvice.TabIndex = 1;
            // 
            // picAdvice
            // 
            this.picAdvice.Location = new System.Drawing.Point(8, 197);
            // 
            // fldAPPSYSTNAME
            // 
            this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPSYSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldAPPSYSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldAPPSYSTNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.fldAPPSYSTNAME.DropDownWidth = 288;
            this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.fldAPPSYSTNAME.RowsetName = "CFMACRO";
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(124, 16);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.Placement = DalteRia.Placement.OnLeft;
            this.fldAPPSYSTNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldAPPSYSTNAME.Size = new System.Drawing.Size(308, 22);
            this.fldAPPSYSTNAME.TabIndex = 0;
            this.fldAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staAPPSYSTNAME
            // 
            this.staAPPSYSTNAME.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.StaticText;
            this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.staAPPSYSTNAME.RowsetName = "CFMACRO";
            this.staAPPSYSTNAME.Location = new System.Drawing.Point(8, 19);
            this.staAPPSYSTNAME.Name = "staAPPSYSTNAME";
            this.staAPPSYSTNAME.Prefix = false;
            this.staAPPSYSTNAME.Size = new System.Drawing.Size(112, 16);
            this.staAPPSYSTNAME.TabIndex = 1;
            this.staAPPSYSTNAME.TabStop = false;
            this.staAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staSECTFULLPATH
            // 
            this.staSECTFULLPATH.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staSECTFULLPATH.ControlType = DalteRia.CtlType.StaticText;
            this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.staSECTFULLPATH.RowsetName = "CFMACRO";
            this.staSECTFULLPATH.Location = new System.Drawing.Point(8, 48);
            this.staSECTFULLPATH.Name = "staSECTFULLPATH";
            this.staSECTFULLPATH.Prefix = false;
            this.staSECTFULLPATH.Size = new System.Drawing.Size(112, 16);
            this.staSECTFULLPATH.TabIndex = 2;
            this.staSECTFULLPATH.TabStop = false;
            this.staSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSECTFULLPATH
            // 
            this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
            this.fldSECTFULLPATH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldSECTFULLPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.fldSECTFULLPATH.DropDownWidth = 288;
            this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.fldSECTFULLPATH.RowsetName = "CFMACRO";
            this.fldSECTFULLPATH.Location = new System.Drawing.Point(124, 45);
            this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
            this.fldSECTFULLPATH.Placement = DalteRia.Placement.OnLeft;
            this.fldSECTFULLPATH.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldSECTFULLPATH.Size = new System.Drawing.Size(308, 22);
            this.fldSECTFULLPATH.TabIndex = 1;
            this.fldSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // butClose
            // 
            this.butClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butClose.Location = new System.Drawing.Point(184, 352);
            this.butClose.Name = "butClose";
            this.butClose.Size = new System.Drawing.Size(80, 24);
            this.butClose.TabIndex = 4;
            this.butClose.Text = "Close";
            this.butClose.Click += new System.EventHandler(this.butClose_Click);
            // 
            // fldMACROUNIQUENAMECHOICE
            // 
            this.fldMACROUNIQUENAMECHOICE.BackColor = System.Drawing.SystemColors.Window;
            this.fldMACROUNIQUENAMECHOICE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldMACROUNIQUENAMECHOICE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.fldMACROUNIQUENAMECHOICE.ControlType = DalteRia.CtlType.ChoiceScrollList;
            this.fldMACROUNIQUENAMECHOICE.DropDownWidth = 408;
            this.fldMACROUNIQUENAMECHOICE.FieldName = "MACROUNIQUENAMECHOICE";
            this.fldMACROUNIQUENAMECHOICE.RowsetName = "CFMACRO";
            this.fldMACROUNIQUENAMECHOICE.Location = new System.Drawing.Point(8, 16);
            this.fldMACROUNIQUENAMECHOICE.Name = "fldMACROUNIQUENAMECHOICE";
            this.fldMACROUNIQUENAMECHOICE.Placement = DalteRia.Placement.OnLeft;
            this.fldMACROUNIQUENAMECHOICE.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.fldMACROUNIQUENAMECHOICE.Size = new System.Drawing.Size(408, 175);
            this.fldMACROUNIQUENAMECHOICE.TabIndex = 0;
            this.fldMACROUNIQUENAMECHOICE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // butCopy
            // 
            this.butCopy.Location = new System.Drawing.Point(344, 197);
            this.butCopy.Name = "butCopy";
            this.butCopy.Size = new System.Drawing.Size(72, 24);
            this.butCopy.TabIndex = 2;
            this.butCopy.Text = "Copy";
            // 
            // grpMacros
            // 
            this.grpMacros.Controls.Add(this.fldMACROUNIQUENAMECHOICE);
            this.grpMacros.Controls.Add(this.butCopy);
            this.grpMacros.Controls.Add(this.picAdvice);
            this.grpMacros.Controls.Add(this.staAdvice);
            this.grpMacros.Location = new System.Drawing.Point(8, 104);
            this.grpMacros.Name = "grpMacros";
            this.grpMacros.Size = new System.Drawing.Size(424, 240);
            this.grpMacros.TabIndex = 3;
            this.grpMacros.TabStop = false;
            this.grpMacros.Text = "Macros";
            this.grpMacros.Controls.SetChildIndex(this.staAdvice, 0);
            this.grpMacros.Controls.SetChildIndex(this.picAdvice, 0);
            this.grpMacros.Controls.SetChildIndex(this.butCopy, 0);
            this.grpMacros.Controls.SetChildIndex(this.fldMACROUNIQUENAMECHOICE, 0);
            // 
            // fldAPPNAME
            // 
            this.fldAPPNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldAPPNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldAPPNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.fldAPPNAME.DropDownWidth = 288;
            this.fldAPPNAME.FieldName = "APPNAME";
            this.fldAPPNAME.RowsetName = "CFMACRO";
            this.fldAPPNAME.Location = new System.Drawing.Point(124, 74);
            this.fldAPPNAME.Name = "fldAPPNAME";
            this.fldAPPNAME.Placement = DalteRia.Placement.OnLeft;
            this.fldAPPNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldAPPNAME.Size = new System.Drawing.Size(308, 22);
            this.fldAPPNAME.TabIndex = 2;
            this.fldAPPNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staAPPNAME
            // 
            this.staAPPNAME.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staAPPNAME.ControlType = DalteRia.CtlType.StaticText;
            this.staAPPNAME.FieldName = "APPNAME";
            this.staAPPNAME.RowsetName = "CFMACRO";
            this.staAPPNAME.Location = new System.Drawing.Point(8, 77);
            this.staAPPNAME.Name = "staAPPNAME";
            this.staAPPNAME.Prefix = false;
            this.staAPPNAME.Size = new System.Drawing.Size(112, 16);
            this.staAPPNAME.TabIndex = 11;
            this.staAPPNAME.TabStop = false;
            this.staAPPNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // frmRepEditorCopyFromMacro
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.butClose;
            this.ClientSize = new System.Drawing.Size(442, 384);
            this.Controls.Add(this.fldAPPNAME);
            this.Controls.Add(this.staAPPNAME);
            this.Controls.Add(this.fldSECTFULLPATH);
            this.Controls.Add(this.staSECTFULLPATH);
            this.Controls.Add(this.staAPPSYSTNAME);
            this.Controls.Add(this.fldAPPSYSTNAME);
            this.Controls.Add(this.butClose);
            this.Controls.Add(this.grpMacros);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRepEditorCopyFromMacro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmRepEditorCopyFromMacro";
            this.Load += new System.EventHandler(this.frmRepEditorCopyFromMacro_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picAdvice)).EndInit();
            this.grpMacros.ResumeLayout(false);
            this.grpMacros.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
