/*
 * Lets the user pick one side of a comparison: a connection, then a system, a section, and a
 * program or module. The picks are written into the parent dialog's per-source fields, and
 * IsSource1 chooses which connection and which SrcInfo set are used. OnLoad binds the parent form,
 * and Init then opens the connection and fills the system list. Picking a system fills the section
 * list, and picking a section fills the program or module list. Each step ends in ValidateChoices,
 * which turns the parent's OK button on or off. OnItemToCompareChanged and SetControlsVisibility
 * adapt the control to the comparison level, and LoadState and SaveState keep the picks as XML
 * attributes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using sdprotec2;

namespace misavia.Delta
	{
	public class ctlSourceSelection:UserControl, DalteRia.Toolkit.Window.IUIConfiguration
		{
		/// <summary>
		/// Picks between the parent's Source1 and Source2 connection, rowset and SrcInfo members in
		/// every method below.
		/// </summary>
		bool m_bSource1;
		frmDeltaParameters m_frmParent;
		/// <summary>
		/// Supplied from outside; Init and btnConnect_Click call it without a null check, so it
		/// must be set before either runs.
		/// </summary>
		ErrorProvider m_errorProvider;
	
		public ctlSourceSelection()
			{
			InitializeComponent();
			}
	
		public ErrorProvider ErrorProvider
			{
			get { return m_errorProvider; }
			set { m_errorProvider=value; }
			}
	
		public string Header
			{
			get { return gbxSource.Text; }
			set { gbxSource.Text=value; }
			}
	
		public bool IsSource1
			{
			get { return m_bSource1; }
			set 
				{
				m_bSource1=value;
				Header=(value ? "Source 1" : "Source 2");
				}
			}

		public string ConnectionName
			{
			get { return  txtConnectionName.Text; }
			}
	
		public string SystemName
			{
			get { return  fldAPPSYSTNAME.Text; }
			}
	
		/// <summary>
		/// Casts the combo position straight to the enum, so the item order loaded in Init must
		/// match the enum order; with no selection this gives -1.
		/// </summary>
		public RepDeltaObject.VCSCompareModeE Version
			{
			get { return (RepDeltaObject.VCSCompareModeE)cbxVersion.SelectedIndex; }
			}
	
		/// <summary>
		/// Forwards the subscription to the inner text box, so handlers receive that text box as
		/// sender rather than this control.
		/// </summary>
		public event EventHandler ConnectionChanged
			{
			add { txtConnectionName.TextChanged+=value; }
			remove { txtConnectionName.TextChanged-=value; }
			}

		public event EventHandler SystemChanged
			{
			add { fldAPPSYSTNAME.SelectedIndexChanged+=value; }
			remove { fldAPPSYSTNAME.SelectedIndexChanged-=value; }
			}
		
		protected override void OnLoad(EventArgs e)
			{
			if(!DesignMode)
				{
				// Every method after load reads m_frmParent without a null check, so a wrong
				// parent fails here instead of later.
				m_frmParent=ParentForm as frmDeltaParameters;
				if(m_frmParent==null)
					{
					throw new Exception("The parent is not a frmGetParameters");
					}
				}
			base.OnLoad(e);
			}

		/// <summary>
		/// While true, ReadChoiceList keeps a field's existing value (for example one restored by
		/// LoadState) instead of resetting it to the first choice.
		/// </summary>
		bool m_bLoading=false;
		/// <summary>
		/// Fills the connection name from the parent's default only if it is empty, then opens that
		/// connection and loads the system list. Any exception counts as not connected, and the
		/// text box is then flagged with an error.
		/// </summary>
		public void Init()
			{
			if(txtConnectionName.Text.Length==0)
				{
				txtConnectionName.Text=m_frmParent.m_deltaParams.m_strDefaultConnection;
				}
			bool bConnected;
			try
				{
				cbxVersion.Items.Clear();
				// Replaces the designer's items with translated text split on commas, so "a,b,c"
				// gives three entries at positions 0 to 2.
				cbxVersion.Items.AddRange(m_frmParent.m_translator.GetItemText("cbxVersion", "Items").Split(','));
				cbxVersion.SelectedIndex = 0;
				if(m_bSource1)
					bConnected=m_frmParent.m_deltaObj.OpenSource1Connection(txtConnectionName.Text, "");
				else
					bConnected=m_frmParent.m_deltaObj.OpenSource2Connection(txtConnectionName.Text, "");
				if(bConnected)
					{
					m_bLoading = true;
					try
						{
						if(m_bSource1)
							ReadChoiceList(m_frmParent.m_deltaObj.Source1Connection, m_frmParent.m_srcInfo1.m_fldSysName, m_frmParent.m_srcInfo1.m_fldSysName.Rowset.RowsetTreeDefNode);
						else
							ReadChoiceList(m_frmParent.m_deltaObj.Source2Connection, m_frmParent.m_srcInfo2.m_fldSysName, m_frmParent.m_srcInfo1.m_fldSysName.Rowset.RowsetTreeDefNode);
						}
					finally
						{
						m_bLoading = false;
						}
					}
				}
			catch
				{
				bConnected=false;
				}

			if(bConnected)
				m_errorProvider.Clear();
			else
				m_errorProvider.SetError(txtConnectionName, "Not Connected");

			SetControlsVisibility();
			}

		/// <summary>
		/// Must run before SetControlsVisibility, because each Visible flag still shows the old
		/// level and is compared with what the new level needs. A field that goes from visible to
		/// hidden has its value cleared. A field that goes from hidden to shown has its choice list
		/// loaded by calling the parent handler.
		/// </summary>
		public void OnItemToCompareChanged()
			{
			// If Module or Program or Section has Changed, we need to adjust the source
			if(fldSECTFULLPATH.Visible!=(m_frmParent.m_eWhat==frmDeltaParameters.ComparingWhatE.Module ||
				m_frmParent.m_eWhat==frmDeltaParameters.ComparingWhatE.Program ||
				m_frmParent.m_eWhat==frmDeltaParameters.ComparingWhatE.Section))
				{
				if(fldSECTFULLPATH.Visible)
					{
					if(m_bSource1)
						m_frmParent.m_srcInfo1.m_fldSecName.Value="";
					else
						m_frmParent.m_srcInfo2.m_fldSecName.Value="";
					}
				else
					fldAPPSYSTNAME_SelectedIndexChanged(null, EventArgs.Empty);
				}

			if(fldAPPNAME.Visible!=(m_frmParent.m_eWhat==frmDeltaParameters.ComparingWhatE.Program))
				{
				if(fldAPPNAME.Visible)
					{
					if(m_bSource1)
						m_frmParent.m_srcInfo1.m_fldProgName.Value="";
					else
						m_frmParent.m_srcInfo2.m_fldProgName.Value="";
					}
				else
					fldSECTFULLPATH_SelectedIndexChanged(null, EventArgs.Empty);
				}

			if(fldMODNAME.Visible!=(m_frmParent.m_eWhat==frmDeltaParameters.ComparingWhatE.Module))
				{
				if(fldMODNAME.Visible)
					{
					if(m_bSource1)
						m_frmParent.m_srcInfo1.m_fldModName.Value="";
					else
						m_frmParent.m_srcInfo2.m_fldModName.Value="";
					}
				else
					fldSECTFULLPATH_SelectedIndexChanged(null, EventArgs.Empty);
				}
	
			// For source 2 the OK state is ANDed with the state source 1 left, so the combined
			// result holds only when source 1 is processed first.
			m_bConsiderSrc1Validity=!m_bSource1; // Src1 change Validity with AND on Enable status
			SetControlsVisibility();
			m_bConsiderSrc1Validity=false;
			}

		/// <summary>
		/// Section is shown for Module, Program and Section, while program and module are shown
		/// only at their own level. Version is shown only when the parent's SQLD flag is set.
		/// </summary>
		public void SetControlsVisibility()
			{
			lblSECTFULLPATH.Visible = (m_frmParent.m_eWhat==frmDeltaParameters.ComparingWhatE.Module ||
									   m_frmParent.m_eWhat==frmDeltaParameters.ComparingWhatE.Program ||
									   m_frmParent.m_eWhat==frmDeltaParameters.ComparingWhatE.Section);
			fldSECTFULLPATH.Visible =(m_frmParent.m_eWhat==frmDeltaParameters.ComparingWhatE.Module ||
								      m_frmParent.m_eWhat==frmDeltaParameters.ComparingWhatE.Program ||
									  m_frmParent.m_eWhat==frmDeltaParameters.ComparingWhatE.Section);

			lblAPPNAME.Visible=(m_frmParent.m_eWhat==frmDeltaParameters.ComparingWhatE.Program);
			fldAPPNAME.Visible=(m_frmParent.m_eWhat==frmDeltaParameters.ComparingWhatE.Program);

			lblMODNAME.Visible=(m_frmParent.m_eWhat==frmDeltaParameters.ComparingWhatE.Module);
			fldMODNAME.Visible=(m_frmParent.m_eWhat==frmDeltaParameters.ComparingWhatE.Module);

			lblVersion.Visible = cbxVersion.Visible = m_frmParent.m_deltaParams.m_bSQLD;

			ValidateChoices();
			}
	
		/// <summary>
		/// On OK the chosen name is shown, the error is cleared and the system list is read again
		/// from the parent's connection for this side.
		/// </summary>
		void btnConnect_Click(object sender, EventArgs e)
			{
			FormConnectionSelection	frmSelConnection=new FormConnectionSelection(this.m_frmParent, m_bSource1);
			frmSelConnection.ConnectionName=txtConnectionName.Text;
			if(frmSelConnection.ShowDialog(this.ParentForm)==DialogResult.OK)
				{
				txtConnectionName.Text=frmSelConnection.ConnectionName;
				m_errorProvider.Clear();
	
				if(m_bSource1)
					ReadChoiceList(m_frmParent.m_deltaObj.Source1Connection, m_frmParent.m_srcInfo1.m_fldSysName, m_frmParent.m_srcInfo1.m_fldSysName.Rowset.RowsetTreeDefNode);
				else
					ReadChoiceList(m_frmParent.m_deltaObj.Source2Connection, m_frmParent.m_srcInfo2.m_fldSysName, m_frmParent.m_srcInfo1.m_fldSysName.Rowset.RowsetTreeDefNode);
					
				ValidateChoices();
				}
			}
	
		/// <summary>
		/// Also called with a null sender from OnItemToCompareChanged. The m_frmParent check skips
		/// events raised before OnLoad, such as those fired while the designer code fills the
		/// combo.
		/// </summary>
		void fldAPPSYSTNAME_SelectedIndexChanged(object sender, EventArgs e)
			{
			if(m_frmParent!=null)
				{
				if(m_frmParent.m_deltaParams.m_bSQLD) SetVCSAvailability();

				if(m_frmParent.m_eWhat==frmDeltaParameters.ComparingWhatE.Module ||
					m_frmParent.m_eWhat==frmDeltaParameters.ComparingWhatE.Program ||
					m_frmParent.m_eWhat==frmDeltaParameters.ComparingWhatE.Section)
					{
					// We will not wait until the user select the Section/Program/Module to read the choice list because it can be time consuming
					if(m_bSource1)
						ReadChoiceList(m_frmParent.m_deltaObj.Source1Connection, m_frmParent.m_srcInfo1.m_fldSecName, m_frmParent.m_srcInfo1.m_fldSecName.Rowset.RowsetTreeDefNode);
					else
						ReadChoiceList(m_frmParent.m_deltaObj.Source2Connection, m_frmParent.m_srcInfo2.m_fldSecName, m_frmParent.m_srcInfo1.m_fldSecName.Rowset.RowsetTreeDefNode);
					}
				ValidateChoices();
				}
			}

		/// <summary>
		/// Counts checked-out items for the selected system. Any count other than "0" enables the
		/// version choice; otherwise the version is reset to position 0 and locked. A failed query
		/// or an empty result leaves the flag false, which also locks it.
		/// </summary>
		void SetVCSAvailability()
			{
			Connection conn;
			SqlCursor cursor;
			string sql;
			bool bAllSystemFilesCheckedOut = false;
			
			sql = m_frmParent.m_app.GetAtomText("CountSystCheckedOutItems", AtomType.TABLE);
			
			if(m_bSource1)
				{
				conn = m_frmParent.m_deltaObj.Source1Connection;
				}
			else
				{
				// Only source 2 swaps the :DELTASYS token for the combo's rowset name; source 1
				// runs the text as stored.
				sql = sql.Replace(":DELTASYS",":"+fldAPPSYSTNAME.RowsetName);
				conn = m_frmParent.m_deltaObj.Source2Connection;
				}

			// A zero return is treated as success and a cursor is returned; the using block
			// disposes the cursor once the row is read.
			if(conn.Execute(sql, out cursor)==0)
				{
				using(cursor)
					{
					if(cursor.Next()==0)
						bAllSystemFilesCheckedOut =  !cursor.GetColumnValue(0).Equals("0");
					}
				}

			if(bAllSystemFilesCheckedOut)
				{
				cbxVersion.Enabled = true;
				}
			else
				{
				cbxVersion.SelectedIndex = 0;
				cbxVersion.Enabled = false;
				}
			}
	

		void fldSECTFULLPATH_SelectedIndexChanged(object sender, EventArgs e)
			{
			if(m_frmParent!=null)
				{
				// We will not wait until the user select the Section/Program/Module to read the choice list because it can be time consuming
				if(m_frmParent.m_eWhat==frmDeltaParameters.ComparingWhatE.Module)
					{
					if(m_bSource1)
						ReadChoiceList(m_frmParent.m_deltaObj.Source1Connection, m_frmParent.m_srcInfo1.m_fldModName, m_frmParent.m_srcInfo1.m_fldModName.Rowset.RowsetTreeDefNode);
					else
						ReadChoiceList(m_frmParent.m_deltaObj.Source2Connection, m_frmParent.m_srcInfo2.m_fldModName, m_frmParent.m_srcInfo1.m_fldModName.Rowset.RowsetTreeDefNode);
					}
				else if(m_frmParent.m_eWhat==frmDeltaParameters.ComparingWhatE.Program)
					{
					if(m_bSource1)
						ReadChoiceList(m_frmParent.m_deltaObj.Source1Connection, m_frmParent.m_srcInfo1.m_fldProgName, m_frmParent.m_srcInfo1.m_fldProgName.Rowset.RowsetTreeDefNode);
					else
						ReadChoiceList(m_frmParent.m_deltaObj.Source2Connection, m_frmParent.m_srcInfo2.m_fldProgName, m_frmParent.m_srcInfo1.m_fldProgName.Rowset.RowsetTreeDefNode);
					}
				ValidateChoices();
				}
			}
	
		/// <summary>
		/// Builds the field's choice list from its SQL atom, rewriting rowset names when the field
		/// belongs to the Source2 rowset tree. Outside loading, or when the field is null, it
		/// selects the first choice, or "" when the list is empty. For example, with three choices
		/// the value becomes choice 0.
		/// </summary>
		void ReadChoiceList(Connection conn, Field fld, RowsetTreeDefNode nodeLowest)
			{
			string sql=fld.Application.GetAtomText(fld.FieldDef.ChoiceListAtomName, AtomType.TABLE);
			if(fld.Rowset.RowsetTree==m_frmParent.m_deltaObj.Source2RowsetTree)
				sql=m_frmParent.m_deltaObjUIUtil.ReplaceRowsetNameInSqlCmd(sql, nodeLowest);
			fld.FieldDef.ChoiceList.BuildFromDb(conn, sql, SqlOptimization.NoFkTable);
			if(!m_bLoading || fld.IsNull())
				fld.Value=(fld.FieldDef.ChoiceList.Count==0) ? "" : fld.FieldDef.ChoiceList.GetValue(0);
			else
				fld.Value=fld.Value; // to reaffect the text in case the choice list has changed
			}

		/// <summary>
		/// Set only for the duration of the SetControlsVisibility call in OnItemToCompareChanged.
		/// </summary>
		bool m_bConsiderSrc1Validity=false;
		/// <summary>
		/// Each level requires every field above it to be non-empty; for example Program needs the
		/// system, section and program values. Any other level leaves bValid false and disables OK.
		/// </summary>
		void ValidateChoices()
			{
			bool bValid=false;
			frmDeltaParameters.SrcInfo info;
			if(m_bSource1)
				info=m_frmParent.m_srcInfo1;
			else
				info=m_frmParent.m_srcInfo2;

			switch(m_frmParent.m_eWhat)
				{
				case frmDeltaParameters.ComparingWhatE.System:
					bValid= info.m_fldSysName.Value.Length>0 ;
					break;
				case frmDeltaParameters.ComparingWhatE.Section:
					bValid= info.m_fldSysName.Value.Length>0 && info.m_fldSecName.Value.Length>0;
					break;
				case frmDeltaParameters.ComparingWhatE.Module:
					bValid= info.m_fldSysName.Value.Length>0 && info.m_fldSecName.Value.Length>0 && info.m_fldModName.Value.Length>0;
					break;
				case frmDeltaParameters.ComparingWhatE.Program:
					bValid= info.m_fldSysName.Value.Length>0 && info.m_fldSecName.Value.Length>0 && info.m_fldProgName.Value.Length>0;
					break;
				}
			if(m_bConsiderSrc1Validity) // For Src2 changes, we need to combined the source 1 validity
				m_frmParent.btnOK.Enabled=m_frmParent.btnOK.Enabled ? bValid : false;
			else
				m_frmParent.btnOK.Enabled=bValid;
			}

		/// <summary>
		/// Copies by list position, not by text, and only into combos visible at the current level.
		/// </summary>
		internal void CopyValues(ctlSourceSelection ctlOtherSource)
			{
			if(fldAPPSYSTNAME.Visible)
				fldAPPSYSTNAME.SelectedIndex=ctlOtherSource.fldAPPSYSTNAME.SelectedIndex;
			if(fldSECTFULLPATH.Visible)
				fldSECTFULLPATH.SelectedIndex=ctlOtherSource.fldSECTFULLPATH.SelectedIndex;
			if(fldAPPNAME.Visible)
				fldAPPNAME.SelectedIndex=ctlOtherSource.fldAPPNAME.SelectedIndex;
			if(fldMODNAME.Visible)
				fldMODNAME.SelectedIndex=ctlOtherSource.fldMODNAME.SelectedIndex;
			}

		/// <summary>
		/// Removal works because delegates built from the same instance method compare equal. After
		/// this call, selecting a value no longer reloads the dependent lists.
		/// </summary>
		internal void DisableEvents()
			{
			fldAPPSYSTNAME.SelectedIndexChanged-=new EventHandler(fldAPPSYSTNAME_SelectedIndexChanged);
			fldSECTFULLPATH.SelectedIndexChanged-=new EventHandler(fldSECTFULLPATH_SelectedIndexChanged);
			}

		/// <summary>
		/// Acts only on format "1" with a System attribute, and only after OnLoad has set the
		/// parent. Source 1 is left alone when the parent's m_bSpecificItem is set. Values go into
		/// the parent's fields rather than the combos.
		/// </summary>
		public void LoadState(DalteRia.Toolkit.Window.UIConfigurationHelper helper, XmlNode node)
			{
			string strVersion=helper.GetNodeAttribute(node, "VERSION");
			if(m_frmParent!=null && strVersion!=null && strVersion=="1")
				{
				if(helper.GetNodeAttribute(node, "System")!=null)
					{
					if(!m_frmParent.m_bSpecificItem || !m_bSource1)
						{
						frmDeltaParameters.SrcInfo info;
						if(m_bSource1)
							info=m_frmParent.m_srcInfo1;
						else
							info=m_frmParent.m_srcInfo2;
						txtConnectionName.Text=helper.GetNodeAttribute(node, "Connection");
						info.m_fldSysName.Value=helper.GetNodeAttribute(node, "System");
						info.m_fldSecName.Value=helper.GetNodeAttribute(node, "Section");
						info.m_fldProgName.Value=helper.GetNodeAttribute(node, "Program");
						info.m_fldModName.Value=helper.GetNodeAttribute(node, "Module");
						}
					}
				}
			}

		/// <summary>
		/// Writes the combos' display text, including hidden combos, under the attribute names
		/// LoadState reads back.
		/// </summary>
		public void SaveState(DalteRia.Toolkit.Window.UIConfigurationHelper helper, XmlNode node)
			{
			helper.SetNodeAttribute(node, "VERSION", "1");
			helper.SetNodeAttribute(node, "System", fldAPPSYSTNAME.Text);
			helper.SetNodeAttribute(node, "Section", fldSECTFULLPATH.Text);
			helper.SetNodeAttribute(node, "Program", fldAPPNAME.Text);
			helper.SetNodeAttribute(node, "Module", fldMODNAME.Text);
			helper.SetNodeAttribute(node, "Connection", txtConnectionName.Text);
			}

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
			{
			if(disposing && (components!=null))
				{
				components.Dispose();
				}
			base.Dispose(disposing);
			}

		/// <summary>
		/// fldAPPNAME and fldMODNAME share the same location, which works because
		/// SetControlsVisibility never shows both at once.
		/// </summary>
		private void InitializeComponent()
			{
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(ctlSourceSelection));
			this.lblAPPNAME=new FldLabel();
			this.fldAPPNAME=new FldComboBox();
			this.btnConnect=new Button();
			this.txtConnectionName=new TextBox();
			this.lblConnection=new Label();
			this.lblSECTFULLPATH=new FldLabel();
			this.fldSECTFULLPATH=new FldComboBox();
			this.lblAPPSYSTNAME=new FldLabel();
			this.fldAPPSYSTNAME=new FldComboBox();
			this.gbxSource=new GroupBox();
			this.fldMODNAME=new FldComboBox();
			this.lblMODNAME=new FldLabel();
			this.lblVersion=new Label();
			this.cbxVersion=new ComboBox();
			this.gbxSource.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblAPPNAME
			// 
			this.lblAPPNAME.BindVisible=true;
			this.lblAPPNAME.FieldFullName=new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPNAME");
			this.lblAPPNAME.Location=new Point(6, 105);
			this.lblAPPNAME.Name="lblAPPNAME";
			this.lblAPPNAME.Size=new Size(67, 13);
			this.lblAPPNAME.TabIndex=7;
			// 
			// fldAPPNAME
			// 
			this.fldAPPNAME.Anchor=((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
			this.fldAPPNAME.BindEnabled=true;
			this.fldAPPNAME.BindVisible=false;
			this.fldAPPNAME.DropDownStyle=ComboBoxStyle.DropDownList;
			this.fldAPPNAME.FieldFullName=new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPNAME");
			this.fldAPPNAME.FormattingEnabled=true;
			this.fldAPPNAME.Location=new Point(76, 102);
			this.fldAPPNAME.Name="fldAPPNAME";
			this.fldAPPNAME.Size=new Size(193, 21);
			this.fldAPPNAME.TabIndex=8;
			// 
			// btnConnect
			// 
			this.btnConnect.Anchor=((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
			this.btnConnect.Image=((Image)(resources.GetObject("btnConnect.Image")));
			this.btnConnect.Location=new Point(273, 20);
			this.btnConnect.Name="btnConnect";
			this.btnConnect.Size=new Size(29, 23);
			this.btnConnect.TabIndex=2;
			this.btnConnect.UseVisualStyleBackColor=true;
			this.btnConnect.Click+=new EventHandler(this.btnConnect_Click);
			// 
			// txtConnectionName
			// 
			this.txtConnectionName.Anchor=((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
			this.txtConnectionName.Location=new Point(76, 22);
			this.txtConnectionName.Name="txtConnectionName";
			this.txtConnectionName.ReadOnly=true;
			this.txtConnectionName.Size=new Size(193, 20);
			this.txtConnectionName.TabIndex=1;
			// 
			// lblConnection
			// 
			this.lblConnection.AutoSize=true;
			this.lblConnection.Location=new Point(6, 25);
			this.lblConnection.Name="lblConnection";
			this.lblConnection.Size=new Size(64, 13);
			this.lblConnection.TabIndex=0;
			this.lblConnection.Text="Connection:";
			// 
			// lblSECTFULLPATH
			// 
			this.lblSECTFULLPATH.BindVisible=true;
			this.lblSECTFULLPATH.FieldFullName=new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
			this.lblSECTFULLPATH.Location=new Point(6, 78);
			this.lblSECTFULLPATH.Name="lblSECTFULLPATH";
			this.lblSECTFULLPATH.Size=new Size(67, 18);
			this.lblSECTFULLPATH.TabIndex=5;
			// 
			// fldSECTFULLPATH
			// 
			this.fldSECTFULLPATH.Anchor=((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
			this.fldSECTFULLPATH.BindEnabled=true;
			this.fldSECTFULLPATH.BindVisible=false;
			this.fldSECTFULLPATH.DropDownStyle=ComboBoxStyle.DropDownList;
			this.fldSECTFULLPATH.FieldFullName=new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
			this.fldSECTFULLPATH.FormattingEnabled=true;
			this.fldSECTFULLPATH.Location=new Point(76, 75);
			this.fldSECTFULLPATH.Name="fldSECTFULLPATH";
			this.fldSECTFULLPATH.Size=new Size(193, 21);
			this.fldSECTFULLPATH.TabIndex=6;
			this.fldSECTFULLPATH.SelectedIndexChanged+=new EventHandler(this.fldSECTFULLPATH_SelectedIndexChanged);
			// 
			// lblAPPSYSTNAME
			// 
			this.lblAPPSYSTNAME.BindVisible=true;
			this.lblAPPSYSTNAME.FieldFullName=new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
			this.lblAPPSYSTNAME.Location=new Point(6, 51);
			this.lblAPPSYSTNAME.Name="lblAPPSYSTNAME";
			this.lblAPPSYSTNAME.Size=new Size(67, 18);
			this.lblAPPSYSTNAME.TabIndex=3;
			// 
			// fldAPPSYSTNAME
			// 
			this.fldAPPSYSTNAME.Anchor=((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
			this.fldAPPSYSTNAME.BindEnabled=true;
			this.fldAPPSYSTNAME.BindVisible=false;
			this.fldAPPSYSTNAME.DropDownStyle=ComboBoxStyle.DropDownList;
			this.fldAPPSYSTNAME.FieldFullName=new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
			this.fldAPPSYSTNAME.FormattingEnabled=true;
			this.fldAPPSYSTNAME.Location=new Point(76, 48);
			this.fldAPPSYSTNAME.Name="fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.Size=new Size(193, 21);
			this.fldAPPSYSTNAME.TabIndex=4;
			this.fldAPPSYSTNAME.SelectedIndexChanged+=new EventHandler(this.fldAPPSYSTNAME_SelectedIndexChanged);
			// 
			// gbxSource
			// 
			this.gbxSource.Controls.Add(this.cbxVersion);
			this.gbxSource.Controls.Add(this.lblVersion);
			this.gbxSource.Controls.Add(this.lblConnection);
			this.gbxSource.Controls.Add(this.lblAPPNAME);
			this.gbxSource.Controls.Add(this.fldAPPSYSTNAME);
			this.gbxSource.Controls.Add(this.fldAPPNAME);
			this.gbxSource.Controls.Add(this.lblAPPSYSTNAME);
			this.gbxSource.Controls.Add(this.btnConnect);
			this.gbxSource.Controls.Add(this.fldSECTFULLPATH);
			this.gbxSource.Controls.Add(this.txtConnectionName);
			this.gbxSource.Controls.Add(this.lblSECTFULLPATH);
			this.gbxSource.Controls.Add(this.fldMODNAME);
			this.gbxSource.Controls.Add(this.lblMODNAME);
			this.gbxSource.Dock=DockStyle.Fill;
			this.gbxSource.Location=new Point(0, 0);
			this.gbxSource.Name="gbxSource";
			this.gbxSource.Size=new Size(307, 158);
			this.gbxSource.TabIndex=0;
			this.gbxSource.TabStop=false;
			this.gbxSource.Text="Source #";
			// 
			// fldMODNAME
			// 
			this.fldMODNAME.Anchor=((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
			this.fldMODNAME.BindEnabled=true;
			this.fldMODNAME.BindVisible=false;
			this.fldMODNAME.DropDownStyle=ComboBoxStyle.DropDownList;
			this.fldMODNAME.FieldFullName=new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAME");
			this.fldMODNAME.FormattingEnabled=true;
			this.fldMODNAME.Location=new Point(76, 102);
			this.fldMODNAME.Name="fldMODNAME";
			this.fldMODNAME.Size=new Size(193, 21);
			this.fldMODNAME.TabIndex=10;
			// 
			// lblMODNAME
			// 
			this.lblMODNAME.BindVisible=true;
			this.lblMODNAME.FieldFullName=new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAME");
			this.lblMODNAME.Location=new Point(6, 105);
			this.lblMODNAME.Name="lblMODNAME";
			this.lblMODNAME.Size=new Size(62, 13);
			this.lblMODNAME.TabIndex=9;
			// 
			// lblVersion
			// 
			this.lblVersion.AutoSize=true;
			this.lblVersion.Location=new Point(6, 132);
			this.lblVersion.Name="lblVersion";
			this.lblVersion.Size=new Size(42, 13);
			this.lblVersion.TabIndex=11;
			this.lblVersion.Text="Version";
			// 
			// cbxVersion
			// 
			this.cbxVersion.Anchor=((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
			this.cbxVersion.DropDownStyle=ComboBoxStyle.DropDownList;
			this.cbxVersion.FormattingEnabled=true;
			this.cbxVersion.Items.AddRange(new object[] {
				"Not Checked Out",
				"Checked Out To Me",
				"Checked Out To Anyone"});
			this.cbxVersion.Location=new Point(76, 129);
			this.cbxVersion.Name="cbxVersion";
			this.cbxVersion.Size=new Size(193, 21);
			this.cbxVersion.TabIndex=12;
			// 
			// ctlSourceSelection
			// 
			this.AutoScaleDimensions=new SizeF(6F, 13F);
			this.AutoScaleMode=AutoScaleMode.Font;
			this.Controls.Add(this.gbxSource);
			this.Name="ctlSourceSelection";
			this.Size=new Size(307, 158);
			this.gbxSource.ResumeLayout(false);
			this.gbxSource.PerformLayout();
			this.ResumeLayout(false);
			}

		private FldLabel lblAPPNAME;
		private FldComboBox fldAPPNAME;
		private Button btnConnect;
		private TextBox txtConnectionName;
		private Label lblConnection;
		private FldLabel lblSECTFULLPATH;
		private FldComboBox fldSECTFULLPATH;
		private FldLabel lblAPPSYSTNAME;
		private FldComboBox fldAPPSYSTNAME;
		private GroupBox gbxSource;
		/// <summary>
		/// Read and written by CopyValues on another instance, which C# allows because private
		/// access is granted per class.
		/// </summary>
		private FldComboBox fldMODNAME;
		private FldLabel lblMODNAME;
		private ComboBox cbxVersion;
		private Label lblVersion;
    }
}
