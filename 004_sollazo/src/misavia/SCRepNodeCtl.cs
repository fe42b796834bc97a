/*
 * Toolbar for a rowset tree node, with an open button whose image is drawn by hand. After each
 * paint, WndProc draws the enabled or disabled pencil image centred on that button.
 * AdjustStateSink decides which image is shown by enabling the button only when the current row
 * can be edited.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Ext;
using DalteRia.Framework.Window;
using DalteRia.Toolkit.Window;

namespace misavia
{
	public class SCRepNodeCtl : DalteRia.Framework.Window.RowsetTreeDefNodeToolbar
	{		
		private System.Windows.Forms.ToolBarButton butOpen;
		private System.Windows.Forms.ImageList imageList2;
		private System.ComponentModel.IContainer components;
		#region construction and destruction

		public SCRepNodeCtl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}


		#region protected members

		protected override void Dispose( bool bDisposing )
		{
			if( bDisposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( bDisposing );
		}		
		
		//--------------------------------------------------------------
		protected bool IsButtonAtCursor()
		{
			// Hit test against the button rectangle in client coordinates; the comparisons include
			// Right and Bottom, so a point one pixel past the edge still counts as inside.
			Rectangle rect = this.butOpen.Rectangle;
			Point pt = this.PointToClient(Cursor.Position);

			return ((pt.X >= rect.X) && (pt.Y >= rect.Y)  && (pt.X <= rect.Right) && (pt.Y <= rect.Bottom));
		}

		#endregion protected members
		#endregion construction and destruction

		#region interface

		//--------------------------------------------------------------
		protected override void WndProc(ref Message msg)
		{
			// Let the base class process the message first, so that following code is called after toolbar layout is finished
			base.WndProc(ref msg);

			// This runs after base.WndProc has painted, so the custom image is drawn over the
			// finished toolbar.
			if(msg.Msg == 0x0F) // WM_PAINT
			{
				using (Graphics g = this.CreateGraphics())
				{					
					if (this.butOpen.Visible)
					{						
						Rectangle rBtn = this.butOpen.Rectangle;
						// Index 0 is the enabled pencil and index 1 the disabled one, as keyed in
						// InitializeComponent.
						Image image = this.butOpen.Enabled ? this.imageList2.Images[0] : this.imageList2.Images[1];

						int iBtnImageWidth = image.Width;
						int iBtnImageHeight = image.Height;

						// Centres the image on the button: a 24 by 22 button with a 16 by 16 image
						// gives offsets of 4 and 3.
						int iXoffset = (rBtn.Width - iBtnImageWidth)/2;
						int iYoffset = (rBtn.Height - iBtnImageHeight)/2;

						int iBtnImageLeft = rBtn.X + iXoffset;	
						int iBtnImageTop = rBtn.Y + iYoffset;											

						// When the cursor is away from the button, the area under the image is
						// first filled with the control colour to cover the base painting; under
						// the cursor that background is kept.
						if (!IsButtonAtCursor())
						{
							using (SolidBrush brush = new SolidBrush(SystemColors.Control))
							{
								g.FillRectangle(brush, iBtnImageLeft, iBtnImageTop, iBtnImageWidth, iBtnImageHeight);
							}
						}

						g.DrawImage(image, iBtnImageLeft, iBtnImageTop);
					}
				}
				return;
			}
		}

		//--------------------------------------------------------------
		protected override void AdjustStateSink(System.Object sender, System.EventArgs e)
		{
			base.AdjustStateSink(sender, e);
			// The button is enabled only when a handler and rowset exist, a row is current (the
			// line is not -1), that row is not deleted and updates are allowed; a null anywhere in
			// the chain disables the button rather than throwing.
			this.butOpen.Enabled = (this.RowsetTreeDefNodeHandler != null) &&
				(this.RowsetTreeDefNodeHandler.Rowset != null) && 
				(this.RowsetTreeDefNodeHandler.Rowset.CurrentLine != -1) && 
				(this.RowsetTreeDefNodeHandler.Rowset.LineState != LineState.Deleted) &&
                (this.RowsetTreeDefNodeHandler.AllowUpdate != sdAllow.No);
		}
		#endregion interface

		#region component designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SCRepNodeCtl));
			this.butOpen = new System.Windows.Forms.ToolBarButton();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// butOpen
			// 
			this.butOpen.Name = "butOpen";
			this.butOpen.Tag = "200";
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "pencil.png");
			this.imageList2.Images.SetKeyName(1, "pencil_Disabled.png");
			// 
			// SCRepNodeCtl
			// 
			this.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
					this.butOpen});
			this.Size = new System.Drawing.Size(100, 116);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
