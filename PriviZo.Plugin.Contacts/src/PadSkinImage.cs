/*
 * A SkinImage with a Padding for nine-slice cutting. The padding has only a getter, so it stays at
 * zero on every side unless set inside this class.
 */
using System.ComponentModel;

namespace PriviZo.Plugin
{
    public class PadSkinImage : SkinImage
    {
        public PadSkinImage()
        {

        }

        private System.Windows.Forms.Padding padding;

        [Category("皮肤图片"), Description("皮肤图片九宫切割值")]
        public System.Windows.Forms.Padding Padding
        {
            get
            {
                return padding;
            }
        }
    }
}
