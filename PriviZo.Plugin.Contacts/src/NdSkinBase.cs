/*
 * Abstract base for skins: a Component with a name, a property-changed event and stream
 * serialization. The public WriteStream and ReadStream forward to abstract OnWriteStream and
 * OnReadStream, so each skin defines its own stream format. GetSkinImages forwards to
 * DoGetSkinImages, which returns null unless a subclass overrides it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 皮肤
    /// </summary>
    public abstract class NdSkinBase : Component, INotifyPropertyChanged, IStreamSerializable
    {
        public NdSkinBase()
            : base()
        {
        }

        #region 属性

        /// <summary>
        /// Name has only a getter and the field has no initializer, so it is null until assigned in
        /// this class.
        /// </summary>
        string name;

        /// <summary>
        /// 获取皮肤名称
        /// </summary>
        [Description("皮肤名称"), Category("皮肤")]
        public string Name
        {
            get
            {
                return name;
            }
        }

        /// <summary>
        /// Callers must handle null, which is the base result.
        /// </summary>
        public Dictionary<string, SkinImage> GetSkinImages()
        {
            return DoGetSkinImages();
        }

        protected virtual Dictionary<string, SkinImage> DoGetSkinImages()
        {
            return null;
        }

        #endregion 属性

        /// <summary>
        /// The public entry stays fixed while subclasses supply the body.
        /// </summary>
        public void WriteStream(Stream stream)
        {
            OnWriteStream(stream);
        }

        public void ReadStream(Stream stream)
        {
            OnReadStream(stream);
        }

        /// <summary>
        /// 将当前皮肤数据写入指定数据流。
        /// </summary>
        /// <param name="stream"></param>
        protected abstract void OnWriteStream(Stream stream);

        /// <summary>
        /// 从指定数据流读取皮肤数据。
        /// </summary>
        /// <param name="stream"></param>
        protected abstract void OnReadStream(Stream stream);

        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Lets subclasses raise PropertyChanged, which only this class can invoke.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null) PropertyChanged(this, e);
        }
        #endregion
    }
}
