/*
 * Shows a confirmation dialog for one message name and, on OK, clears that message from the
 * choice-list rows that reference it. The parameterized constructor stores the application and the
 * name and prepares the integrity checker for the base form. The OK handler loads the
 * DELCHOICELIST rowset tree, filtered on the application system and the message name. It then
 * blanks ANSCHOICE on each loaded line, writes the tree back and closes with an OK result.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using DalteRia;

namespace sollazo {
    /// <summary>
    /// Description résumée de frmIntegrityMessage.
    /// </summary>
    public class frmIntegrityMessage : frmIntegrity {
     
        /// <summary>
        /// Variables qui contiennent les parametres de fenetre & d'environnement
        /// </summary>
        private string m_strMessageName;
        /// <summary>
        /// Sets neither the application nor the message name; only the other constructor supplies
        /// what the OK handler needs.
        /// </summary>
        public frmIntegrityMessage() {
            InitializeComponent();
        }

        public frmIntegrityMessage(Application app, string strMessageName) {
            this.m_strMessageName = strMessageName;
            this.m_app = app;
                  
            m_checkIntegrity = new MessageIntegrity(app.DataConnection, strMessageName);
            m_arrLstBoxIntegrity = new ArrayList();
            InitializeComponent();
        }

        /// <summary>
        /// Blanks ANSCHOICE on every loaded line. Each value is written through the shared
        /// FieldDef, so each line is selected first to make it the current one. An empty rowset is
        /// left unchanged.
        /// </summary>
        private void NullifyChoiceListFromRowset(Rowset rs) {
            FieldDef fdChoiceList = rs.RowsetDef.FieldDefs["ANSCHOICE"];
            for(int i = 0 ; i < rs.LineCount ; i++) {
                rs.SelectLine(i, false, false);
                fdChoiceList.Value = "";
            }
        }

        private void OnbtnOKClick(object sender, System.EventArgs e) {
            // RowsetTree name  : DELCHOICELIST
            RowsetTreeDef rse = m_app.RowsetTreeDefs["DELCHOICELIST"];           
            if(rse == null) {
                throw new ApplicationException("SQL Command Integrity : RowsetTreeDef doesn't exist in repository !");   
            }
            // Starts null so the finally block skips Dispose when Create itself throws.
            RowsetTree rt = null;
            try {
                rt = rse.RowsetTrees.Create();
                rse.BuildSqlCommand(true);
                Rowset rsMessage = rt.RootRowset;
                RowsetTreeDefNode rdnMessage = rsMessage.Node;

                // The message name is upper-cased like ANSCHOICE, and its single quotes are doubled
                // so the name stays inside the SQL literal. A null name is matched as an empty one.
                string strSelectSqlWhere=string.Format(@"WHERE APPSYSTNAME=:APPSTR.APPSYSTNAME AND 
                                                       SD_UPPER(ANSCHOICE)='@{0}'", (m_strMessageName ?? string.Empty).ToUpperInvariant().Replace("'", "''"));    
                                
                rdnMessage.SetSelectSqlWhere(strSelectSqlWhere);
                

                // A non-zero return means the read failed, and nothing has been changed yet.
                if(rt.ReadFromDb() != 0) {
                    throw new ApplicationException("SQL Command Integrity  : Cannot read integrity !");   
                }

                this.NullifyChoiceListFromRowset(rsMessage);

                if(rt.UpdateToDb() != 0) {
                    throw new ApplicationException("SQL Command Integrity  : Cannot write integrity !");   
                }
            } finally {
                if(rt != null) {
                    rt.Dispose();
                }
            }        
            // Reached only when both the read and the write returned zero; on an exception the
            // form stays open.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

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
            // frmIntegrityMessage
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(482, 240);
            this.Name = "frmIntegrityField";
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
