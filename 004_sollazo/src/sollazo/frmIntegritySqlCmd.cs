/*
 * Confirms the removal of a SQL command's references and, on OK, strips them from the rows that
 * use it. The OK handler runs ReadIntegrity twice against the DELSQLCMDFROMGRP rowset tree. The
 * first pass loads rows whose SQLNAME matches the command and clears that name and the
 * join-related bits of QUSTATE. The second pass loads rows whose LISTSQLNAME matches and clears
 * that name and the choice-list bits. Each pass creates, reads, edits, writes and disposes its own
 * tree, and RemoveAttribute clears the bits in the text-stored state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DalteRia;

namespace sollazo {
    /// <summary>
    /// Description résumée de frmIntegritySqlCmd.
    /// </summary>
    public class frmIntegritySqlCmd : frmIntegrity {
        #region - Constructor -
        public frmIntegritySqlCmd() {
            InitializeComponent();
        }

        public frmIntegritySqlCmd(Application app) : base(app) {
            InitializeComponent();
        }
        #endregion
        #region - Indirectly called by methods -
        /// <summary>
        /// Clears one flag from the numeric state held as text, and only when that flag is set, so
        /// a second call changes nothing. Example: state 13 with flag 4 gives 13 &amp; 4 = 4, so 13
        /// - 4 = 9 is stored as "9". With flag 2, 13 &amp; 2 = 0 and the value stays 13. A null
        /// state is left null.
        /// </summary>
        private void RemoveAttribute(DalteRia.FieldDef fldAttribute, RCRowsetField.FieldStateE eFieldState) {
            if(fldAttribute.IsNull == false) {
                int dwState = Convert.ToInt32(fldAttribute.Value);
                if( (dwState & (int)eFieldState) != 0) {
                    dwState = dwState - (int)eFieldState;
                    fldAttribute.Value = dwState.ToString();
                }
            }
        }

        /// <summary>
        /// Used by the join pass: blanks SQLNAME and clears the four join-related state flags on
        /// each line. Each line is selected first because the writes go through shared FieldDefs.
        /// </summary>
        private void NullifyJoinFromRowset(Rowset rs) {
            FieldDef fdJoinName = rs.RowsetDef.FieldDefs["SQLNAME"];
            FieldDef fdState = rs.RowsetDef.FieldDefs["QUSTATE"];
            for(int i = 0 ; i < rs.LineCount ; i++) {
                rs.SelectLine(i, false, false);
                fdJoinName.Value = "";
                this.RemoveAttribute(fdState, RCRowsetField.FieldStateE.ExecJoin);
				this.RemoveAttribute(fdState, RCRowsetField.FieldStateE.JoinAtValidation);	// is join at validation
                this.RemoveAttribute(fdState, RCRowsetField.FieldStateE.ValidateJoin);
				this.RemoveAttribute(fdState, RCRowsetField.FieldStateE.DefaultValueBySQL);	// is default value by SQL
            }
        }

        /// <summary>
        /// This is the choice-list counterpart: it blanks LISTSQLNAME and clears both SQL
        /// choice-list flags on each line.
        /// </summary>
        private void NullifyChoiceListFromRowset(Rowset rs) {
            FieldDef fdChoiceList = rs.RowsetDef.FieldDefs["LISTSQLNAME"];
            FieldDef fdState = rs.RowsetDef.FieldDefs["QUSTATE"];
            for(int i = 0 ; i < rs.LineCount ; i++) {
                rs.SelectLine(i, false, false);
                fdChoiceList.Value = "";
                this.RemoveAttribute(fdState, RCRowsetField.FieldStateE.SQLChoiceListMany);
                this.RemoveAttribute(fdState, RCRowsetField.FieldStateE.SQLChoiceListOnce);
            }
        }

        private void ReadIntegrity(bool bJoinIntegrity) {
            // RowsetTree name  : DELSQLCMDFROMGRP
            RowsetTreeDef rse = m_app.RowsetTreeDefs["DELSQLCMDFROMGRP"];           
            if(rse == null) {
                throw new ApplicationException("SQL Command Integrity : RowsetTreeDef doesn't exist in repository !");   
            }
            RowsetTree rt = null;
            try {
                rt = rse.RowsetTrees.Create();
                rse.BuildSqlCommand(true);
                Rowset rsSqlCmdFromGroup = rt.RootRowset;
                RowsetTreeDefNode rdnSqlCmdFromGroup = rsSqlCmdFromGroup.Node;

                // The filter column must be the one the chosen Nullify method blanks: SQLNAME for
                // the join pass and LISTSQLNAME for the choice-list pass.
                string strSelectSqlWhere=(bJoinIntegrity ? @"WHERE APPSYSTNAME=:APPSTRSQL.APPSYSTNAME AND 
                                                            SQLNAME=:APPSTRSQL.STRNAME" :
                                                            @"WHERE APPSYSTNAME=:APPSTRSQL.APPSYSTNAME AND 
                                                            LISTSQLNAME=:APPSTRSQL.STRNAME");         
                

                rdnSqlCmdFromGroup.SetSelectSqlWhere(strSelectSqlWhere);
                
                if(rt.ReadFromDb() != 0) {
                    throw new ApplicationException("SQL Command Integrity  : Cannot read integrity !");   
                }

                if(bJoinIntegrity) {
                    this.NullifyJoinFromRowset(rsSqlCmdFromGroup);
                } else {
                    this.NullifyChoiceListFromRowset(rsSqlCmdFromGroup);
                }

                if(rt.UpdateToDb() != 0) {
                    throw new ApplicationException("SQL Command Integrity  : Cannot write integrity !");   
                }
            } finally {
                if(rt != null) {
                    rt.Dispose();
                }
            }        
        }

        #endregion

        #region - Controls event handler method called by the framework -
        /// <summary>
        /// The two passes run in order with separate trees and separate UpdateToDb calls. If the
        /// choice-list pass throws, the join changes are already written and the form stays open.
        /// </summary>
        private void OnbtnOKClick(object sender, System.EventArgs e) {        
            this.ReadIntegrity(true);            
            this.ReadIntegrity(false);
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        #endregion

        private void InitializeComponent() {
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // butCancel
            // 
            this.butCancel.Name = "butCancel";
            // 
            // pnlTop
            // 
            this.pnlTop.Name = "pnlTop";
            // 
            // lblIntegMessage
            // 
            this.lblIntegMessage.Name = "lblIntegMessage";
            // 
            // pnlMain
            // 
            this.pnlMain.Name = "pnlMain";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Name = "pnlBottom";
            // 
            // btnOK
            // 
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.OnbtnOKClick);
            // 
            // frmIntegritySqlCmd
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(482, 240);
            this.Name = "frmIntegritySqlCmd";
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
