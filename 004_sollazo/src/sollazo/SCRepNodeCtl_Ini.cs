using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DalteRia.Framework.Window;

namespace sollazo
{
    public partial class SCRepNodeCtl : RowsetTreeDefNodeToolbar
    {
        /// <summary> 
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(SCRepNodeCtl));
            this.SuspendLayout();
            // 
            // imageListBig
            // 
            this.imageListBig.ImageStream =
                ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListBig.ImageStream")));
            this.imageListBig.Images.SetKeyName(0, "");
            this.imageListBig.Images.SetKeyName(1, "");
            this.imageListBig.Images.SetKeyName(2, "");
            this.imageListBig.Images.SetKeyName(3, "");
            this.imageListBig.Images.SetKeyName(4, "");
            this.imageListBig.Images.SetKeyName(5, "");
            this.imageListBig.Images.SetKeyName(6, "DEL32x32.png");
            this.imageListBig.Images.SetKeyName(7, "");
            this.imageListBig.Images.SetKeyName(8, "");
            this.imageListBig.Images.SetKeyName(9, "");
            this.imageListBig.Images.SetKeyName(10, "");
            this.imageListBig.Images.SetKeyName(11, "");
            this.imageListBig.Images.SetKeyName(12, "");
            this.imageListBig.Images.SetKeyName(13, "");
            this.imageListBig.Images.SetKeyName(14, "");
            this.imageListBig.Images.SetKeyName(15, "");
            this.imageListBig.Images.SetKeyName(16, "");
            this.imageListBig.Images.SetKeyName(17, "DEL32x32_Disabled.png");
            this.imageListBig.Images.SetKeyName(18, "");
            this.imageListBig.Images.SetKeyName(19, "");
            this.imageListBig.Images.SetKeyName(20, "");
            this.imageListBig.Images.SetKeyName(21, "");
            // 
            // imageListSmall
            // 
            this.imageListSmall.ImageStream =
                ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
            this.imageListSmall.Images.SetKeyName(0, "");
            this.imageListSmall.Images.SetKeyName(1, "");
            this.imageListSmall.Images.SetKeyName(2, "");
            this.imageListSmall.Images.SetKeyName(3, "");
            this.imageListSmall.Images.SetKeyName(4, "");
            this.imageListSmall.Images.SetKeyName(5, "");
            this.imageListSmall.Images.SetKeyName(6, "DEL16x16.png");
            this.imageListSmall.Images.SetKeyName(7, "");
            this.imageListSmall.Images.SetKeyName(8, "");
            this.imageListSmall.Images.SetKeyName(9, "");
            this.imageListSmall.Images.SetKeyName(10, "");
            this.imageListSmall.Images.SetKeyName(11, "");
            this.imageListSmall.Images.SetKeyName(12, "");
            this.imageListSmall.Images.SetKeyName(13, "");
            this.imageListSmall.Images.SetKeyName(14, "");
            this.imageListSmall.Images.SetKeyName(15, "");
            this.imageListSmall.Images.SetKeyName(16, "");
            this.imageListSmall.Images.SetKeyName(17, "DEL16x16_Disabled.png");
            this.imageListSmall.Images.SetKeyName(18, "");
            this.imageListSmall.Images.SetKeyName(19, "");
            this.imageListSmall.Images.SetKeyName(20, "");
            this.imageListSmall.Images.SetKeyName(21, "");
            this.imageListSmall.Images.SetKeyName(22, "EditIndex");
            this.imageListSmall.Images.SetKeyName(23, "EditIndex_Disabled");
            this.Size = new System.Drawing.Size(100, 94);
            this.ResumeLayout(false);
        }
    }
}
