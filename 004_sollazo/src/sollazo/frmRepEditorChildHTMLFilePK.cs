/*
 * A dialog form for editing one HTML file entry, with fields bound to the LISTVIEWHTMLFILE rowset
 * for the application system, section path, module and HTML file name. The Rowset constructor
 * builds a base directory from the HTML source directory plus the system and module names, and
 * creates it if it is missing. The "..." button opens a file dialog rooted there and accepts only
 * files under that directory. The chosen file is stored relative to the base directory. Every
 * change to the file name updates an uppercase copy and enables OK only when a name is present.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using DalteRia;

namespace sollazo
{
    public class frmRepEditorChildHTMLFilePK : frmRepEditorChildPK
    {
        /// <summary>定義フィールド</summary>
        private DalteRia.DalteRiaField fldAppSystName;
        private DalteRia.DalteRiaStat staAppSystName;
        private DalteRia.DalteRiaField fldSectFullPath;
        private DalteRia.DalteRiaStat staSectFullPath;
        private DalteRia.DalteRiaField fldModName;
        private DalteRia.DalteRiaStat staModName;
        private DalteRia.DalteRiaField fldHTMLFileName;
        private DalteRia.DalteRiaStat staHTMLFileName;
        private Button butSelectFile;
        /// <summary>必要なデザイナ変数。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>HTML基準ディレクトリ文字列</summary>
        private string m_strBaseDir;
        /// <summary>HTMLファイル選択ダイアログ</summary>
        private OpenFileDialog m_fileDialog;

        /// <summary>
        /// This constructor does not set m_strBaseDir, and the file button handlers read it.
        /// </summary>
        public frmRepEditorChildHTMLFilePK() : base()
		{
			// この呼び出しは、Windows フォーム デザイナで必要です。
			InitializeComponent();
            m_fileDialog = new OpenFileDialog();
		}
		
		/// <summary>
        /// Initializes a new instance of the <see cref="sollazo.frmRepEditorChildHTMLFilePK" /> class.
		/// </summary>
        public frmRepEditorChildHTMLFilePK(Rowset rs) : base(rs, "TITLE_NEW_HTMLFILE")
        {
			// この呼び出しは、Windows フォーム デザイナで必要です。
			InitializeComponent();
            // After this, m_strBaseDir is the HTML source directory followed by the system name, a
            // separator, the module name and a separator; for example, values APP and MOD give
            // ...APP\MOD\ on Windows.
            m_fileDialog = new OpenFileDialog();

            //HTML基準ディレクトリ
            m_strBaseDir = String.Concat(new object[]{m_app.Tool.GetDir(DirType.dtHTMLSRC), fldAppSystName.FieldDef.Value, Path.DirectorySeparatorChar, fldModName.FieldDef.Value, Path.DirectorySeparatorChar});
            
            //HTML基準ディレクトリを自動的に作成する場合
            if( !System.IO.Directory.Exists(m_strBaseDir) )
            {
                // Any failure to create the directory is ignored, so construction still completes.
                try
                {
                    System.IO.Directory.CreateDirectory( m_strBaseDir );
                }
                catch {}
            }

        }

        /// <summary>使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                //FileDialog
                if (m_fileDialog != null)
                {
                    // The dialog is created in code rather than added to components, so it must be
                    // disposed here separately.
                    m_fileDialog.Dispose();
                    m_fileDialog = null;
                }

                //部分
                if(components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.staModName = new DalteRia.DalteRiaStat();
            this.staSectFullPath = new DalteRia.DalteRiaStat();
            this.fldModName = new DalteRia.DalteRiaField();
            this.fldSectFullPath = new DalteRia.DalteRiaField();
            this.fldAppSystName = new DalteRia.DalteRiaField();
            this.staAppSystName = new DalteRia.DalteRiaStat();
            this.staHTMLFileName = new DalteRia.DalteRiaStat();
            this.fldHTMLFileName = new DalteRia.DalteRiaField();
            this.butSelectFile = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fldErrProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 137);
            this.panel1.Size = new System.Drawing.Size(613, 38);
            // 
            // butOk
            // 
            this.butOk.Location = new System.Drawing.Point(439, 7);
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(526, 7);
            // 
            // staModName
            // 
            this.staModName.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staModName.ControlType = DalteRia.CtlType.StaticText;
            this.staModName.FieldName = "MODNAME";
            this.staModName.Location = new System.Drawing.Point(8, 74);
            this.staModName.Name = "staModName";
            this.staModName.Prefix = false;
            this.staModName.RowsetName = "LISTVIEWHTMLFILE";
            this.staModName.Size = new System.Drawing.Size(88, 16);
            this.staModName.TabIndex = 26;
            this.staModName.TabStop = false;
            this.staModName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staSectFullPath
            // 
            this.staSectFullPath.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staSectFullPath.ControlType = DalteRia.CtlType.StaticText;
            this.staSectFullPath.FieldName = "SECTFULLPATH";
            this.staSectFullPath.Location = new System.Drawing.Point(8, 45);
            this.staSectFullPath.Name = "staSectFullPath";
            this.staSectFullPath.Prefix = false;
            this.staSectFullPath.RowsetName = "LISTVIEWHTMLFILE";
            this.staSectFullPath.Size = new System.Drawing.Size(88, 16);
            this.staSectFullPath.TabIndex = 25;
            this.staSectFullPath.TabStop = false;
            this.staSectFullPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldModName
            // 
            this.fldModName.BackColor = System.Drawing.SystemColors.Window;
            this.fldModName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldModName.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.fldModName.ControlType = DalteRia.CtlType.NoControl;
            this.fldModName.DropDownWidth = 200;
            this.fldModName.FieldName = "MODNAME";
            this.fldModName.Location = new System.Drawing.Point(104, 71);
            this.fldModName.Name = "fldModName";
            this.fldModName.Placement = DalteRia.Placement.OnLeft;
            this.fldModName.RowsetName = "LISTVIEWHTMLFILE";
            this.fldModName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldModName.Size = new System.Drawing.Size(200, 22);
            this.fldModName.TabIndex = 0;
            this.fldModName.TabStop = false;
            this.fldModName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSectFullPath
            // 
            this.fldSectFullPath.BackColor = System.Drawing.SystemColors.Window;
            this.fldSectFullPath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldSectFullPath.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldSectFullPath.ControlType = DalteRia.CtlType.NoControl;
            this.fldSectFullPath.DropDownWidth = 500;
            this.fldSectFullPath.FieldName = "SECTFULLPATH";
            this.fldSectFullPath.Location = new System.Drawing.Point(104, 42);
            this.fldSectFullPath.Name = "fldSectFullPath";
            this.fldSectFullPath.Placement = DalteRia.Placement.OnLeft;
            this.fldSectFullPath.RowsetName = "LISTVIEWHTMLFILE";
            this.fldSectFullPath.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldSectFullPath.Size = new System.Drawing.Size(500, 22);
            this.fldSectFullPath.TabIndex = 0;
            this.fldSectFullPath.TabStop = false;
            this.fldSectFullPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldAppSystName
            // 
            this.fldAppSystName.BackColor = System.Drawing.SystemColors.Window;
            this.fldAppSystName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldAppSystName.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.fldAppSystName.ControlType = DalteRia.CtlType.NoControl;
            this.fldAppSystName.DropDownWidth = 200;
            this.fldAppSystName.FieldName = "APPSYSTNAME";
            this.fldAppSystName.Location = new System.Drawing.Point(104, 13);
            this.fldAppSystName.Name = "fldAppSystName";
            this.fldAppSystName.Placement = DalteRia.Placement.OnLeft;
            this.fldAppSystName.RowsetName = "LISTVIEWHTMLFILE";
            this.fldAppSystName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldAppSystName.Size = new System.Drawing.Size(200, 22);
            this.fldAppSystName.TabIndex = 0;
            this.fldAppSystName.TabStop = false;
            this.fldAppSystName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staAppSystName
            // 
            this.staAppSystName.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staAppSystName.ControlType = DalteRia.CtlType.StaticText;
            this.staAppSystName.FieldName = "APPSYSTNAME";
            this.staAppSystName.Location = new System.Drawing.Point(8, 16);
            this.staAppSystName.Name = "staAppSystName";
            this.staAppSystName.Prefix = false;
            this.staAppSystName.RowsetName = "LISTVIEWHTMLFILE";
            this.staAppSystName.Size = new System.Drawing.Size(88, 16);
            this.staAppSystName.TabIndex = 18;
            this.staAppSystName.TabStop = false;
            this.staAppSystName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staHTMLFileName
            // 
            this.staHTMLFileName.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staHTMLFileName.ControlType = DalteRia.CtlType.StaticText;
            this.staHTMLFileName.FieldName = "HTMLFILENAME";
            this.staHTMLFileName.Location = new System.Drawing.Point(8, 103);
            this.staHTMLFileName.Name = "staHTMLFileName";
            this.staHTMLFileName.Prefix = false;
            this.staHTMLFileName.RowsetName = "LISTVIEWHTMLFILE";
            this.staHTMLFileName.Size = new System.Drawing.Size(88, 16);
            this.staHTMLFileName.TabIndex = 27;
            this.staHTMLFileName.TabStop = false;
            this.staHTMLFileName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldHTMLFileName
            // 
            this.fldHTMLFileName.BackColor = System.Drawing.SystemColors.Window;
            this.fldHTMLFileName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldHTMLFileName.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.fldHTMLFileName.ControlType = DalteRia.CtlType.NoControl;
            this.fldHTMLFileName.DropDownWidth = 360;
            this.fldHTMLFileName.FieldName = "HTMLFILENAME";
            this.fldHTMLFileName.Location = new System.Drawing.Point(104, 100);
            this.fldHTMLFileName.Name = "fldHTMLFileName";
            this.fldHTMLFileName.Placement = DalteRia.Placement.OnLeft;
            this.fldHTMLFileName.RowsetName = "LISTVIEWHTMLFILE";
            this.fldHTMLFileName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldHTMLFileName.Size = new System.Drawing.Size(370, 22);
            this.fldHTMLFileName.TabIndex = 1;
            this.fldHTMLFileName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // butSelectFile
            // 
            this.butSelectFile.Location = new System.Drawing.Point(480, 100);
            this.butSelectFile.Name = "butSelectFile";
            this.butSelectFile.Size = new System.Drawing.Size(32, 22);
            this.butSelectFile.TabIndex = 2;
            this.butSelectFile.Text = "...";
            this.butSelectFile.Click += new System.EventHandler(this.butSelectFile_Click);
            // 
            // frmRepEditorChildHTMLFilePK
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(613, 175);
            this.Controls.Add(this.fldHTMLFileName);
            this.Controls.Add(this.staHTMLFileName);
            this.Controls.Add(this.staModName);
            this.Controls.Add(this.staSectFullPath);
            this.Controls.Add(this.fldModName);
            this.Controls.Add(this.fldSectFullPath);
            this.Controls.Add(this.fldAppSystName);
            this.Controls.Add(this.staAppSystName);
            this.Controls.Add(this.butSelectFile);
            this.Name = "frmRepEditorChildHTMLFilePK";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Controls.SetChildIndex(this.butSelectFile, 0);
            this.Controls.SetChildIndex(this.staAppSystName, 0);
            this.Controls.SetChildIndex(this.fldAppSystName, 0);
            this.Controls.SetChildIndex(this.fldSectFullPath, 0);
            this.Controls.SetChildIndex(this.fldModName, 0);
            this.Controls.SetChildIndex(this.staSectFullPath, 0);
            this.Controls.SetChildIndex(this.staModName, 0);
            this.Controls.SetChildIndex(this.staHTMLFileName, 0);
            this.Controls.SetChildIndex(this.fldHTMLFileName, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fldErrProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        //フィールド変更
        protected override void OnFieldChanged(object sender, FieldGenEventArgs e)
        {            
            //HTMLファイル名
            if ( fldHTMLFileName != null && e.FieldDef == fldHTMLFileName.FieldDef)
            {
                //「OK」ボタン用制御：HTMLファイル名入力
                butOk.Enabled = !e.FieldDef.IsNull;

                //HTML大文字
                FieldDef fldHTMLFileNameUC = m_app.FieldDef(fldHTMLFileName.RowsetName,"HTMLFILENAMEUC");
                // Keeps the HTMLFILENAMEUC field of the same rowset in step with the typed name;
                // for example, "Sub\index.html" becomes "SUB\INDEX.HTML".
                fldHTMLFileNameUC.Value = e.FieldDef.Value.ToUpper();

            }
            // The base handler runs for every field, including the file name.
            base.OnFieldChanged(sender, e);
        }
        //フィールド入力
        protected override void OnFieldValidChr(object sender, DalteRia.FieldGenEventArgs e)
        {
            //HTMLファイル名
            if ( fldHTMLFileName != null && e.FieldDef == fldHTMLFileName.FieldDef)
            {
                // Returning here skips the base character check for the file name field.
                InnerFieldValid(e);
                return;
            }

            base.OnFieldValidChr(sender, e);
        }


        //HTMLファイル選択
        private void butSelectFile_Click(object sender, System.EventArgs e)
        {
            string strDir;
            string strFile;

            if( fldHTMLFileName.FieldDef.IsNull )
            {
                strFile = "";
                strDir = m_strBaseDir;
            }
            else
            {
                // A stored relative name such as "sub\a.html" is resolved against the base
                // directory, so the dialog opens in base\sub with that file preselected.
                strFile = System.IO.Path.Combine(m_strBaseDir, fldHTMLFileName.FieldDef.Value );
                strFile = System.IO.Path.GetFullPath( strFile );

                strDir = System.IO.Path.GetDirectoryName( strFile );
            }
            m_fileDialog.FileName = strFile;
            m_fileDialog.InitialDirectory = strDir;
            m_fileDialog.Filter = "HTML files (*.htm;*.html)|*.htm;*.html|All files (*.*)|*.*";
            m_fileDialog.FilterIndex = 1;
            m_fileDialog.Multiselect = false;
            m_fileDialog.RestoreDirectory = true;

            // Removing the handler before adding it keeps one subscription, however many times the
            // button is clicked.
            m_fileDialog.FileOk -= new System.ComponentModel.CancelEventHandler(this.fileDialog_FileOk);
            m_fileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.fileDialog_FileOk);

            if( m_fileDialog.ShowDialog(this) == DialogResult.OK )
            {
                // fileDialog_FileOk has already confirmed that the name starts with the base
                // directory. Cutting that prefix leaves the relative path; for example,
                // base\sub\a.html becomes "sub\a.html".
                fldHTMLFileName.FieldDef.Value = m_fileDialog.FileName.Substring(m_strBaseDir.Length);
            }
            
        }

        //ファイルOKボタンイベント処理
        private void fileDialog_FileOk(object sender, CancelEventArgs e) 
        {
            string strFile = m_fileDialog.FileName;
            int nLength = strFile.Length;

            // The length test rejects names shorter than the base directory. The prefix is then
            // compared case-insensitively, so a differently cased drive or folder still matches.
            if( nLength < m_strBaseDir.Length || String.Compare(strFile, 0, m_strBaseDir, 0, m_strBaseDir.Length, true ) != 0 )
            {
                MessageBox.Show(m_app.GetAtomText("ErrorInHtmlFilePosition", AtomType.Message) + "'" + m_strBaseDir + "'");
                // Cancelling keeps the dialog open so the user can pick another file.
                e.Cancel = true;
            }
        }

        //入力可能文字列
        protected override bool ValidFieldChar(FieldDef fldDef, char cr)
        {            
            // Typed characters are limited to ASCII letters, digits and the listed symbols. No
            // path separator is allowed, so a subfolder can only enter the name through the file
            // dialog.
            return( base.ValidFieldChar(fldDef, cr, "._!~@#$%&='0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz" ) );
        }

    }
}
