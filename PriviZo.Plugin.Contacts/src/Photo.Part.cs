using System.Drawing;

namespace PriviZo.Plugin
{
    public partial class Photo
    {
        // 载入基本信息时不读图片(data15)，用到时再载入
        private Image _data;
        private Image _tempData;
        private bool _isPhotoChanged;
        private bool _photoLoaded;
    }
}
