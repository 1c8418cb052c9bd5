/*
 * Holds a contact photo as a System.Drawing.Image, with IsPhotoLoaded reporting whether Data has
 * been assigned; TempData and IsPhotoChanged are read-only here and start as null and false.
 */
using System;
using System.Drawing;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 图片
    /// </summary>
    [Serializable]
    public partial class Photo : MethodBase
    {
        public Photo()
        {
            Kind = MethodKind.Photo;
            _data = null;
            _tempData = null;
            _isPhotoChanged = false;
            _photoLoaded = false;
        }

        /// <summary>
        /// 图片是否加载到了内存中
        /// </summary>
        public bool IsPhotoLoaded
        {
            get { return _photoLoaded; }
        }

        /// <summary>
        /// 联系人图片的数据
        /// </summary>
        public Image Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
                // Any assignment counts as loaded, including null, so IsPhotoLoaded means Data was
                // set, not that an image is present.
                _photoLoaded = true;
            }
        }
        /// <summary>
        /// 联系人图片的临时数据
        /// </summary>
        public Image TempData
        {
            get
            {
                return _tempData;
            }
        }
        /// <summary>
        /// 图片数据是否已经改过
        /// </summary>
        public bool IsPhotoChanged
        {
            get { return _isPhotoChanged; }
        }
    }
}
