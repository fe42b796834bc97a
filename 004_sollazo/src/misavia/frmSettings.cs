/*
 * Options dialog holding two settings. The first is a data connection name, stored in the current
 * user's registry under the application's own connection name through the nested Settings class.
 * The second is the screen configuration save mode, kept on the main form and saved with its
 * ConfigHelper. The constructor translates the texts and fills the mode list, and InitSettings
 * loads the current values. OK writes both settings back and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using Application = DalteRia.Application;



namespace misavia
{
	public class frmSettings : Form
	{
		public class Settings 
		{
			/// <summary>
			/// Fixed path under the current user's registry hive; each value in it is named after a
			/// connection.
			/// </summary>
			private const string REGKEY_DATACONNECTIONS = "SOFTWARE\\Elvirio SQL\\Rep++studio\\08.00.000\\DataConnections";
			private Application m_app;
			public string DataConnection
			{
				get 
				{
					return GetDataConnection ( m_app.ConnectionName );
				}
				set
				{
					SetDataConnection ( m_app.ConnectionName, value );
				}
			}

			/// <summary>
			/// Falls back to the connection name itself when nothing is stored. For example,
			/// connection "REPO" with no value or an empty value returns "REPO".
			/// </summary>
			public static string GetDataConnection ( string strDalteRiaConnectionName )
			{
				using ( Microsoft.Win32.RegistryKey key = GetRegistryDataConnections() )
				{
					string v = null;
					if ( key != null )
					{
						Object o = key.GetValue ( strDalteRiaConnectionName );
						if ( o != null )
						{
							v = o.ToString();				
						}
					}

					if ( String.IsNullOrEmpty ( v ) )
					{
						v = strDalteRiaConnectionName;				
					}
					return v;
				}	
			}


			/// <summary>
			/// An empty value deletes the entry instead of storing it; false stops an error when
			/// the entry is absent. A later read then falls back to the connection name.
			/// </summary>
			public static void SetDataConnection ( string strDalteRiaConnectionName, string strValue )
			{	
				using ( Microsoft.Win32.RegistryKey key = GetRegistryDataConnections() )
				{
					if ( key != null )
					{
						if ( strValue != String.Empty )
						{
							key.SetValue ( strDalteRiaConnectionName, strValue );				
						}
						else
						{
							key.DeleteValue ( strDalteRiaConnectionName, false );					
						}
					}
				}
			}

			public Settings ( Application app )
			{
				m_app = app;
			}
			
			#region utils 
			/// <summary>
			/// Opens the key writable and creates it if absent, so both read and write get a key
			/// they can use.
			/// </summary>
			private static Microsoft.Win32.RegistryKey GetRegistryDataConnections() 
			{
				Microsoft.Win32.RegistryKey key;

				key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey ( REGKEY_DATACONNECTIONS, true );
				if ( key == null ) 
				{
					key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey ( REGKEY_DATACONNECTIONS );
				}
				return key;
			}
			#endregion
		}
		private System.ComponentModel.IContainer components;

		private Application m_app;
		private Rowset m_rs;
		private ControlTextTranslator m_translator;
		private frmMain m_frmMain;
		private Settings m_settings;
		protected System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butOK;
		private DalteRiaInfo dalteRiaInfo;
		private DalteRiaField fldDATACONNECTION;
		private System.Windows.Forms.GroupBox grpSettings;
		private System.Windows.Forms.Label lblDataCnx;
		private System.Windows.Forms.GroupBox gbxConfig;
		private System.Windows.Forms.GroupBox gbxDataCnx;
		private System.Windows.Forms.Label lblConfig;
		private System.Windows.Forms.ComboBox cbxModes;
		
		public frmSettings( Application app, frmMain frm )
		{
			m_app = app;
			m_frmMain = frm;
			m_translator = new ControlTextTranslator ( m_app, "TxtFrmSetting" );
			InitializeComponent();
			m_translator.TranslateControl ( this );
			cbxModes.Items.AddRange ( m_translator.GetItemText ( "cbxModes", "Items" ).Split ( ',' ) );
			InitSettings();
		}

		/// <summary>
		/// Also disposes the editable rowset created in InitSettings.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( m_rs != null )
				{
					m_rs.Dispose();
				}
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitSettings()
		{
			
			m_settings = new Settings( m_app);
			m_rs = m_app.RowsetDefs["SETTINGS"].Rowsets.Create(RowsetType.rtEditable);
			// The leading comma adds an empty first choice ahead of the available connections.
			fldDATACONNECTION.FieldDef.ChoiceList.List = "," + m_app.Connections.List().List;			

			string sCon = m_settings.DataConnection;
			// Because reading falls back to the application's own name, a stored value equal to it
			// leaves the field blank.
			if ( sCon != null && sCon != m_app.ConnectionName )
			{
				fldDATACONNECTION.FieldDef.Value = sCon;
			}

			SCUtil.SetControlText( m_app, this.butOK, this.butCancel );

			// The save mode is cast to int and used as the item index, so item order must match
			// the mode values.
			cbxModes.SelectedIndex = ( int ) m_frmMain.ConfigurationSaveMode;
		}

		/// <summary>
		/// Choosing the blank entry or the application's own connection stores "", which deletes
		/// the registry value. For example, with connection "REPO", picking "REPO" clears the
		/// entry, and reading gives "REPO" again.
		/// </summary>
		private void butOK_Click(object sender, System.EventArgs e)
		{
			if ( m_app.ConnectionName != fldDATACONNECTION.FieldDef.Value )
			{
				m_settings.DataConnection = fldDATACONNECTION.FieldDef.Value;
			}
			else
			{
				m_settings.DataConnection = "";
			}

			m_frmMain.ConfigurationSaveMode = (frmBaseMain.ConfigSaveModeE)cbxModes.SelectedIndex;
			// The new mode is assigned before the configuration is written to file.
			m_frmMain.ConfigHelper.SaveToFile();

			this.Close();
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
			this.butCancel = new System.Windows.Forms.Button();
			this.butOK = new System.Windows.Forms.Button();
			this.grpSettings = new System.Windows.Forms.GroupBox();
			this.gbxConfig = new System.Windows.Forms.GroupBox();
			this.cbxModes = new System.Windows.Forms.ComboBox();
			this.lblConfig = new System.Windows.Forms.Label();
			this.gbxDataCnx = new System.Windows.Forms.GroupBox();
			this.fldDATACONNECTION = new DalteRia.DalteRiaField();
			this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
			this.lblDataCnx = new System.Windows.Forms.Label();
			this.grpSettings.SuspendLayout();
			this.gbxConfig.SuspendLayout();
			this.gbxDataCnx.SuspendLayout();
			this.SuspendLayout();
			// 
			// butCancel
			// 
			this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Location = new System.Drawing.Point(360, 246);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(80, 24);
			this.butCancel.TabIndex = 2;
			this.butCancel.Text = "Cancel";
			// 
			// butOK
			// 
			this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.butOK.Location = new System.Drawing.Point(272, 246);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(80, 24);
			this.butOK.TabIndex = 1;
			this.butOK.Text = "OK";
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// grpSettings
			// 
			this.grpSettings.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left);
			this.grpSettings.Controls.Add(this.gbxConfig);
			this.grpSettings.Controls.Add(this.gbxDataCnx);
			this.grpSettings.Location = new System.Drawing.Point(8, 8);
			this.grpSettings.Name = "grpSettings";
			this.grpSettings.Size = new System.Drawing.Size(432, 233);
			this.grpSettings.TabIndex = 0;
			this.grpSettings.TabStop = false;
			this.grpSettings.Text = "Options";
			// 
			// gbxConfig
			// 
			this.gbxConfig.Controls.Add(this.cbxModes);
			this.gbxConfig.Controls.Add(this.lblConfig);
			this.gbxConfig.Location = new System.Drawing.Point(7, 127);
			this.gbxConfig.Name = "gbxConfig";
			this.gbxConfig.Size = new System.Drawing.Size(419, 100);
			this.gbxConfig.TabIndex = 1;
			this.gbxConfig.TabStop = false;
			this.gbxConfig.Text = "Screen Configuration Save Mode";
			// 
			// cbxModes
			// 
			this.cbxModes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxModes.FormattingEnabled = true;
			this.cbxModes.Location = new System.Drawing.Point(37, 66);
			this.cbxModes.Name = "cbxModes";
			this.cbxModes.Size = new System.Drawing.Size(344, 21);
			this.cbxModes.TabIndex = 1;
			// 
			// lblConfig
			// 
			this.lblConfig.Location = new System.Drawing.Point(5, 16);
			this.lblConfig.Name = "lblConfig";
			this.lblConfig.Size = new System.Drawing.Size(408, 47);
			this.lblConfig.TabIndex = 0;
			this.lblConfig.Text = "Rep++ Studio can remember the sizes and positions of the different forms and thei" +
				"r controls, you can specify how this information is saved:";
			// 
			// gbxDataCnx
			// 
			this.gbxDataCnx.Controls.Add(this.fldDATACONNECTION);
			this.gbxDataCnx.Controls.Add(this.lblDataCnx);
			this.gbxDataCnx.Location = new System.Drawing.Point(6, 19);
			this.gbxDataCnx.Name = "gbxDataCnx";
			this.gbxDataCnx.Size = new System.Drawing.Size(420, 100);
			this.gbxDataCnx.TabIndex = 0;
			this.gbxDataCnx.TabStop = false;
			this.gbxDataCnx.Text = "Data Connection";
			// 
			// fldDATACONNECTION
			// 
			this.fldDATACONNECTION.BackColor = System.Drawing.SystemColors.Window;
			this.fldDATACONNECTION.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldDATACONNECTION.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldDATACONNECTION.ControlType = DalteRia.CtlType.ctlComboBox;
			this.fldDATACONNECTION.DropDownWidth = 344;
			this.fldDATACONNECTION.FieldName = "DATACONNECTION";
			this.fldDATACONNECTION.RowsetName = "SETTINGS";
			this.fldDATACONNECTION.Location = new System.Drawing.Point(38, 66);
			this.fldDATACONNECTION.MaxDropDownItems = 4;
			this.fldDATACONNECTION.Name = "fldDATACONNECTION";
			this.fldDATACONNECTION.Placement = DalteRia.Placement.plHorXVert;
			this.fldDATACONNECTION.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.fldDATACONNECTION.Size = new System.Drawing.Size(344, 25);
			this.fldDATACONNECTION.TabIndex = 1;
			this.fldDATACONNECTION.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// lblDataCnx
			// 
			this.lblDataCnx.Location = new System.Drawing.Point(6, 16);
			this.lblDataCnx.Name = "lblDataCnx";
			this.lblDataCnx.Size = new System.Drawing.Size(408, 47);
			this.lblDataCnx.TabIndex = 0;
			this.lblDataCnx.Text = "When the repository and the data are not in the same database,  the \"Data Connection\" is the name of the connection  that contains the data " +
				"and it will be used to validate the SQL commands. ";
			// 
			// frmSettings
			// 
			this.AcceptButton = this.butOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(452, 282);
			this.Controls.Add(this.grpSettings);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Options";
			this.grpSettings.ResumeLayout(false);
			this.gbxDataCnx.ResumeLayout(false);
			this.gbxConfig.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
