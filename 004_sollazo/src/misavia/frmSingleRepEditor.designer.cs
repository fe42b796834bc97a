using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DalteRia;
using DalteRia.Framework.Window;

using DevComponents.DotNetBar;

namespace misavia
{
	partial class frmSingleRepEditor
	{
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.ImageList imageListLV16x16;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool bDisposing )
        {
            if (bDisposing) {
				if (m_editorFactory != null) {
					m_editorFactory.Dispose();
					m_editorFactory = null;
				}
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(bDisposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSingleRepEditor));
            this.imageListLV16x16 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList16x16
            // 
            this.imageList16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16x16.ImageStream")));
            this.imageList16x16.Images.SetKeyName(0, "");
            this.imageList16x16.Images.SetKeyName(1, "UDA16x16.bmp");
            this.imageList16x16.Images.SetKeyName(2, "");
            this.imageList16x16.Images.SetKeyName(3, "");
            this.imageList16x16.Images.SetKeyName(4, "");
            this.imageList16x16.Images.SetKeyName(5, "");
            this.imageList16x16.Images.SetKeyName(6, "");
            this.imageList16x16.Images.SetKeyName(7, "");
            this.imageList16x16.Images.SetKeyName(8, "");
            this.imageList16x16.Images.SetKeyName(9, "");
            this.imageList16x16.Images.SetKeyName(10, "");
            this.imageList16x16.Images.SetKeyName(11, "");
            this.imageList16x16.Images.SetKeyName(12, "");
            this.imageList16x16.Images.SetKeyName(13, "");
            this.imageList16x16.Images.SetKeyName(14, "");
            this.imageList16x16.Images.SetKeyName(15, "");
            this.imageList16x16.Images.SetKeyName(16, "");
            this.imageList16x16.Images.SetKeyName(17, "");
            this.imageList16x16.Images.SetKeyName(18, "undo.png");
            this.imageList16x16.Images.SetKeyName(19, "");
            this.imageList16x16.Images.SetKeyName(20, "");
            this.imageList16x16.Images.SetKeyName(21, "");
            this.imageList16x16.Images.SetKeyName(22, "");
            this.imageList16x16.Images.SetKeyName(23, "");
            this.imageList16x16.Images.SetKeyName(24, "");
            this.imageList16x16.Images.SetKeyName(25, "");
            this.imageList16x16.Images.SetKeyName(26, "");
            this.imageList16x16.Images.SetKeyName(27, "");
            this.imageList16x16.Images.SetKeyName(28, "");
            this.imageList16x16.Images.SetKeyName(29, "");
            this.imageList16x16.Images.SetKeyName(30, "");
            this.imageList16x16.Images.SetKeyName(31, "");
            this.imageList16x16.Images.SetKeyName(32, "");
            this.imageList16x16.Images.SetKeyName(33, "");
            this.imageList16x16.Images.SetKeyName(34, "");
            this.imageList16x16.Images.SetKeyName(35, "");
            this.imageList16x16.Images.SetKeyName(36, "");
            this.imageList16x16.Images.SetKeyName(37, "");
            this.imageList16x16.Images.SetKeyName(38, "");
            this.imageList16x16.Images.SetKeyName(39, "");
            this.imageList16x16.Images.SetKeyName(40, "");
            this.imageList16x16.Images.SetKeyName(41, "");
            this.imageList16x16.Images.SetKeyName(42, "");
            this.imageList16x16.Images.SetKeyName(43, "");
            this.imageList16x16.Images.SetKeyName(44, "delete2.png");
            this.imageList16x16.Images.SetKeyName(45, "");
            this.imageList16x16.Images.SetKeyName(46, "printer3.png");
            this.imageList16x16.Images.SetKeyName(47, "");
            this.imageList16x16.Images.SetKeyName(48, "");
            this.imageList16x16.Images.SetKeyName(49, "Protec16x16.bmp");
            this.imageList16x16.Images.SetKeyName(50, "Protec16x16Disabled.bmp");
            this.imageList16x16.Images.SetKeyName(51, "magic-wand2.png");
            this.imageList16x16.Images.SetKeyName(52, "preferences.png");
            // 
            // imageList32X32
            // 
            this.imageList32X32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList32X32.ImageStream")));
            this.imageList32X32.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList32X32.Images.SetKeyName(0, "");
            this.imageList32X32.Images.SetKeyName(1, "component_edit.png");
            this.imageList32X32.Images.SetKeyName(2, "");
            this.imageList32X32.Images.SetKeyName(3, "");
            this.imageList32X32.Images.SetKeyName(4, "");
            this.imageList32X32.Images.SetKeyName(5, "");
            this.imageList32X32.Images.SetKeyName(6, "");
            this.imageList32X32.Images.SetKeyName(7, "");
            this.imageList32X32.Images.SetKeyName(8, "");
            this.imageList32X32.Images.SetKeyName(9, "");
            this.imageList32X32.Images.SetKeyName(10, "");
            this.imageList32X32.Images.SetKeyName(11, "");
            this.imageList32X32.Images.SetKeyName(12, "");
            this.imageList32X32.Images.SetKeyName(13, "");
            this.imageList32X32.Images.SetKeyName(14, "");
            this.imageList32X32.Images.SetKeyName(15, "");
            this.imageList32X32.Images.SetKeyName(16, "");
            this.imageList32X32.Images.SetKeyName(17, "");
            this.imageList32X32.Images.SetKeyName(18, "undo.png");
            this.imageList32X32.Images.SetKeyName(19, "");
            this.imageList32X32.Images.SetKeyName(20, "");
            this.imageList32X32.Images.SetKeyName(21, "");
            this.imageList32X32.Images.SetKeyName(22, "");
            this.imageList32X32.Images.SetKeyName(23, "");
            this.imageList32X32.Images.SetKeyName(24, "");
            this.imageList32X32.Images.SetKeyName(25, "");
            this.imageList32X32.Images.SetKeyName(26, "");
            this.imageList32X32.Images.SetKeyName(27, "");
            this.imageList32X32.Images.SetKeyName(28, "");
            this.imageList32X32.Images.SetKeyName(29, "");
            this.imageList32X32.Images.SetKeyName(30, "");
            this.imageList32X32.Images.SetKeyName(31, "");
            this.imageList32X32.Images.SetKeyName(32, "");
            this.imageList32X32.Images.SetKeyName(33, "");
            this.imageList32X32.Images.SetKeyName(34, "");
            this.imageList32X32.Images.SetKeyName(35, "");
            this.imageList32X32.Images.SetKeyName(36, "");
            this.imageList32X32.Images.SetKeyName(37, "");
            this.imageList32X32.Images.SetKeyName(38, "");
            this.imageList32X32.Images.SetKeyName(39, "");
            this.imageList32X32.Images.SetKeyName(40, "");
            this.imageList32X32.Images.SetKeyName(41, "");
            this.imageList32X32.Images.SetKeyName(42, "");
            this.imageList32X32.Images.SetKeyName(43, "");
            this.imageList32X32.Images.SetKeyName(44, "delete2.png");
            this.imageList32X32.Images.SetKeyName(45, "");
            this.imageList32X32.Images.SetKeyName(46, "printer3.png");
            this.imageList32X32.Images.SetKeyName(47, "gear.png");
            this.imageList32X32.Images.SetKeyName(48, "gears.png");
            this.imageList32X32.Images.SetKeyName(49, "lock.png");
            this.imageList32X32.Images.SetKeyName(50, "Protec32x32Disabled.bmp");
            this.imageList32X32.Images.SetKeyName(51, "magic-wand2.png");
            this.imageList32X32.Images.SetKeyName(52, "preferences.png");
            this.imageList32X32.Images.SetKeyName(53, "check2.png");
            this.imageList32X32.Images.SetKeyName(54, "signpost.png");
            this.imageList32X32.Images.SetKeyName(55, "replace2.png");
            this.imageList32X32.Images.SetKeyName(56, "exchange.png");
            this.imageList32X32.Images.SetKeyName(57, "flashlight.png");
            this.imageList32X32.Images.SetKeyName(58, "data_table.png");
            // 
            // dotNetBarManagerMain
            // 
            this.dotNetBarManagerMain.ToolTipShowing += new System.EventHandler(this.dotNetBarManagerMainToolTipShowing);
            // 
            // barLeftDockSite
            // 
            this.barLeftDockSite.Size = new System.Drawing.Size(202, 510);
            // 
            // barRightDockSite
            // 
            this.barRightDockSite.Location = new System.Drawing.Point(856, 48);
            this.barRightDockSite.Size = new System.Drawing.Size(0, 342);
            // 
            // barTopDockSite
            // 
            this.barTopDockSite.Size = new System.Drawing.Size(856, 48);
            // 
            // barBottomDockSite
            // 
            this.barBottomDockSite.Location = new System.Drawing.Point(202, 390);
            this.barBottomDockSite.Size = new System.Drawing.Size(654, 168);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(202, 48);
            this.panel1.Size = new System.Drawing.Size(654, 342);
            // 
            // imageListLV16x16
            // 
            this.imageListLV16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLV16x16.ImageStream")));
            this.imageListLV16x16.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLV16x16.Images.SetKeyName(0, "LISTVIEWSYST");
            this.imageListLV16x16.Images.SetKeyName(1, "LISTVIEWSECT");
            this.imageListLV16x16.Images.SetKeyName(2, "LISTVIEWPRG");
            this.imageListLV16x16.Images.SetKeyName(3, "LISTVIEWMOD");
            this.imageListLV16x16.Images.SetKeyName(4, "LISTVIEWCOL");
            this.imageListLV16x16.Images.SetKeyName(5, "LISTVIEWTABLE");
            this.imageListLV16x16.Images.SetKeyName(6, "LISTVIEWFIELD");
            this.imageListLV16x16.Images.SetKeyName(7, "LISTVIEWGROUP");
            this.imageListLV16x16.Images.SetKeyName(8, "LISTVIEWFORM");
            this.imageListLV16x16.Images.SetKeyName(9, "LISTVIEWCARD");
            this.imageListLV16x16.Images.SetKeyName(10, "LISTVIEWSQL");
            this.imageListLV16x16.Images.SetKeyName(11, "LISTVIEWMESSAGE");
            this.imageListLV16x16.Images.SetKeyName(12, "LISTVIEWERROR");
            this.imageListLV16x16.Images.SetKeyName(13, "LISTVIEWHTMLFILE");
            this.imageListLV16x16.Images.SetKeyName(14, "LISTVIEWSCRIPT");
            this.imageListLV16x16.Images.SetKeyName(15, "LISTVIEWMSCRIPT");
            this.imageListLV16x16.Images.SetKeyName(16, "LISTVIEWBLOB");
            this.imageListLV16x16.Images.SetKeyName(17, "LISTVIEWACTION");
            this.imageListLV16x16.Images.SetKeyName(18, "LISTVIEWMENUITEM");
            this.imageListLV16x16.Images.SetKeyName(19, "LISTVIEWCHAINING");
            this.imageListLV16x16.Images.SetKeyName(20, "LISTVIEWMACRO");
            // 
            // frmSingleRepEditor
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(856, 582);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSingleRepEditor";
            this.Text = " ";
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            this.ResumeLayout(false);
        }
	}
}
