/*
 * Edit field for repository forms that opens a user-defined-attribute dialog when a toolbar
 * command arrives. OnLoad builds the attribute form and its host dialog and attaches one into the
 * other. WndProc uses them for the attribute button command, and Dispose detaches and releases
 * them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DalteRia;
using DalteRia.UDA;

namespace misavia
{
	public class SCRepFormEdit : DalteRia.SCFormEdit
	{
		private DalteRia.UDA.frmUserDefAttr m_frmUDA = null;
		private frmFldRowsetUDA m_frmFldUDA = null;
		private System.ComponentModel.Container components = null;

		public SCRepFormEdit()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region protected members

		//--------------------------------------------------------------
		protected override void Dispose( bool bDisposing )
		{
			if( bDisposing )
			{
				if(components != null)
					components.Dispose();

				if (m_frmUDA != null && m_frmFldUDA != null)
					m_frmUDA.DetachToForm(m_frmFldUDA.pnlMain);							
							
				if (m_frmUDA != null)
				{
					m_frmUDA.Dispose();
					m_frmUDA = null;
				}

				if (m_frmFldUDA != null)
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
            // Both forms are built only at run time and only when an application is set; otherwise
            // they stay null and the attribute command does nothing.
            if (DesignMode == false)
            {
                if (m_app != null)
                {
                    m_frmUDA = new frmUserDefAttr((DalteRia.Application)m_app);
                    m_frmFldUDA = new frmFldRowsetUDA((DalteRia.Application)m_app, m_frmUDA);
                    // Docks the attribute form into the dialog panel; Dispose undoes this with
                    // DetachToForm before disposing either form.
                    m_frmUDA.AttachToForm(m_frmFldUDA.pnlMain);
                }
            }
        }

    	protected override void WndProc(ref Message msg)
		{
			switch(msg.Msg)
			{
				case 0x111: // WM_COMMAND
					// The whole WParam is compared, so the command matches only when its high
					// word, the notification code, is zero.
					int iUDABtn = msg.WParam.ToInt32();

					// Check for user defined attributes command
					if (iUDABtn == (int) enumBtnType.USER_DEF_ATTRIB_BTN)
					{
						// If the forms were never created, the command is swallowed here and never
						// reaches the base class.
						if (m_frmFldUDA != null)
						{
							FieldDef attrField = this.m_app.FieldDef("FLDATTR", "ATTRSVAL"); 						
							FieldDef fldUDAAppsyst = this.m_app.FieldDef("MODGRP", "APPSYSTNAME");
							FieldDef fldUDASect = this.m_app.FieldDef("MODGRP", "SECTFULLPATH");

							// Passes the field's current attribute value along with the
							// application system name and section path, so the dialog selects the
							// matching attribute item.
							this.m_frmUDA.SelectItemV(attrField.Value, fldUDAAppsyst.Value, fldUDASect.Value, DalteRia.UDA.frmUserDefAttr.AttrCategoryE.ATTR_CATEGORY_FIELD);

							// The field is written back only when the dialog closes with OK;
							// cancelling leaves it unchanged.
							if (m_frmFldUDA.ShowDialog() == DialogResult.OK)
								attrField.Value = m_frmUDA.AttrsVal;							
						}
					}
					else
					{
						base.WndProc(ref msg);				
					}
					break;
				default:
					base.WndProc(ref msg);				
					break;
			}
		}

		#endregion protected members

		#region component designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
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
		#endregion
