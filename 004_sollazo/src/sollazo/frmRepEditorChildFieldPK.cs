/*
 * A dialog for entering a new field's system, section path and name in the LISTVIEWFIELD rowset. A
 * name typed into the box is stored upper-cased in QUNAME, and errors on QUNAME are shown against
 * that box.
 */
using System.Drawing;
using System.Windows.Forms;

using DalteRia;
using DalteRiaInternal;

namespace sollazo
{
	public class frmRepEditorChildFieldPK : frmRepEditorChildPK
	{
		public frmRepEditorChildFieldPK()
		{
			InitializeComponent();
		}
		/// <summary>
		/// InitializeComponent must run before the choice list is read, because fldSectFullPath is
		/// only created there.
		/// </summary>
		public frmRepEditorChildFieldPK( Rowset rs )
			: base( rs, "TITLE_NEW_FIELD" )
		{
			InitializeComponent();
			// The section list is read again for the new field's system.
			fldSectFullPath.FieldDef.ReadChoiceList();
		}
		protected override void Dispose( bool bDisposing )
		{
			if ( bDisposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( bDisposing );
		}
		protected override void OnFieldChanged( object sender, FieldGenEventArgs e )
		{
			// The typed name is first converted to upper case and then written to the definition field;
			// setting the definition field directly does not display the converted result.
			if (( (object )fldFldNameCase != null ) && ( e.FldEvent == FldEvent.On_Field_Changed ) && ( e.FieldDef == fldFldNameCase.FieldDef )) {
				// For example, typing abc sets QUNAME to ABC, while QUNAMECASE keeps abc.
				m_rs.RowsetDef.FieldDefs["QUNAME"].Value = e.FieldDef.Value.ToUpper();
			}
			base.OnFieldChanged( sender, e );
		}
		protected override void AddFieldError( FieldDef fldDef, string strMessage )
		{
			FieldDef f;
			// Errors on QUNAME are moved to QUNAMECASE, the field the user actually types into.
			if ( fldDef == m_rs.RowsetDef.FieldDefs["QUNAME"] ) {
				f = m_rs.RowsetDef.FieldDefs["QUNAMECASE"];
			}
			else {
				f = fldDef;
			}
			base.AddFieldError( f, strMessage );
		}
		protected override void OnFieldValidChr( object sender, FieldGenEventArgs e )
		{
			// Character checks for the name box go to InnerFieldValid, and all other fields use
			// the base check.
			if (( (object )fldFldNameCase != null ) && ( e.FieldDef == fldFldNameCase.FieldDef )) {
				InnerFieldValid( e );
			}
			else {
				base.OnFieldValidChr( sender, e );
			}
		}
		private void InitializeComponent()
		{
		    staFldNameCase = new DalteRiaStat();
		    staSectFullPath = new DalteRiaStat();
		    fldFldNameCase = new DalteRiaField();
		    fldSectFullPath = new DalteRiaField();
		    fldAppSystName = new DalteRiaField();
		    staAppSystName = new DalteRiaStat();
		    panel1.SuspendLayout();
		    SuspendLayout();

		    panel1.Location = new System.Drawing.Point(0, 116);
		    panel1.Size = new System.Drawing.Size(616, 38);
		    butOk.Location = new System.Drawing.Point(442, 7);
		    butCancel.Location = new System.Drawing.Point(529, 7);
		    staFldNameCase.AtomName = "";
		    staFldNameCase.AtomType = AtomType.UNDEFINED;
		    staFldNameCase.ControlType = CtlType.StaticText;
		    staFldNameCase.FieldName = "QUNAMECASE";
		    staFldNameCase.RowsetName = "LISTVIEWFIELD";
		    staFldNameCase.Location = new System.Drawing.Point(8, 74);
		    staFldNameCase.Name = "staFldNameCase";
		    staFldNameCase.Prefix = false;
		    staFldNameCase.Size = new System.Drawing.Size(96, 16);
		    staFldNameCase.TabIndex = 26;
		    staFldNameCase.TabStop = false;
		    staFldNameCase.TextAlign = HorizontalAlignment.Left;
		    staSectFullPath.AtomName = "";
		    staSectFullPath.AtomType = AtomType.UNDEFINED;
		    staSectFullPath.ControlType = CtlType.StaticText;
		    staSectFullPath.FieldName = "SECTFULLPATH";
		    staSectFullPath.RowsetName = "LISTVIEWFIELD";
		    staSectFullPath.Location = new System.Drawing.Point(8, 45);
		    staSectFullPath.Name = "staSectFullPath";
		    staSectFullPath.Prefix = false;
		    staSectFullPath.Size = new System.Drawing.Size(96, 16);
		    staSectFullPath.TabIndex = 25;
		    staSectFullPath.TabStop = false;
            staSectFullPath.TextAlign = HorizontalAlignment.Left;
		    fldFldNameCase.BackColor = SystemColors.Window;
		    fldFldNameCase.BorderStyle = BorderStyle.Fixed3D;
		    fldFldNameCase.ComboBoxStyle = ComboBoxStyle.DropDown;
		    fldFldNameCase.ControlType = CtlType.SINGLE_LINE_EDIT;
		    fldFldNameCase.DropDownWidth = 380;
		    fldFldNameCase.FieldName = "QUNAMECASE";
		    fldFldNameCase.RowsetName = "LISTVIEWFIELD";
		    fldFldNameCase.Location = new System.Drawing.Point(104, 71);
		    fldFldNameCase.Name = "fldFldNameCase";
		    fldFldNameCase.Placement = Placement.Default;
		    fldFldNameCase.ScrollBars = ScrollBars.None;
		    fldFldNameCase.Size = new System.Drawing.Size(380, 22);
		    fldFldNameCase.TabIndex = 0;
            fldFldNameCase.TextAlign = HorizontalAlignment.Left;
		    fldSectFullPath.BackColor = SystemColors.Window;
		    fldSectFullPath.BorderStyle = BorderStyle.Fixed3D;
		    fldSectFullPath.ComboBoxStyle = ComboBoxStyle.DropDownList;
		    fldSectFullPath.ControlType = CtlType.IndependentComboBox;
		    fldSectFullPath.DropDownWidth = 500;
		    fldSectFullPath.FieldName = "SECTFULLPATH";
		    fldSectFullPath.RowsetName = "LISTVIEWFIELD";
		    fldSectFullPath.Location = new System.Drawing.Point(104, 42);
		    fldSectFullPath.Name = "fldSectFullPath";
		    fldSectFullPath.Placement = Placement.Default;
		    fldSectFullPath.ScrollBars = ScrollBars.None;
		    fldSectFullPath.Size = new System.Drawing.Size(500, 22);
		    fldSectFullPath.TabIndex = 0;
		    fldSectFullPath.TabStop = false;
            fldSectFullPath.TextAlign = HorizontalAlignment.Left;
		    fldAppSystName.BackColor = SystemColors.Window;
		    fldAppSystName.BorderStyle = BorderStyle.Fixed3D;
		    fldAppSystName.ComboBoxStyle = ComboBoxStyle.DropDown;
		    fldAppSystName.ControlType = CtlType.IndependentComboBox;
		    fldAppSystName.DropDownWidth = 200;
		    fldAppSystName.FieldName = "APPSYSTNAME";
		    fldAppSystName.RowsetName = "LISTVIEWFIELD";
		    fldAppSystName.Location = new System.Drawing.Point(104, 13);
		    fldAppSystName.Name = "fldAppSystName";
		    fldAppSystName.Placement = Placement.Default;
		    fldAppSystName.ScrollBars = ScrollBars.None;
		    fldAppSystName.Size = new System.Drawing.Size(200, 22);
		    fldAppSystName.TabIndex = 0;
		    fldAppSystName.TabStop = false;
            fldAppSystName.TextAlign = HorizontalAlignment.Left;
		    staAppSystName.AtomName = "";
		    staAppSystName.AtomType = AtomType.UNDEFINED;
		    staAppSystName.ControlType = CtlType.StaticText;
		    staAppSystName.FieldName = "APPSYSTNAME";
		    staAppSystName.RowsetName = "LISTVIEWFIELD";
		    staAppSystName.Location = new System.Drawing.Point(8, 16);
		    staAppSystName.Name = "staAppSystName";
		    staAppSystName.Prefix = false;
		    staAppSystName.Size = new System.Drawing.Size(96, 16);
		    staAppSystName.TabIndex = 18;
		    staAppSystName.TabStop = false;
            staAppSystName.TextAlign = HorizontalAlignment.Left;
		    AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		    ClientSize = new System.Drawing.Size(616, 154);

            Controls.Add(staFldNameCase);
            Controls.Add(staSectFullPath);
            Controls.Add(fldFldNameCase);
            Controls.Add(fldSectFullPath);
            Controls.Add(fldAppSystName);
            Controls.Add(staAppSystName);

		    Name = "frmRepEditorChildFieldPK";
		    SizeGripStyle = SizeGripStyle.Hide;
            Controls.SetChildIndex(staAppSystName, 0);
            Controls.SetChildIndex(fldAppSystName, 0);
            Controls.SetChildIndex(fldSectFullPath, 0);
            Controls.SetChildIndex(fldFldNameCase, 0);
            Controls.SetChildIndex(staSectFullPath, 0);
            Controls.SetChildIndex(staFldNameCase, 0);
            Controls.SetChildIndex(panel1, 0);
		    panel1.ResumeLayout(false);
		    ResumeLayout(false);
		}

		private DalteRiaField fldAppSystName;
		private DalteRiaStat staAppSystName;
        private DalteRiaField fldSectFullPath;
        private DalteRiaStat staSectFullPath;
        private DalteRiaField fldFldNameCase;
        private DalteRiaStat staFldNameCase;
		private System.ComponentModel.IContainer components;
	}
}
