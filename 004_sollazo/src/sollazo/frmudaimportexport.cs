/*
 * A modal dialog that either writes the USRDEFATTRLST and USRDEFATTR tables to a backup file or
 * loads such a file back, depending on the action type given to the constructor. The constructor
 * sets the title, the icon and whether the EMPTYUDA field is shown for the chosen action. The
 * browse button fills the file path field. The OK button reads that field and dispatches to
 * ImportUDA or ExportUDA. The dialog closes with OK only when that call reports success.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using DalteRia;

namespace sollazo
{
	/// <summary>
	/// Summary description for frmUDAImportExport.
	/// </summary>
	public class frmUDAImportExport : System.Windows.Forms.Form
	{
		/// <summary>
		/// Only UDAExport is tested; every other value takes the import branch in the constructor,
		/// the browse handler and the OK handler.
		/// </summary>
		public enum UDAActionTypeE
		{
			UDAImport,
			UDAExport
		};
		private DalteRia.Application m_app;
		private frmUDAImportExport.UDAActionTypeE m_eUDAActionType;
		/// <summary>
		/// Created in the constructor from the UDAIMPORTEXPORT definition and released in Dispose;
		/// the designer binds both DalteRia fields to a rowset of that name.
		/// </summary>
		private Rowset m_rowset;
		private System.Windows.Forms.Button butCancel;
		private DalteRiaInfo dalteRiaInfo;
		private System.Windows.Forms.Button butBrowse;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DalteRia.DalteRiaStat lblFILEPATH;
		private DalteRia.DalteRiaField fldFILEPATH;
		private DalteRia.DalteRiaField fldEMPTYUDA;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Button butOk;

		public frmUDAImportExport() : this(null, UDAActionTypeE.UDAImport)
		{
		}

		public frmUDAImportExport(DalteRia.Application app, UDAActionTypeE eUDAActionType)
		{
			InitializeComponent();
			m_app = app;
			m_eUDAActionType = eUDAActionType;
			// The parameterless constructor passes a null app, so this line assumes a real
			// Application instance.
			m_rowset = app.RowsetDefs["UDAIMPORTEXPORT"].Rowsets.Create(RowsetType.Default);
			Image imgIcon;
			string strTitle;
			bool fldEmptyUDAVisible;
			switch(m_eUDAActionType)
			{
			case UDAActionTypeE.UDAExport:
				fldEmptyUDAVisible = false;
				strTitle = m_app.GetAtomText("txtfrmUDAExport", AtomType.Message);
				// Image 0 becomes the export icon and image 1 the import icon.
				imgIcon = imageList.Images[0];
				break;
			default:
				fldEmptyUDAVisible = true;
				strTitle = m_app.GetAtomText("txtfrmUDAImport", AtomType.Message);
				imgIcon = imageList.Images[1];
				break;
			}
			this.Text = strTitle;
			// EMPTYUDA is shown only for import, the only flow that reads it.
			fldEMPTYUDA.FieldDef.IsVisible= fldEmptyUDAVisible;
			fldEMPTYUDA.FieldDef.Value = "";
			fldFILEPATH.FieldDef.Value = "";
			this.Icon = System.Drawing.Icon.FromHandle(((Bitmap)imgIcon).GetHicon());
			SCUtil.SetControlText(m_app, butOk, butCancel);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The field is set to null after disposal so a second Dispose call does not
				// release the rowset twice.
				if(m_rowset != null)
				{
					m_rowset.Dispose();
					m_rowset = null;
				}
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private bool ImportUDA()
		{
			Int32	iSts = 0;
			bool bSts = false;

			if(m_app != null)
			{
				string strFilePath;
				strFilePath = fldFILEPATH.FieldDef.Value;
				// A missing file only shows a message and returns false, so the dialog stays open
				// for another path.
				if(System.IO.File.Exists(strFilePath))
				{
					BackupTable table = m_app.DataConnection.OpenBackupFile(strFilePath, BackupRestoreMode.ChangeToImportMode);
					if(table == null)
					{
						throw new System.Exception("Unable to initialize import mode !");
					}
					// The using statement disposes the backup table after the try/finally has
					// detached the handler.
					using(table)
					try
					{
						// A null field or any value other than 1 (for example 0) gives
						// RestoreOnCmdEmptyUDA alone; exactly 1 also adds
						// RestoreOnCmdEnterEditMode, and that flag later triggers the
						// DeleteAssociations command.
						RestoreMode eMode = fldEMPTYUDA.FieldDef.IsNull || fldEMPTYUDA.FieldDef.ValueAsInt != 1
							? RestoreMode.RestoreOnCmdEmptyUDA
							: RestoreMode.RestoreOnCmdEmptyUDA | RestoreMode.RestoreOnCmdEnterEditMode;
						// The handler is attached only while LoadTableList runs, so it sees only
						// errors raised by this import.
						m_app.DbEngineBeforeDispErr += new DbEngineBeforeDispErrEventHandler(OnDbEngineBeforeDispErr);
						iSts = table.LoadTableList("",eMode);
						// Status 254 gets its own error text, any other non-zero status a generic
						// one, and 0 counts as success.
						if(iSts == 254)
						{
							MessageBox.Show(m_app.GetAtomText("ERR_IMPORT_UDA_EXISTS", AtomType.ErrorMessage));
						}
						else if(iSts != 0)
						{
							MessageBox.Show(m_app.GetAtomText("ERR_UNABLE_TO_IMPORT_UDA", AtomType.ErrorMessage));
						}
						else
						{
							MessageBox.Show(m_app.GetAtomText("txtUDAImportCompleted", AtomType.Message));
							if((eMode & RestoreMode.RestoreOnCmdEnterEditMode) != 0)
							{
								// The statement text comes from the SQLCOMMAND atom
								// DeleteAssociations. An Execute result of 0 is committed and
								// counts as success; any other result is rolled back and the
								// method returns false.
								bSts = m_app.DataConnection.Execute(m_app.GetAtomText("DeleteAssociations", AtomType.SQLCOMMAND)) == 0;
								if(bSts) m_app.DataConnection.Commit();
								else m_app.DataConnection.Rollback();
							}
							else
							{
								bSts = true;
							}
						}
					}
					finally
					{
						m_app.DbEngineBeforeDispErr -= new DbEngineBeforeDispErrEventHandler(OnDbEngineBeforeDispErr);
					}
				}
				else
				{
					MessageBox.Show(m_app.GetAtomText("ERR_FILENAME_DOESNT_EXIST", AtomType.ErrorMessage));
				}
			}
			return bSts;
		}

		// this code prevents UDA from being deleted
		private void OnDbEngineBeforeDispErr(object sender, DbErrorEventArgs e)
		{
			// Only error code 31 is handled, and only when EMPTYUDA is not 1; in that case RetCode
			// is set to fatal, and every other error keeps its default handling.
			if(e.RepErrorCode == 31)
			{
				if(fldEMPTYUDA.FieldDef.IsNull || fldEMPTYUDA.FieldDef.ValueAsInt != 1)
				{
					e.RetCode = EventState.EventStateFatal;
				}
			}
		}

		private bool ExportUDA()
		{
			Int32	iSts = 0;
			bool bSts = false;

			if(m_app != null)
			{
				string strFilePath;
				strFilePath = fldFILEPATH.FieldDef.Value;
				string strDirectory = System.IO.Path.GetDirectoryName(strFilePath);
				// Only the target directory must exist, since the file itself is created by the
				// export.
				if(System.IO.Directory.Exists(strDirectory))
				{
					BackupTable table = m_app.DataConnection.OpenBackupFile(strFilePath, BackupRestoreMode.ChangeToExportMode);
					if(table == null)
					{
						throw new System.Exception("Unable to initialize export mode !");
					}
					using(table)
					{
						String	sTableNameList;

						sTableNameList =  "USRDEFATTRLST,USRDEFATTR";
						// A status of 0 means success; any other value shows the export error and
						// leaves the dialog open.
						iSts = table.SaveTableList(sTableNameList);
						if(iSts != 0)
						{
							MessageBox.Show(m_app.GetAtomText("ERR_UNABLE_TO_EXPORT_UDA", AtomType.ErrorMessage));
						}
						else
						{
							MessageBox.Show(m_app.GetAtomText("txtUDAExportCompleted", AtomType.Message));
							bSts = true;
						}
					}
				}
				else
				{
					MessageBox.Show(m_app.GetAtomText("ERR_PATH_DOESNT_EXIST", AtomType.ErrorMessage));
				}
			}
			return bSts;
		}
		private void butOK_Click(object sender, System.EventArgs e)
		{
			// A null FILEPATH field stops the operation with a message before either worker runs.
			if(!fldFILEPATH.FieldDef.IsNull)
			{
				bool m;
				switch(m_eUDAActionType)
				{
					case UDAActionTypeE.UDAExport:
						m = ExportUDA();
						break;
					default:
						m = ImportUDA();
						break;
				}
				// Setting DialogResult closes the modal form; butOk has no DialogResult of its
				// own, so a failed import or export leaves the form open.
				if(m)
				{
					this.DialogResult = System.Windows.Forms.DialogResult.OK;
				}
			}
			else
			{
				MessageBox.Show(m_app.GetAtomText("ERR_NO_FILENAME", AtomType.ErrorMessage));
			}
		}

		private void butBrowse_Click(object sender, System.EventArgs e)
		{
			FileDialog dialog;
			switch(m_eUDAActionType)
			{
				case UDAActionTypeE.UDAExport :
					dialog = saveFileDialog;
					break;
				default :
					dialog = openFileDialog;
					break;
			}
			dialog.Title = this.Text;
			// The filter from the message atom replaces the one set in the designer, and the
			// chosen name is written into the bound FILEPATH field.
			dialog.Filter = m_app.GetAtomText("txtUDAFilter", AtomType.Message);
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				fldFILEPATH.FieldDef.Value = dialog.FileName;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmUDAImportExport));
			this.butOk = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
			this.lblFILEPATH = new DalteRia.DalteRiaStat();
			this.fldFILEPATH = new DalteRia.DalteRiaField();
			this.butBrowse = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.fldEMPTYUDA = new DalteRia.DalteRiaField();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// butOk
			// 
			this.butOk.Location = new System.Drawing.Point(248, 64);
			this.butOk.Name = "butOk";
			this.butOk.Size = new System.Drawing.Size(80, 24);
			this.butOk.TabIndex = 3;
			this.butOk.Text = "OK";
			this.butOk.Click += new System.EventHandler(this.butOK_Click);
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Location = new System.Drawing.Point(336, 64);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(80, 24);
			this.butCancel.TabIndex = 4;
			this.butCancel.Text = "Cancel";
			// 
			// lblFILEPATH
			// 
			this.lblFILEPATH.AtomName = "";
			this.lblFILEPATH.AtomType = DalteRia.AtomType.UNDEFINED;
			this.lblFILEPATH.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblFILEPATH.ControlType = DalteRia.CtlType.StaticText;
			this.lblFILEPATH.FieldName = "FILEPATH";
			this.lblFILEPATH.Location = new System.Drawing.Point(8, 16);
			this.lblFILEPATH.Name = "lblFILEPATH";
			this.lblFILEPATH.Prefix = false;
			this.lblFILEPATH.RowsetName = "UDAIMPORTEXPORT";
			this.lblFILEPATH.Size = new System.Drawing.Size(48, 16);
			this.lblFILEPATH.TabIndex = 0;
			this.lblFILEPATH.TabStop = false;
			this.lblFILEPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldFILEPATH
			// 
			this.fldFILEPATH.AutoComplete = false;
			this.fldFILEPATH.AutoDropDown = false;
			this.fldFILEPATH.AutoHScroll = true;
			this.fldFILEPATH.AutoVScroll = false;
			this.fldFILEPATH.BackColor = System.Drawing.SystemColors.Window;
			this.fldFILEPATH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldFILEPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldFILEPATH.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.fldFILEPATH.DropDownWidth = 320;
			this.fldFILEPATH.FieldName = "FILEPATH";
			this.fldFILEPATH.HideSelection = true;
			this.fldFILEPATH.LeftText = false;
			this.fldFILEPATH.Location = new System.Drawing.Point(56, 16);
			this.fldFILEPATH.Multiline = false;
			this.fldFILEPATH.Name = "fldFILEPATH";
			this.fldFILEPATH.Placement = DalteRia.Placement.PlaceBottom;
			this.fldFILEPATH.RowsetName = "UDAIMPORTEXPORT";
			this.fldFILEPATH.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldFILEPATH.Size = new System.Drawing.Size(320, 23);
			this.fldFILEPATH.TabIndex = 1;
			this.fldFILEPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// butBrowse
			// 
			this.butBrowse.Location = new System.Drawing.Point(384, 16);
			this.butBrowse.Name = "butBrowse";
			this.butBrowse.Size = new System.Drawing.Size(32, 23);
			this.butBrowse.TabIndex = 2;
			this.butBrowse.Text = "...";
			this.butBrowse.Click += new System.EventHandler(this.butBrowse_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "UDA files|*.uda|All files|*.*";
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = "UDA files|*.uda|All files|*.*";
			// 
			// fldEMPTYUDA
			// 
			this.fldEMPTYUDA.AutoComplete = false;
			this.fldEMPTYUDA.AutoDropDown = false;
			this.fldEMPTYUDA.AutoHScroll = true;
			this.fldEMPTYUDA.AutoVScroll = false;
			this.fldEMPTYUDA.BackColor = System.Drawing.Color.Transparent;
			this.fldEMPTYUDA.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldEMPTYUDA.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldEMPTYUDA.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.fldEMPTYUDA.DropDownWidth = 320;
			this.fldEMPTYUDA.FieldName = "EMPTYUDA";
			this.fldEMPTYUDA.HideSelection = true;
			this.fldEMPTYUDA.LeftText = false;
			this.fldEMPTYUDA.Location = new System.Drawing.Point(56, 44);
			this.fldEMPTYUDA.Multiline = false;
			this.fldEMPTYUDA.Name = "fldEMPTYUDA";
			this.fldEMPTYUDA.Placement = DalteRia.Placement.PlaceBottom;
			this.fldEMPTYUDA.RowsetName = "UDAIMPORTEXPORT";
			this.fldEMPTYUDA.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldEMPTYUDA.Size = new System.Drawing.Size(320, 15);
			this.fldEMPTYUDA.TabIndex = 5;
			this.fldEMPTYUDA.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// frmUDAImportExport
			// 
			this.AcceptButton = this.butOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(432, 97);
			this.Controls.Add(this.fldEMPTYUDA);
			this.Controls.Add(this.fldFILEPATH);
			this.Controls.Add(this.butBrowse);
			this.Controls.Add(this.lblFILEPATH);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmUDAImportExport";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Import/Export UDA";
			this.ResumeLayout(false);
		}
		#endregion

	}
}
