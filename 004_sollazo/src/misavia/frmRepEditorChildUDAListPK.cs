/*
 * A child editor form that adds one labelled field bound to ATTRLSTNAME of the LISTVIEWUDALST
 * rowset. The rowset constructor passes the caller's rowset and a title key to
 * frmRepEditorChildPK, and the layout reuses the inherited panel1.
 */
namespace misavia 
{
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.Framework.Window.Ext;

public class frmRepEditorChildUDAListPK : frmRepEditorChildPK
{
	#region "Variable Declaration"
	private DalteRiaField fldATTRLSTNAME;
	private DalteRiaStat staATTRLSTNAME;
	private System.ComponentModel.Container components = null;
	#endregion

	#region "Constructore & Destructor"
	public frmRepEditorChildUDAListPK()
	{
		InitializeComponent();
	}
	public frmRepEditorChildUDAListPK(DalteRia.Rowset rowset) : base(rowset, "TITLE_NEW_USRDEFATTRLST")
	{
		InitializeComponent();
	}
	protected override void Dispose( bool bDisposing )
	{
		if( bDisposing )
		{
			if(components != null)
				components.Dispose();
		}
		base.Dispose( bDisposing );
	}
	#endregion

	#region "Component Designer generated code"
	/// <summary>
	/// Each SetChildIndex(x, 0) moves x to the front, so after the three calls panel1 is topmost,
	/// then staATTRLSTNAME, then fldATTRLSTNAME.
	/// </summary>
	private void InitializeComponent()
	{
		this.fldATTRLSTNAME = new DalteRia.DalteRiaField();
		this.staATTRLSTNAME = new DalteRia.DalteRiaStat();
		this.panel1.SuspendLayout();
		this.SuspendLayout();
		// 
		// fldATTRLSTNAME
		// 
		this.fldATTRLSTNAME.AutoComplete = false;
		this.fldATTRLSTNAME.AutoDropDown = false;
		this.fldATTRLSTNAME.AutoHScroll = true;
		this.fldATTRLSTNAME.AutoVScroll = false;
		this.fldATTRLSTNAME.BackColor = System.Drawing.SystemColors.Window;
		this.fldATTRLSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.fldATTRLSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
		this.fldATTRLSTNAME.ControlType = DalteRia.CtlType.Field;
		this.fldATTRLSTNAME.DropDownWidth = 380;
		this.fldATTRLSTNAME.FieldName = "ATTRLSTNAME";
		this.fldATTRLSTNAME.RowsetName = "LISTVIEWUDALST";
		this.fldATTRLSTNAME.HideSelection = true;
		this.fldATTRLSTNAME.LeftText = false;
		this.fldATTRLSTNAME.Location = new System.Drawing.Point(109, 13);
		this.fldATTRLSTNAME.Multiline = false;
		this.fldATTRLSTNAME.Name = "fldATTRLSTNAME";
		this.fldATTRLSTNAME.Placement = DalteRia.Placement.NoIcon;
		this.fldATTRLSTNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.fldATTRLSTNAME.Size = new System.Drawing.Size(380, 22);
		this.fldATTRLSTNAME.TabIndex = 1;
		this.fldATTRLSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		// 
		// staATTRLSTNAME
		// 
		this.staATTRLSTNAME.AtomName = "";
		this.staATTRLSTNAME.AtomType = DalteRia.AtomType.Label;
		this.staATTRLSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.staATTRLSTNAME.ControlType = DalteRia.CtlType.StatText;
		this.staATTRLSTNAME.FieldName = "ATTRLSTNAME";
		this.staATTRLSTNAME.RowsetName = "LISTVIEWUDALST";
		this.staATTRLSTNAME.Location = new System.Drawing.Point(8, 16);
		this.staATTRLSTNAME.Name = "staATTRLSTNAME";
		this.staATTRLSTNAME.Prefix = false;
		this.staATTRLSTNAME.Size = new System.Drawing.Size(96, 24);
		this.staATTRLSTNAME.TabIndex = 6;
		this.staATTRLSTNAME.TabStop = false;
		this.staATTRLSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		// 
		// frmRepEditorChildUDAListPK
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(514, 104);
		this.Controls.Add(this.staATTRLSTNAME);
		this.Controls.Add(this.fldATTRLSTNAME);
		this.Name = "frmRepEditorChildUDAListPK";
		this.Controls.SetChildIndex(this.fldATTRLSTNAME, 0);
		this.Controls.SetChildIndex(this.staATTRLSTNAME, 0);
		this.Controls.SetChildIndex(this.panel1, 0);
		this.panel1.ResumeLayout(false);
		this.ResumeLayout(false);

	}
	#endregion
}
}
