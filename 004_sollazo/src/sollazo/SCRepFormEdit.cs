/*
 * Embeds a user-defined-attribute editor in a form edit control and opens it as a dialog. OnLoad
 * builds the attribute form and a host dialog, and attaches the attribute form to the host's
 * pnlMain. A WM_COMMAND whose wParam is 20000 loads three field values into the editor, shows the
 * dialog, and writes AttrsVal back on OK. Dispose detaches the editor and then releases both
 * forms.
 */
using System;
using System.Windows.Forms;

namespace sollazo
{
    using DalteRia;
    using Win32;

    // Repository Item Form Embedding Control
    // ----------------------------------------
    public class SCRepFormEdit : SCFormEdit
    {
        /// <summary>
        /// Created together with m_frmFldUDA in OnLoad; both stay null in design mode or when m_app
        /// is null.
        /// </summary>
        DalteRia.UDA.frmUserDefAttr     m_frmUDA;
        frmFldRowsetUDA   m_frmFldUDA;
        private System.ComponentModel.Container components;

        public SCRepFormEdit() : base()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool bDisposing)
        {
            if ( bDisposing )
            {

                if( components != null )
                    components.Dispose();
                // The editor is detached from the host panel before either form is disposed.
                if ( m_frmUDA != null  && m_frmFldUDA != null)
                    m_frmUDA.DetachToForm( m_frmFldUDA.pnlMain );
                if ( m_frmUDA != null )
                {
                    m_frmUDA.Dispose();
                    m_frmUDA = null;
                }
                if ( m_frmFldUDA != null )
                {
                    m_frmFldUDA.Dispose();
                    m_frmFldUDA = null;
                }
            }
            base.Dispose( bDisposing );
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skipping creation here leaves both forms null, so the command handler below falls
            // through to the base class.
            if ( ! DesignMode && m_app != null )
            {
                m_frmUDA    = new DalteRia.UDA.frmUserDefAttr( m_app );
                m_frmFldUDA = new frmFldRowsetUDA( m_app, m_frmUDA );
                m_frmUDA.AttachToForm( m_frmFldUDA.pnlMain );
            }
        }

        protected override void WndProc(ref Message msg)
        {
            const int   nLongButton = 20000;
            int         nItem;
            DalteRia.FieldDef     fldAttrsVal,
                        fldAppSystName,
                        fldPath;

            WM m = (WM)msg.Msg;

            if ( m == WM.COMMAND )
            {
                switch ( nItem = msg.WParam.ToInt32() )
                {
                    // A handled command returns without calling base.WndProc, so the base class
                    // never sees it.
                    case nLongButton:
                        if ( m_frmFldUDA != null )
                        {
                            fldAttrsVal    = m_app.FieldDef( "FLDATTR", "ATTRSVAL"     );
                            fldAppSystName = m_app.FieldDef( "MODGRP",  "APPSYSTNAME"  );
                            fldPath        = m_app.FieldDef( "MODGRP",  "SECTFULLPATH" );
                            m_frmUDA.SelectItemV( fldAttrsVal.Value, fldAppSystName.Value, fldPath.Value, DalteRia.UDA.frmUserDefAttr.AttrCategoryE.Form );

                            // On any result other than OK, the ATTRSVAL field keeps its old value.
                            if ( m_frmFldUDA.ShowDialog() == DialogResult.OK )
                                fldAttrsVal.Value = m_frmUDA.AttrsVal;
                            return;
                        }
                        break;
                }
                base.WndProc( ref msg );
            }
            else
                base.WndProc( ref msg );
        }

        private void InitializeComponent()
        {
            // 
            // SCRepFormEdit
            // 
            this.Name = "SCRepFormEdit";
            this.Size = new System.Drawing.Size(376, 136);
        }
    }
}
