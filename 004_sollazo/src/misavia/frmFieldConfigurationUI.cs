/*
 * Shows the per-rowset field states held by a FieldConfiguration in an editable grid and writes
 * the user's changes back. The constructor must keep its order: store the configuration, build the
 * controls, translate their texts, then load the rows. Loading fills an RCFldConfig rowset with
 * one line per defined field and binds it to the grid. OK and Apply copy only the modified lines
 * back into the configuration's hashtables, then push them through the rowset tree handler.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using misavia.Internal;

using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using dalteRia = DalteRia.Framework.Window;

namespace misavia
{
	//** Form (de réglages) des champs des services
	public class frmFieldConfigurationUI : Form
	{
		//* Constantes
		private const string ROWSETTREENAME = "FldConfig";
		private const string ROWSETNAME = "FldConfig";

		//* Attributs
		private FieldConfiguration m_fieldConfiguration = null;
		/// <summary>
		/// Not used by the form itself; it is only passed to
		/// FieldConfiguration.ApplyFieldModification when at least one state changed.
		/// </summary>
		private dalteRia.RowsetTreeDefNodeHandler m_rstHandler = null;
		/// <summary>
		/// Its Rowset is the RCFldConfig built by LoadFieldStateFromConf and is cast back to that
		/// type when applying.
		/// </summary>
		private DataGridViewRowset dataGrdViewField;
		private System.Windows.Forms.Button butOk;
		private System.Windows.Forms.Button butCancel;
		private DalteRiaInfo dalteRiaInfo;
		private System.Windows.Forms.PictureBox picAdvice;
		private DalteRiaStat staAdvice;
		private System.Windows.Forms.Button butApply;
		private DalteRiaStat staIntroduction;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private DataGridViewComboBoxColumn dataGridViewTextBoxColumn3;
		private System.ComponentModel.IContainer components = null;

		//* Constructeur
		public frmFieldConfigurationUI(FieldConfiguration fieldConfiguration, dalteRia.RowsetTreeDefNodeHandler rstHandler)
		{
			m_fieldConfiguration = fieldConfiguration;
			m_rstHandler = rstHandler;
			// Controls must exist before Translate and LoadFieldStateFromConf touch the buttons
			// and the grid.
			InitializeComponent();
			Translate();
			LoadFieldStateFromConf();
		}

		#region Implementation

		//* Traduit l'intégralité des contrôles de la fenêtre
		private void Translate()
		{
			SCUtil.SetControlText(m_fieldConfiguration.Application, new object[] { butOk , butCancel, butApply, this } );
		}

		//* Charge les états et les valeurs par défaut des champs
		private void LoadFieldStateFromConf()
		{
			FieldDef fldDef = null;
			DalteRia.Attribute att = null;

			string[] alternateNames;
			string alternateName;

			Hashtable fieldsStateHash = null;
			RepFldConfig repFldConfig = BaseRepFldConfig.Create(m_fieldConfiguration.Application);
			RCFldConfig rc = repFldConfig.rsFldConfig;

			foreach (string rowsetName in m_fieldConfiguration.RowsetFields.Keys)
			{
				fieldsStateHash = m_fieldConfiguration.RowsetFields[rowsetName] as Hashtable;
				foreach (string fieldName in fieldsStateHash.Keys)
				{
					fldDef = m_fieldConfiguration.Application.FieldDef(rowsetName, fieldName);

					// Ignorer les champs sans définition
					if (fldDef != null)
					{
						rc.AddBlankLine();
						rc.fldRowsetName.Value = rowsetName;
						rc.fldFieldName.Value = fieldName;
						// The hashtable value is unboxed, so it must be a boxed int or the cast
						// throws.
						rc.fldState.ValueAsInt = (int) fieldsStateHash[fieldName];

						//  Negociation du nom alternatif du champs (lié aux langues dispo de XMLDesign)
						alternateName = null;
						att = fldDef.Attributes["ALTERNATENAME"];
						if (att != null && att.Value != null)
						{
							alternateNames = att.Value.Split(new char[] { '$' });
							// LanguageCode is used as a 1-based index; with "Name$Nom" and code 2
							// the prompt becomes "Nom", while code 3 exceeds the two entries and
							// falls back to fldDef.Prompt.
							if ((int)fldDef.Application.LanguageCode <= alternateNames.Length)
							{
								alternateName = alternateNames[(int)fldDef.Application.LanguageCode - 1];
							}
						}

						// Ajout des libelles du champs dans la langue souhaitées
						rc.fldPrompt.Value = string.IsNullOrEmpty(alternateName) ? fldDef.Prompt : alternateName; 
						// Loaded lines are marked valid so that only lines the user edits show as
						// ModifiedLine to ApplyFieldModification.
						rc.LineState = LineState.ValidLine;
					}
				}
			}
			dataGrdViewField.Rowset = rc;
		}

		//* Applique les modifications sur les champs
		private void ApplyFieldModification()
		{
			RCFldConfig rc = (RCFldConfig) dataGrdViewField.Rowset;
			Hashtable ht = null;
			bool changed = false;

			for (int i = 0; i < rc.LineCount; i ++)
			{
				// Makes line i current so the fld accessors read its values.
				rc.SelectLine(i, false, false);
				if (rc.LineState == LineState.ModifiedLine)
				{
					ht = m_fieldConfiguration.RowsetFields[rc.fldRowsetName.Value] as Hashtable;
					ht[rc.fldFieldName.Value] = rc.fldState.ValueAsInt;
					rc.ResetLine();
					changed = true;
				}
			}

			// The handler is called once for the whole batch, and not at all when nothing was
			// edited.
			if (changed)
			{
				m_fieldConfiguration.ApplyFieldModification(m_rstHandler);
			}
		}
		#endregion

		#region Evenement du formulaire

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			ApplyFieldModification();
			// Cancel has no handler: it closes through DialogResult.Cancel without applying.
			this.Close();
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			// Applies the same way as OK but leaves the dialog open for more edits.
			ApplyFieldModification();
		}
		#endregion

		#region Code généré
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFieldConfigurationUI));
			this.dataGrdViewField = new DataGridViewRowset();
			this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new DataGridViewComboBoxColumn();
			this.butOk = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.dalteRiaInfo = new DalteRiaInfo(this.components);
			this.picAdvice = new System.Windows.Forms.PictureBox();
			this.staAdvice = new DalteRiaStat();
			this.butApply = new System.Windows.Forms.Button();
			this.staIntroduction = new DalteRiaStat();
			((System.ComponentModel.ISupportInitialize)(this.dataGrdViewField)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAdvice)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGrdViewField
			// 
			this.dataGrdViewField.AllowUserToAddRows = false;
			this.dataGrdViewField.AllowUserToDeleteRows = false;
			this.dataGrdViewField.AllowUserToResizeColumns = false;
			this.dataGrdViewField.AllowUserToResizeRows = false;
			this.dataGrdViewField.AutoGenerateColumns = false;
			this.dataGrdViewField.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			this.dataGrdViewField.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGrdViewField.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn3});
			this.dataGrdViewField.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGrdViewField.Location = new System.Drawing.Point(12, 23);
			this.dataGrdViewField.MultiSelect = false;
			this.dataGrdViewField.Name = "dataGrdViewField";
			this.dataGrdViewField.RowHeadersVisible = false;
			this.dataGrdViewField.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGrdViewField.RowsetTreeDefNodeFullName = new RowsetTreeDefNodeFullName("FLDCONFIG", "FLDCONFIG");
			this.dataGrdViewField.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGrdViewField.ShowDescription = true;
			this.dataGrdViewField.Size = new System.Drawing.Size(523, 177);
			this.dataGrdViewField.TabIndex = 1;
			this.dataGrdViewField.WhereClause = null;
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.DataPropertyName = "FieldConfigurationPrompt";
			this.dataGridViewTextBoxColumn1.HeaderText = "Available Fields";
			this.dataGridViewTextBoxColumn1.MaxInputLength = 80;
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Width = 400;
			// 
			// dataGridViewTextBoxColumn3
			// 
			this.dataGridViewTextBoxColumn3.DataPropertyName = "FieldConfigurationState";
			this.dataGridViewTextBoxColumn3.HeaderText = "State";
			this.dataGridViewTextBoxColumn3.Items.AddRange(new object[] {
            "Default",
            "Mandatory",
            "Disabled",
            "Hidden"});
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dataGridViewTextBoxColumn3.Width = 103;
			// 
			// butOk
			// 
			this.butOk.Location = new System.Drawing.Point(541, 23);
			this.butOk.Name = "butOk";
			this.butOk.Size = new System.Drawing.Size(75, 23);
			this.butOk.TabIndex = 2;
			this.butOk.Text = "&Ok";
			this.butOk.UseVisualStyleBackColor = true;
			this.butOk.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Location = new System.Drawing.Point(541, 52);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(75, 23);
			this.butCancel.TabIndex = 3;
			this.butCancel.Text = "&Cancel";
			this.butCancel.UseVisualStyleBackColor = true;
			// 
			// picAdvice
			// 
			this.picAdvice.Image = ((System.Drawing.Image)(resources.GetObject("picAdvice.Image")));
			this.picAdvice.Location = new System.Drawing.Point(12, 207);
			this.picAdvice.Name = "picAdvice";
			this.picAdvice.Size = new System.Drawing.Size(16, 16);
			this.picAdvice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picAdvice.TabIndex = 4;
			this.picAdvice.TabStop = false;
			// 
			// staAdvice
			// 
			this.staAdvice.AtomName = "txtFieldConfigurationAdvice";
			this.staAdvice.AtomType = DalteRia.AtomType.Label;
			this.staAdvice.ControlType = DalteRia.CtlType.Normal;
			this.staAdvice.Location = new System.Drawing.Point(34, 207);
			this.staAdvice.Name = "staAdvice";
			this.staAdvice.Prefix = false;
			this.staAdvice.Size = new System.Drawing.Size(501, 46);
			this.staAdvice.TabIndex = 5;
			this.staAdvice.TabStop = false;
			this.staAdvice.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// butApply
			// 
			this.butApply.Location = new System.Drawing.Point(541, 91);
			this.butApply.Name = "butApply";
			this.butApply.Size = new System.Drawing.Size(75, 23);
			this.butApply.TabIndex = 4;
			this.butApply.Text = "&Apply";
			this.butApply.UseVisualStyleBackColor = true;
			this.butApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// staIntroduction
			// 
			this.staIntroduction.AtomName = "txtFieldConfigurationIntroduction";
			this.staIntroduction.AtomType = DalteRia.AtomType.Label;
			this.staIntroduction.ControlType = DalteRia.CtlType.Normal;
			this.staIntroduction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.staIntroduction.Location = new System.Drawing.Point(12, 4);
			this.staIntroduction.Name = "staIntroduction";
			this.staIntroduction.Prefix = false;
			this.staIntroduction.Size = new System.Drawing.Size(523, 13);
			this.staIntroduction.TabIndex = 0;
			this.staIntroduction.TabStop = false;
			this.staIntroduction.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// frmFieldConfigurationUI
			// 
			this.AcceptButton = this.butOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(621, 255);
			this.Controls.Add(this.butApply);
			this.Controls.Add(this.staAdvice);
			this.Controls.Add(this.picAdvice);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOk);
			this.Controls.Add(this.dataGrdViewField);
			this.Controls.Add(this.staIntroduction);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFieldConfigurationUI";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Configuration des champs de saisies";
			((System.ComponentModel.ISupportInitialize)(this.dataGrdViewField)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAdvice)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
