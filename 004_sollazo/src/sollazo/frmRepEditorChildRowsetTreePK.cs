/*
 * Shows a dialog for the key fields of a new rowset-tree record and, through the static
 * QuickRowsetTreeCreator, saves that record as a tree with one node. The creator fills an
 * RCListviewRowsetTree line with system, section path, module and name and passes it to the form.
 * After OK it copies those values into a RepRowsetTree, writes to the database, then commits or
 * rolls back. While the dialog is open, the form keeps CARDNAME as the upper-cased copy of
 * CARDNAMECASE and shows CARDNAME errors on CARDNAMECASE, the field the user edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DalteRia;
using sollazo.Internal;

namespace sollazo
{
    /// <summary>
    /// Summary description for frmRepEditorChildRowsetTreePK.
    /// </summary>
    public class frmRepEditorChildRowsetTreePK : frmRepEditorChildPK
    {
        private DalteRiaStat staSECTFULLPATH;
        private DalteRiaField fldSECTFULLPATH;
        private DalteRiaField fldAPPSYSTNAME;
        private DalteRiaStat staAPPSYSTNAME;
        private DalteRiaField fldMODNAME;
        private DalteRiaStat staMODNAME;
        private DalteRiaField fldROWSETTREENAMECASE;
        private DalteRiaStat staROWSETTREENAMECASE;
        private DalteRiaField fldROWSETNAME;
        private DalteRiaStat staROWSETNAME;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmRepEditorChildRowsetTreePK() 
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Used by QuickRowsetTreeCreator. strRowsetList becomes the choice list of the GRPNAME
        /// combo. It can only be assigned after InitializeComponent, because fldROWSETNAME is null
        /// until then.
        /// </summary>
        public frmRepEditorChildRowsetTreePK(Rowset rs, string strRowsetList):base(rs, "TITLE_NEW_CARD")
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            fldROWSETNAME.FieldDef.ChoiceList.List = strRowsetList;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.staSECTFULLPATH = new DalteRiaStat();
            this.fldSECTFULLPATH = new DalteRiaField();
            this.fldAPPSYSTNAME = new DalteRiaField();
            this.staAPPSYSTNAME = new DalteRiaStat();
            this.fldMODNAME = new DalteRiaField();
            this.staMODNAME = new DalteRiaStat();
            this.fldROWSETTREENAMECASE = new DalteRiaField();
            this.staROWSETTREENAMECASE = new DalteRiaStat();
            this.fldROWSETNAME = new DalteRiaField();
            this.staROWSETNAME = new DalteRiaStat();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fldErrProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 172);
            this.panel1.Size = new System.Drawing.Size(620, 38);
            this.panel1.TabIndex = 10;
            // 
            // butOk
            // 
            this.butOk.Location = new System.Drawing.Point(446, 7);
            this.butOk.TabIndex = 0;
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(533, 7);
            this.butCancel.TabIndex = 1;
            // 
            // staSECTFULLPATH
            // 
            this.staSECTFULLPATH.AtomType = AtomType.UNDEFINED;
            this.staSECTFULLPATH.ControlType = CtlType.StaticText;
            this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.staSECTFULLPATH.Location = new System.Drawing.Point(8, 45);
            this.staSECTFULLPATH.Name = "staSECTFULLPATH";
            this.staSECTFULLPATH.Prefix = false;
            this.staSECTFULLPATH.RowsetName = "LISTVIEWCOL";
            this.staSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
            this.staSECTFULLPATH.TabIndex = 2;
            this.staSECTFULLPATH.TabStop = false;
            this.staSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSECTFULLPATH
            // 
            this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
            this.fldSECTFULLPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldSECTFULLPATH.DropDownWidth = 500;
            this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.fldSECTFULLPATH.Location = new System.Drawing.Point(104, 42);
            this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
            this.fldSECTFULLPATH.RowsetName = "LISTVIEWCARD";
            this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
            this.fldSECTFULLPATH.TabIndex = 3;
            this.fldSECTFULLPATH.TabStop = false;
            // 
            // fldAPPSYSTNAME
            // 
            this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPSYSTNAME.DropDownWidth = 200;
            this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(104, 13);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.RowsetName = "LISTVIEWCARD";
            this.fldAPPSYSTNAME.Size = new System.Drawing.Size(200, 22);
            this.fldAPPSYSTNAME.TabIndex = 1;
            this.fldAPPSYSTNAME.TabStop = false;
            // 
            // staAPPSYSTNAME
            // 
            this.staAPPSYSTNAME.AtomType = AtomType.UNDEFINED;
            this.staAPPSYSTNAME.ControlType = CtlType.StaticText;
            this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.staAPPSYSTNAME.Location = new System.Drawing.Point(8, 16);
            this.staAPPSYSTNAME.Name = "staAPPSYSTNAME";
            this.staAPPSYSTNAME.Prefix = false;
            this.staAPPSYSTNAME.RowsetName = "LISTVIEWCOL";
            this.staAPPSYSTNAME.Size = new System.Drawing.Size(96, 16);
            this.staAPPSYSTNAME.TabIndex = 0;
            this.staAPPSYSTNAME.TabStop = false;
            this.staAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldMODNAME
            // 
            this.fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldMODNAME.DropDownWidth = 200;
            this.fldMODNAME.FieldName = "MODNAME";
            this.fldMODNAME.Location = new System.Drawing.Point(104, 71);
            this.fldMODNAME.Name = "fldMODNAME";
            this.fldMODNAME.RowsetName = "LISTVIEWCARD";
            this.fldMODNAME.Size = new System.Drawing.Size(200, 22);
            this.fldMODNAME.TabIndex = 5;
            this.fldMODNAME.TabStop = false;
            // 
            // staMODNAME
            // 
            this.staMODNAME.AtomType = AtomType.UNDEFINED;
            this.staMODNAME.ControlType = CtlType.StaticText;
            this.staMODNAME.FieldName = "MODNAME";
            this.staMODNAME.Location = new System.Drawing.Point(8, 74);
            this.staMODNAME.Name = "staMODNAME";
            this.staMODNAME.Prefix = false;
            this.staMODNAME.RowsetName = "LISTVIEWCARD";
            this.staMODNAME.Size = new System.Drawing.Size(96, 16);
            this.staMODNAME.TabIndex = 4;
            this.staMODNAME.TabStop = false;
            this.staMODNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldROWSETTREENAMECASE
            // 
            this.fldROWSETTREENAMECASE.BackColor = System.Drawing.SystemColors.Window;
            this.fldROWSETTREENAMECASE.DropDownWidth = 200;
            this.fldROWSETTREENAMECASE.FieldName = "CARDNAMECASE";
            this.fldROWSETTREENAMECASE.Location = new System.Drawing.Point(104, 100);
            this.fldROWSETTREENAMECASE.Name = "fldROWSETTREENAMECASE";
            this.fldROWSETTREENAMECASE.RowsetName = "LISTVIEWCARD";
            this.fldROWSETTREENAMECASE.Size = new System.Drawing.Size(200, 22);
            this.fldROWSETTREENAMECASE.TabIndex = 7;
            // 
            // staROWSETTREENAMECASE
            // 
            this.staROWSETTREENAMECASE.AtomType = AtomType.UNDEFINED;
            this.staROWSETTREENAMECASE.ControlType = CtlType.StaticText;
            this.staROWSETTREENAMECASE.FieldName = "CARDNAMECASE";
            this.staROWSETTREENAMECASE.Location = new System.Drawing.Point(8, 103);
            this.staROWSETTREENAMECASE.Name = "staROWSETTREENAMECASE";
            this.staROWSETTREENAMECASE.Prefix = false;
            this.staROWSETTREENAMECASE.RowsetName = "LISTVIEWCARD";
            this.staROWSETTREENAMECASE.Size = new System.Drawing.Size(96, 16);
            this.staROWSETTREENAMECASE.TabIndex = 6;
            this.staROWSETTREENAMECASE.TabStop = false;
            this.staROWSETTREENAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldROWSETNAME
            // 
            this.fldROWSETNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldROWSETNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldROWSETNAME.ControlType = CtlType.IndependentComboBox;
            this.fldROWSETNAME.DropDownWidth = 200;
            this.fldROWSETNAME.FieldName = "GRPNAME";
            this.fldROWSETNAME.Location = new System.Drawing.Point(104, 129);
            this.fldROWSETNAME.Name = "fldROWSETNAME";
            this.fldROWSETNAME.RowsetName = "LISTVIEWCARD";
            this.fldROWSETNAME.Size = new System.Drawing.Size(200, 22);
            this.fldROWSETNAME.TabIndex = 9;
            // 
            // staROWSETNAME
            // 
            this.staROWSETNAME.AtomType = AtomType.UNDEFINED;
            this.staROWSETNAME.ControlType = CtlType.StaticText;
            this.staROWSETNAME.FieldName = "GRPNAME";
            this.staROWSETNAME.Location = new System.Drawing.Point(8, 132);
            this.staROWSETNAME.Name = "staROWSETNAME";
            this.staROWSETNAME.Prefix = false;
            this.staROWSETNAME.RowsetName = "LISTVIEWGROUP";
            this.staROWSETNAME.Size = new System.Drawing.Size(96, 16);
            this.staROWSETNAME.TabIndex = 8;
            this.staROWSETNAME.TabStop = false;
            this.staROWSETNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // frmRepEditorChildRowsetTreePK
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(620, 210);
            this.Controls.Add(this.staROWSETNAME);
            this.Controls.Add(this.fldROWSETNAME);
            this.Controls.Add(this.staROWSETTREENAMECASE);
            this.Controls.Add(this.fldROWSETTREENAMECASE);
            this.Controls.Add(this.staMODNAME);
            this.Controls.Add(this.fldMODNAME);
            this.Controls.Add(this.staSECTFULLPATH);
            this.Controls.Add(this.fldSECTFULLPATH);
            this.Controls.Add(this.fldAPPSYSTNAME);
            this.Controls.Add(this.staAPPSYSTNAME);
            this.Name = "frmRepEditorChildRowsetTreePK";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.frmRepEditorChildRowsetTreePK_Load);
            this.Controls.SetChildIndex(this.staAPPSYSTNAME, 0);
            this.Controls.SetChildIndex(this.fldAPPSYSTNAME, 0);
            this.Controls.SetChildIndex(this.fldSECTFULLPATH, 0);
            this.Controls.SetChildIndex(this.staSECTFULLPATH, 0);
            this.Controls.SetChildIndex(this.fldMODNAME, 0);
            this.Controls.SetChildIndex(this.staMODNAME, 0);
            this.Controls.SetChildIndex(this.fldROWSETTREENAMECASE, 0);
            this.Controls.SetChildIndex(this.staROWSETTREENAMECASE, 0);
            this.Controls.SetChildIndex(this.fldROWSETNAME, 0);
            this.Controls.SetChildIndex(this.staROWSETNAME, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fldErrProvider)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        protected override void OnFieldChanged(object sender, FieldGenEventArgs e)
        {
            // Only a completed change to CARDNAMECASE is mirrored: typing "Orders" stores "ORDERS"
            // in CARDNAME. The null check skips this while the control is not yet created. Every
            // event still reaches the base afterwards.
            if (fldROWSETTREENAMECASE != null && e.FldEvent == FldEvent.On_Field_Changed && e.FieldDef == fldROWSETTREENAMECASE.FieldDef)
                // Segue la voce digitata da utente
                m_rs.RowsetDef.FieldDefs["CARDNAME"].Value = e.FieldDef.Value.ToUpper();

            base.OnFieldChanged (sender, e);
        }

        protected override void OnFieldValidChr(object sender, FieldGenEventArgs e)
        {
            // CARDNAMECASE is validated by InnerFieldValid instead of the base rules, and every
            // other field keeps the base handling.
            if (fldROWSETTREENAMECASE != null && e.FieldDef == fldROWSETTREENAMECASE.FieldDef)
                InnerFieldValid(e);
            else
                base.OnFieldValidChr (sender, e);
        }

        protected override void AddFieldError(FieldDef fldDef, string strMessage)
        {
            FieldDef _fldDef = null;
            // No control on this form is bound to CARDNAME, so its errors are attached to
            // CARDNAMECASE, where the user can see and correct them. Errors on other fields pass
            // through unchanged.
            if (fldDef == m_rs.RowsetDef.FieldDefs["CARDNAME"])
                // Verrà mostrato all'utente l'errore collegato a CARDNAMECASE
                _fldDef = m_rs.RowsetDef.FieldDefs["CARDNAMECASE"];
            else
                _fldDef = fldDef;
            base.AddFieldError(_fldDef, strMessage);
        }

        private void frmRepEditorChildRowsetTreePK_Load(object sender, System.EventArgs e)
        {
            // When no group is set and the choice list has entries, the first entry is preselected
            // so the drop-down list starts with a value. With an empty list the value stays null.
            if (fldROWSETNAME.FieldDef.IsNull && fldROWSETNAME.FieldDef.ChoiceList.Count != 0)
                fldROWSETNAME.FieldDef.Value = fldROWSETNAME.FieldDef.ChoiceList.GetValue(0);
        }

        //LANCIA UNA FORM PER CREARE UN NUOVO LOAYOUT SU UN GRUPPO DI SCHEDE
        public static bool QuickRowsetTreeCreator(DalteRia.Application app,
            string strAppSystName, string strSectFullPath, string strModuleName, string strRowsetName)
        {
            // Stays false unless the save and the module date update both return 0. It decides
            // between commit and rollback below and is also the return value.
            bool bOutcome = false;

            using (RepListviewRowsetTree rsRowsetTree = BaseRepListviewRowsetTree.Create(app))
            using (RCListviewRowsetTree rs =  rsRowsetTree.rsListviewRowsetTree)
            {
                // Creates the single line the form edits. CARDNAME is filled with the upper-cased
                // name, matching what OnFieldChanged derives from CARDNAMECASE.
                rs.AddBlankLine();
                // Upper-cased name, used to look the group up in the choice list.
                string strCARDNAME = strRowsetName.ToUpper();
                rs.fldAPPSYSTNAME.Value = strAppSystName;
                rs.fldSECTFULLPATH.Value = strSectFullPath;
                rs.fldMODNAME.Value = strModuleName;
                rs.fldCARDNAMECASE.Value = strRowsetName;
                rs.fldCARDNAME.Value = strRowsetName.ToUpper();

                using (RepRowsetTree rs1 = BaseRepRowsetTree.Create(app)) 
                {
                    // Prepares the tree rowset with one blank tree line and one blank definition
                    // node, which receive the dialog's values after OK.
                    rs1.RowsetTreeDef.BuildSqlCommand(true);
                    rs1.rsRowsetTree.AddBlankLine();
                    rs1.rsRowsetTreeDefNode.AddBlankLine();

                    //INIZIO SELECT PER COLLEZIONARE LA LISTA DEI NOMI DEI ROWSET (GRUPPI)
                    string strGroupList = RepRowset.BuildRowsetNameChoiceLst(app, strAppSystName, strSectFullPath, strModuleName);
                    //FINE SELECT
                    rs1.rsRowsetTreeDefNode.fldGRPNAME.FieldDef.ChoiceList.List = strGroupList;

                    //SE IL GRUPPO E' GIA' PRESENTE NELLA LISTA VIENE SELEZIONATO
                    //E DISABILITATO PER NON POTERLO MODIFICARE

                    using (frmRepEditorChildRowsetTreePK frm = new frmRepEditorChildRowsetTreePK(rs, strGroupList))
                    {
                        // Saves whether GRPNAME could be chosen, so the lock applied below is
                        // undone after the dialog whether or not the user confirms.
                        bool bSectFullPathSelectable = rs.fldGRPNAME.FieldDef.IsSelectable;
                        // FindValue returns -1 when no group has the upper-cased name, and then
                        // the choice stays free. If the group exists, it is preselected and
                        // locked.
                        if (rs.fldGRPNAME.FieldDef.ChoiceList.FindValue(strCARDNAME) != -1)
                        {
                            rs.fldGRPNAME.Value = strCARDNAME;
                            rs.fldGRPNAME.FieldDef.IsSelectable = false;
                        }

                        // On Cancel nothing is written and bOutcome stays false.
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            rs1.rsRowsetTree.fldAPPSYSTNAME.Value = strAppSystName;
                            rs1.rsRowsetTree.fldSECTFULLPATH.Value = strSectFullPath;
                            rs1.rsRowsetTree.fldMODNAME.Value = strModuleName;
                            rs1.rsRowsetTree.fldCARDNAME.Value = rs.fldCARDNAME.Value;
                            rs1.rsRowsetTree.fldCARDNAMECASE.Value = rs.fldCARDNAMECASE.Value;
                            rs1.rsRowsetTreeDefNode.fldGRPNAME.Value = rs.fldGRPNAME.Value;

                            rs1.rsRowsetTreeDefNode.fldFATHERCARDGRPID.ValueAsInt = 0;
                            rs1.rsRowsetTreeDefNode.fldCARDGRPID.ValueAsInt = 10;

                            try
                            {
                                // Both calls report success with 0. Because of the short-circuit,
                                // the module date update runs only after a successful save, and
                                // any other result shows the translated error message.
                                if (rs1.UpdateToDb() == 0 && SCStudioHelper.ModChgLastModifDateF(strAppSystName, strSectFullPath, strModuleName) == 0)
                                    bOutcome = true;
                                else
                                    MessageBox.Show(HierarchyTranslator.ReplaceTagByDescription(
                                        app.GetAtomText("errUnableToSaveCardFromGroup", AtomType.ErrorMessage), frmMain.UseOldHierarchy));
                            }
                            finally
                            {
                                // Runs even if UpdateToDb throws. bOutcome is then still false, so
                                // the transaction is rolled back before the exception propagates.
                                if (bOutcome)
                                    app.DataConnection.Commit();
                                else
                                    app.DataConnection.Rollback();
                            }
                        }
                        //RIPRISTINA VISIBILITA' CAMPO
                        rs.fldGRPNAME.FieldDef.IsSelectable = bSectFullPathSelectable;
                    }
                }
            }
            // True only when the dialog was confirmed and the data was saved and committed.
            return bOutcome;
        }
    }
}
