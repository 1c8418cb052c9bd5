/*
 * Holds one album's descriptive details as strings, its VideoType, and the list of PlayerAlbumItem
 * entries that make up the album. Every property here is write-only, so values go in through
 * setters and are read back only inside the class.
 */
using System;
using System.Collections.Generic;

namespace PriviZo.Plugin
{
    /// <summary>
    /// PlayerAlbum 的摘要说明。
    /// </summary>
    public class PlayerAlbum
    {
        /// <summary>
        /// 构造
        /// </summary>
        public PlayerAlbum()
        {
        }

        private string albumID = null;
        private string albumName = null;
        /// <summary>
        /// The count is kept as text, so numeric use needs parsing first, and it stays null until
        /// set.
        /// </summary>
        private string count = null;
        private string update = null;
        /// <summary>
        /// Until Type is set this holds the default VideoType value, the enum's zero value.
        /// </summary>
        private VideoType type;
        private string showingTime = null;
        private string director = null;
        private string actor = null;
        private string introduce = null;
        private string albumURL = null;
        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        private List<PlayerAlbumItem> item = new List<PlayerAlbumItem>();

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
        /// 数量
        /// </summary>
        public string Count
        {
            set { count = value; }
        }
        /// <summary>
        /// 更新版本
        /// </summary>
        public string Update
        {
            set { update = value; }
        }
        /// <summary>
        /// 影集类型
        /// </summary>
        public VideoType Type
        {
            set { type = value; }
        }
        /// <summary>
        /// 显示时间
        /// </summary>
        public string ShowingTime
        {
            set { showingTime = value; }
        }
        /// <summary>
        /// 导演
        /// </summary>
        public string Director
        {
            set { director = value; }
        }
        /// <summary>
        /// 主演
        /// </summary>
        public string Actor
        {
            set { actor = value; }
        }
        /// <summary>
        /// 简介
        /// </summary>
        public string Introduce
        {
            set { introduce = value; }
        }
        /// <summary>
        /// 影集URL
        /// </summary>
        public string AlbumURL
        {
            set { albumURL = value; }
        }
        /// <summary>
        /// 影集源链接
        /// </summary>
        public List<PlayerAlbumItem> AlbumItemList
        {
            // Stores the given list reference itself, replacing the initial empty list; later
            // changes to the caller's list show here, and assigning null leaves no list at all.
            set { item = value; }
        }
        #endregion
    }
}
