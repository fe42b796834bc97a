/*
 * A user control with a title strip above a scrolling area, and it fills its parent. AddPanel puts
 * DisplayPanel controls into the inner container, which shows scroll bars once they overflow it.
 * Title reads and writes the strip's label.
 */
using System;
using System.Windows.Forms;

namespace sollazo.ShowRowsetTree
{
	public class CtrlScrollableDisplayPanel : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panelDisplayContainer;
		private System.Windows.Forms.Label labelTitle;

		public CtrlScrollableDisplayPanel()
		{
			InitializeComponent();
			// Docking is set after InitializeComponent, so whatever parent receives the control,
			// it fills that parent.
			this.Dock	= DockStyle.Fill;
		}

		public void AddPanel(DisplayPanel panel)
		{
			// Panels go into the AutoScroll container and not into the control itself, so they
			// scroll under a title that stays fixed.
			this.panelDisplayContainer.Controls.Add(panel);
		}

		public string Title
		{
			get
			{
				return this.labelTitle.Text;
			}
			set
			{
				this.labelTitle.Text	= value;
			}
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
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelDisplayContainer = new System.Windows.Forms.Panel();
			this.labelTitle = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// panelDisplayContainer
			// 
			this.panelDisplayContainer.AutoScroll = true;
			this.panelDisplayContainer.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(239)), ((System.Byte)(226)));
			this.panelDisplayContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDisplayContainer.Location = new System.Drawing.Point(0, 16);
			this.panelDisplayContainer.Name = "panelDisplayContainer";
			this.panelDisplayContainer.Size = new System.Drawing.Size(267, 441);
			this.panelDisplayContainer.TabIndex = 0;
			// 
			// labelTitle
			// 
			this.labelTitle.BackColor = System.Drawing.Color.Gainsboro;
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelTitle.ForeColor = System.Drawing.Color.Black;
			this.labelTitle.Location = new System.Drawing.Point(0, 0);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(267, 16);
			this.labelTitle.TabIndex = 1;
			this.labelTitle.Text = "label1";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CtrlScrollableDisplayPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelDisplayContainer);
			this.Controls.Add(this.labelTitle);
			this.Name = "CtrlScrollableDisplayPanel";
			this.Size = new System.Drawing.Size(267, 457);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
