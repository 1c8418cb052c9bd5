/*
 * Describes one file within an album: album and file identifiers, names, remote and local
 * locations, size, order, type and a download URL. All its properties here are write-only, and the
 * class implements ICloneable so an item can be copied.
 */
using System;

namespace PriviZo.Plugin
{
    /// <summary>
    /// PlayerAlbumItem 的摘要说明。
    /// </summary>
    public partial class PlayerAlbumItem : ICloneable
    {
        private string albumID = null;
        private string albumName = null;
        private string fileID = null;
        private string fileName = null;
        private string fileURL = null;
        private string filePath = null;
        /// <summary>
        /// Kept apart from filePath; FileLocalPath writes here while FilePath writes filePath.
        /// </summary>
        private string filelocalPath = null;
        /// <summary>
        /// Size as text, null until set.
        /// </summary>
        private string fileSize = null;
        /// <summary>
        /// An int, so unlike the string fields it starts at 0 rather than null; an item whose order
        /// was never set reads as order 0.
        /// </summary>
        private int fileOrder;
        private string fileType = null;
        /// <summary>
        /// Separate from fileURL; DownUrl writes only this field.
        /// </summary>
        private string downUrl = null;

        #region 属性
        /// <summary>
        /// 影集ID
        /// </summary>
        public string AlbumID
        {
            set { albumID = value; }
        }
        /// <summary>
        /// 影集名称
        /// </summary>
        public string AlbumName
        {
            set { albumName = value; }
        }
        /// <summary>
        /// 源ID
        /// </summary>
        public string FileID
        {
            set { fileID = value; }
        }
        /// <summary>
        /// 源名称
        /// </summary>
        public string FileName
        {
            set { fileName = value; }
        }
        /// <summary>
        /// 源地址
        /// </summary>
        public string FileURL
        {
            set { fileURL = value; }
        }
        /// <summary>
        /// 文件名
        /// </summary>
        public string FilePath
        {
            set { filePath = value; }
        }
        /// <summary>
        /// 本地文件路径
        /// </summary>
        public string FileLocalPath
        {
            set { filelocalPath = value; }
        }
        /// <summary>
        /// 文件大小
        /// </summary>
        public string FileSize
        {
            set { fileSize = value; }
        }
        /// <summary>
        /// 文件顺序
        /// </summary>
        public int FileOrder
        {
            set { fileOrder = value; }
        }
        /// <summary>
        /// 文件类型
        /// </summary>
        public string FileType
        {
            set { fileType = value; }
        }
        public string DownUrl
        {
            set { downUrl = value; }
        }
        #endregion
    }
}
