/*
 * A dialog for picking an HTML page through three chained drop-down lists (APPSYSTNAME,
 * SECTFULLPATH, MODNAME) that feed a page list, then copying the page through the base class's
 * CopyFrom. On Load the first list is filled. Each change handler then reloads the next list's
 * choices, selects the index from GetExistingIndex and calls the next handler directly, so one
 * change runs down to the page list. When a list is empty its field value is cleared and that
 * empty state is passed on down; an empty page list disables Copy. Closing clears the parent
 * editor's reference to this form.
 */
using System;
using System.Windows.Forms;
using DalteRia;

namespace sollazo
{
	/// <summary>
	/// Summary description for frmRepEditorCopyFromHTMLFile.
	/// </summary>
	public class frmRepEditorCopyFromHTMLFile : frmRepEditorCopyFrom
	{
		/// <summary>
		/// Besides its Click handler, this button has DialogResult OK and is the form's
		/// CancelButton, so it also closes the dialog.
		/// </summary>
		private System.Windows.Forms.Button butClose;
		private DalteRia.DalteRiaStat staAPPSYSTNAME;
        private DalteRia.DalteRiaStat staSECTFULLPATH;
        private DalteRia.DalteRiaField fldAPPSYSTNAME;
        private DalteRia.DalteRiaField fldSECTFULLPATH;
		private System.Windows.Forms.Button butCopy;
		private DalteRia.DalteRiaInfo dalteRiaInfo;
		private DalteRia.DalteRiaField fldMODNAME;
		private DalteRia.DalteRiaStat staMODNAME;
		/// <summary>
		/// The page list, the last level of the chain: selecting an entry validates it, and
		/// double-clicking copies it.
		/// </summary>
		private DalteRia.DalteRiaField fldHTMLFILENAMEUCCHOICE;
        private System.Windows.Forms.GroupBox grpHTMLFiles;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Passes null for both the rowset and the parent editor, so this form has no data binding
		/// and no father form.
		/// </summary>
		public frmRepEditorCopyFromHTMLFile() : base(null,null)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
        /// <summary>
        /// Binds the form to the CFHTMLFILE rowset that every field names in RowsetName. The chain
        /// handlers are attached here, not in InitializeComponent, and the Copy button shares the
        /// double-click handler so both paths go through its non-empty check.
        /// </summary>
        public frmRepEditorCopyFromHTMLFile(DalteRia.Application app, frmRepEditorChild frmFather)
            : base(app.RowsetDefs["CFHTMLFILE"], frmFather)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Imposta i testi dei controlli...
            //
            SCUtil.SetControlText(app, butClose, butCopy, grpHTMLFiles, this);
            //
            // Referenzia gli handler per il cambiamento di valore della card APPSYSTNAME e dipendenti...
            //
            this.fldAPPSYSTNAME.SelectedIndexChanged += new EventHandler(this.fldAPPSYSTNAME_SelectedIndexChanged);
            this.fldSECTFULLPATH.SelectedIndexChanged += new EventHandler(this.fldSECTFULLPATH_SelectedIndexChanged);
            this.fldMODNAME.SelectedIndexChanged += new EventHandler(this.fldMODNAME_SelectedIndexChanged);
            this.fldHTMLFILENAMEUCCHOICE.SelectedIndexChanged += new EventHandler(this.fldHTMLFILENAMEUCCHOICE_SelectedIndexChanged);
            this.fldHTMLFILENAMEUCCHOICE.DoubleClick += new EventHandler(this.fldHTMLFILENAMEUCCHOICE_DoubleClick);
            //
            // Il 'Copy' si attiva sia con il doppio click sulla lista sia con il bottone.
            //
            this.butCopy.Click += new EventHandler(this.fldHTMLFILENAMEUCCHOICE_DoubleClick);
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool bDisposing )
		{
            // Removes exactly the handlers added in the constructor; a new delegate with the same
            // target and method compares equal, so the originals are detached.
            if (bDisposing)
            {
                this.fldAPPSYSTNAME.SelectedIndexChanged -= new EventHandler(this.fldAPPSYSTNAME_SelectedIndexChanged);
                this.fldSECTFULLPATH.SelectedIndexChanged -= new EventHandler(this.fldSECTFULLPATH_SelectedIndexChanged);
                this.fldMODNAME.SelectedIndexChanged -= new EventHandler(this.fldMODNAME_SelectedIndexChanged);
                this.fldHTMLFILENAMEUCCHOICE.SelectedIndexChanged -= new EventHandler(this.fldHTMLFILENAMEUCCHOICE_SelectedIndexChanged);
                this.fldHTMLFILENAMEUCCHOICE.DoubleClick -= new EventHandler(this.fldHTMLFILENAMEUCCHOICE_DoubleClick);
                this.butCopy.Click -= new EventHandler(this.fldHTMLFILENAMEUCCHOICE_DoubleClick);
                if (components != null)
                    components.Dispose();
            }

			// Runs whether or not bDisposing is true.
			base.Dispose( bDisposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorCopyFromHTMLFile));
            this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
            this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
            this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
            this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
            this.butClose = new System.Windows.Forms.Button();
            this.fldHTMLFILENAMEUCCHOICE = new DalteRia.DalteRiaField();
            this.butCopy = new System.Windows.Forms.Button();
            this.grpHTMLFiles = new System.Windows.Forms.GroupBox();
            this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
            this.fldMODNAME = new DalteRia.DalteRiaField();
            this.staMODNAME = new DalteRia.DalteRiaStat();
            ((System.ComponentModel.ISupportInitialize)(this.picAdvice)).BeginInit();
            this.grpHTMLFiles.SuspendLayout();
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
            this.fldAPPSYSTNAME.RowsetName = "CFHTMLFILE";
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(124, 16);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.Placement = DalteRia.Placement.ss_TOP;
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
            this.staAPPSYSTNAME.RowsetName = "CFHTMLFILE";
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
            this.staSECTFULLPATH.RowsetName = "CFHTMLFILE";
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
            this.fldSECTFULLPATH.RowsetName = "CFHTMLFILE";
            this.fldSECTFULLPATH.Location = new System.Drawing.Point(124, 45);
            this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
            this.fldSECTFULLPATH.Placement = DalteRia.Placement.ss_TOP;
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
            // fldHTMLFILENAMEUCCHOICE
            // 
            this.fldHTMLFILENAMEUCCHOICE.BackColor = System.Drawing.SystemColors.Window;
            this.fldHTMLFILENAMEUCCHOICE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldHTMLFILENAMEUCCHOICE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.fldHTMLFILENAMEUCCHOICE.ControlType = DalteRia.CtlType.ChoiceScrollList;
            this.fldHTMLFILENAMEUCCHOICE.DropDownWidth = 408;
            this.fldHTMLFILENAMEUCCHOICE.FieldName = "HTMLFILENAMEUCCHOICE";
            this.fldHTMLFILENAMEUCCHOICE.RowsetName = "CFHTMLFILE";
            this.fldHTMLFILENAMEUCCHOICE.Location = new System.Drawing.Point(8, 16);
            this.fldHTMLFILENAMEUCCHOICE.Name = "fldHTMLFILENAMEUCCHOICE";
            this.fldHTMLFILENAMEUCCHOICE.Placement = DalteRia.Placement.ss_TOP;
            this.fldHTMLFILENAMEUCCHOICE.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.fldHTMLFILENAMEUCCHOICE.Size = new System.Drawing.Size(408, 175);
            this.fldHTMLFILENAMEUCCHOICE.TabIndex = 0;
            this.fldHTMLFILENAMEUCCHOICE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // butCopy
            // 
            this.butCopy.Location = new System.Drawing.Point(344, 197);
            this.butCopy.Name = "butCopy";
            this.butCopy.Size = new System.Drawing.Size(72, 24);
            this.butCopy.TabIndex = 2;
            this.butCopy.Text = "Copy";
            // 
            // grpHTMLFiles
            // 
            this.grpHTMLFiles.Controls.Add(this.fldHTMLFILENAMEUCCHOICE);
            this.grpHTMLFiles.Controls.Add(this.butCopy);
            this.grpHTMLFiles.Controls.Add(this.picAdvice);
            this.grpHTMLFiles.Controls.Add(this.staAdvice);
            this.grpHTMLFiles.Location = new System.Drawing.Point(8, 104);
            this.grpHTMLFiles.Name = "grpHTMLFiles";
            this.grpHTMLFiles.Size = new System.Drawing.Size(424, 240);
            this.grpHTMLFiles.TabIndex = 3;
            this.grpHTMLFiles.TabStop = false;
            this.grpHTMLFiles.Text = "HTML Files";
            this.grpHTMLFiles.Controls.SetChildIndex(this.staAdvice, 0);
            this.grpHTMLFiles.Controls.SetChildIndex(this.picAdvice, 0);
            this.grpHTMLFiles.Controls.SetChildIndex(this.butCopy, 0);
            this.grpHTMLFiles.Controls.SetChildIndex(this.fldHTMLFILENAMEUCCHOICE, 0);
            // 
            // fldMODNAME
            // 
            this.fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldMODNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldMODNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldMODNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.fldMODNAME.DropDownWidth = 288;
            this.fldMODNAME.FieldName = "MODNAME";
            this.fldMODNAME.RowsetName = "CFHTMLFILE";
            this.fldMODNAME.Location = new System.Drawing.Point(124, 74);
            this.fldMODNAME.Name = "fldMODNAME";
            this.fldMODNAME.Placement = DalteRia.Placement.ss_TOP;
            this.fldMODNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldMODNAME.Size = new System.Drawing.Size(308, 22);
            this.fldMODNAME.TabIndex = 2;
            this.fldMODNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staMODNAME
            // 
            this.staMODNAME.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staMODNAME.ControlType = DalteRia.CtlType.StaticText;
            this.staMODNAME.FieldName = "MODNAME";
            this.staMODNAME.RowsetName = "CFHTMLFILE";
            this.staMODNAME.Location = new System.Drawing.Point(8, 77);
            this.staMODNAME.Name = "staMODNAME";
            this.staMODNAME.Prefix = false;
            this.staMODNAME.Size = new System.Drawing.Size(112, 16);
            this.staMODNAME.TabIndex = 11;
            this.staMODNAME.TabStop = false;
            this.staMODNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // frmRepEditorCopyFromHTMLFile
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.butClose;
            this.ClientSize = new System.Drawing.Size(442, 384);
            this.Controls.Add(this.fldMODNAME);
            this.Controls.Add(this.staMODNAME);
            this.Controls.Add(this.fldSECTFULLPATH);
            this.Controls.Add(this.staSECTFULLPATH);
            this.Controls.Add(this.staAPPSYSTNAME);
            this.Controls.Add(this.fldAPPSYSTNAME);
            this.Controls.Add(this.butClose);
            this.Controls.Add(this.grpHTMLFiles);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRepEditorCopyFromHTMLFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmRepEditorCopyFromHTMLFile";
            this.Load += new System.EventHandler(this.frmRepEditorCopyFromHTMLFile_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picAdvice)).EndInit();
            this.grpHTMLFiles.ResumeLayout(false);
            this.grpHTMLFiles.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Starts the chain: it loads the application list, picks an entry and calls the
		/// application handler itself, because setting SelectedIndex here is not relied on to run
		/// it.
		/// </summary>
		private void frmRepEditorCopyFromHTMLFile_Load(object sender, System.EventArgs e)
		{
			// 
			// Carica gli applicativi...
			//
			fldAPPSYSTNAME.FieldDef.ReadChoiceList();

			// With no applications the method returns before any selection, so the path, module
			// and page lists are never loaded.
			if (this.fldAPPSYSTNAME.FieldDef.ChoiceList.Count == 0)
				return;

			//
			// Determina l'indice della prima scelta disponibile... (Se la card è da rimpiazzare, quella di destinazione).
			//
			fldAPPSYSTNAME.SelectedIndex = this.GetExistingIndex(fldAPPSYSTNAME.FieldDef);

			//
			// Simula il cambiamento...
			//
			this.fldAPPSYSTNAME_SelectedIndexChanged(this, EventArgs.Empty);
		}
		/// <summary>
		/// Called both by the control and directly by Load with this as sender; sender and e are
		/// not used.
		/// </summary>
		private void fldAPPSYSTNAME_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//
			// Carica i paths...
			//
			this.fldSECTFULLPATH.FieldDef.ReadChoiceList();

			// With no paths the path is cleared, which empties its list, and the module and page lists are
			// still reloaded, so they drop the previous entries.
			if (this.fldSECTFULLPATH.FieldDef.ChoiceList.Count == 0)
			{
				this.fldSECTFULLPATH.FieldDef.Value = string.Empty;
				this.fldSECTFULLPATH_SelectedIndexChanged(this, EventArgs.Empty);
				return;
			}

			//
			// Determina l'indice della prima scelta disponibile... (Se la card è da rimpiazzare, quella di destinazione).
			//
			fldSECTFULLPATH.SelectedIndex = this.GetExistingIndex(fldSECTFULLPATH.FieldDef);
			//
			// Simula il cambiamento...
			//
			this.fldSECTFULLPATH_SelectedIndexChanged(this, EventArgs.Empty);
		}
		/// <summary>
		/// Same pattern one level down: it reloads the modules, selects one and passes the change
		/// on to the page list.
		/// </summary>
		private void fldSECTFULLPATH_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//
			// Carica i moduli...
			//
			this.fldMODNAME.FieldDef.ReadChoiceList();

			// An empty module list clears the module value and still reloads the page list, so
			// stale pages from an earlier module are dropped.
			if (this.fldMODNAME.FieldDef.ChoiceList.Count == 0)
			{
				this.fldMODNAME.FieldDef.Value = string.Empty;
				this.fldMODNAME_SelectedIndexChanged(this, EventArgs.Empty);
				return;
			}

			//
			// Determina l'indice della prima scelta disponibile... (Se la card è da rimpiazzare, quella di destinazione).
			//
			fldMODNAME.SelectedIndex = this.GetExistingIndex(fldMODNAME.FieldDef);
			//
			// Simula il cambiamento...
			//
			this.fldMODNAME_SelectedIndexChanged(this, EventArgs.Empty);
		}
		/// <summary>
		/// The last cascading level; only this level switches the Copy button on or off.
		/// </summary>
		private void fldMODNAME_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//
			// Carica i nomi delle pagine HTML...
			//
			this.fldHTMLFILENAMEUCCHOICE.FieldDef.ReadChoiceList();
			// With no pages the value is cleared, Copy is disabled and the validation step is
			// skipped.
			if (this.fldHTMLFILENAMEUCCHOICE.FieldDef.ChoiceList.Count == 0)
			{
				this.fldHTMLFILENAMEUCCHOICE.FieldDef.Value = string.Empty;
				this.butCopy.Enabled = false;
				return;
			}
			//
			// Determina l'indice della prima scelta disponibile... (Se la card è da rimpiazzare, quella di destinazione).
			//
			this.fldHTMLFILENAMEUCCHOICE.SelectedIndex = this.GetExistingIndex(fldHTMLFILENAMEUCCHOICE.FieldDef);
			// Re-enables Copy after an earlier empty page list turned it off.
			this.butCopy.Enabled = true;
			//
			// Simula il cambiamento...
			//
			this.fldHTMLFILENAMEUCCHOICE_SelectedIndexChanged(this, EventArgs.Empty);
		}
		/// <summary>
		/// Runs on a user selection and also at the end of every cascade, so the selected page is
		/// always validated at once.
		/// </summary>
		private void fldHTMLFILENAMEUCCHOICE_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//
			// Forza la validazione del campo per rilevare subito la presenza o meno
			// della copiabilità...
			//
			this.fldHTMLFILENAMEUCCHOICE.FieldDef.Validate();
		}
		/// <summary>
		/// Clearing CopyFromForm tells the parent editor that this copy form is gone.
		/// </summary>
		private void butClose_Click(object sender, System.EventArgs e)
		{
			//
			// Segnala che il form di copy è chiuso...
			//
			m_frmFather.CopyFromForm = null;
		}
		/// <summary>
		/// Shared by double-click and the Copy button; the copy runs only when the page list has at
		/// least one choice.
		/// </summary>
		private void fldHTMLFILENAMEUCCHOICE_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.fldHTMLFILENAMEUCCHOICE.FieldDef.ChoiceList.Count > 0)
				this.CopyFrom();
		}
	}
}
