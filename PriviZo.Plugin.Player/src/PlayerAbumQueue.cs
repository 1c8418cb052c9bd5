/*
 * Holds a first-in, first-out queue of PlayerAlbumItem entries for album downloads, along with a
 * BackgroundWorker, the item in progress, status flags and the albums currently downloading.
 * Callers add or clear items and read Count and IsRuning, while IsCancel and PauseToStart only
 * change flags. Its two events carry the same argument types as the ProgressChanged and
 * RunWorkerCompleted events of BackgroundWorker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Collections;
using System.Windows.Forms;

namespace PriviZo.Plugin
{
    /// <summary>
    /// PlayerAlbumQueue 的摘要说明。
    /// </summary>
    public class PlayerAbumQueue
    {
        private Queue<PlayerAlbumItem> items = new Queue<PlayerAlbumItem>();

        private BackgroundWorker worker;
        private PlayerAlbumItem currentInstallItem;
        private PlayerAlbumItem alreadyExistsItem;
        private bool isRuning = false;
        private bool beginInstall = false;
        private bool deleteing_APK = false;
        private bool isCancel = false;
        private bool isPauseWaitforUser = false;

        /// <summary>
        /// 当前下载
        /// </summary>
        private Dictionary<string, PlayerAlbum> playerAlbumDic = null;

        private PlayerAlbumResolve resolve = null;

        /// <summary>
        /// Ends with vno=, so the value to look up is appended directly to form the request.
        /// </summary>
        private string m_GetAVINFOURL = "http://video-info.example:8080/91player_interface/getVideoInfo.jsp?vno=";//根据vno获取影集详细信息Url

        /// <summary>
        /// Both paths are copied from Global when the queue is created, so later reassignments
        /// there do not reach this instance.
        /// </summary>
        private string videoPath = Global.globalDownPath;

        private string vlistPath = Global.globalVlistPath;

        #region 属性
        /// <summary>
        /// 
        /// </summary>
        public bool IsCancel
        {
            set { isCancel = value; }
        }

        /// <summary>
        /// 设置当前下载
        /// </summary>
        public Dictionary<string, PlayerAlbum> PlayerAlbumDic
        {
            set { playerAlbumDic = value; }
        }
        #endregion

        #region 下载开始、结束事件

        /// <summary>
        /// 下载开始
        /// </summary>
        public event EventHandler<ProgressChangedEventArgs> OnPlayerAlbumInstall;
        /// <summary>
        /// 下载结束
        /// </summary>
        public event EventHandler<RunWorkerCompletedEventArgs> OnPlayerAlbumCompleted;
        #endregion

        /// <summary>
        /// 添加一个影集工作项
        /// </summary>
        /// <param name="item"></param>
        public void Add(PlayerAlbumItem item)
        {
            // No duplicate check: adding the same item twice queues it twice.
            this.items.Enqueue(item);
        }
        /// <summary>
        /// 清除所有影集工作项
        /// </summary>
        public void RemoveAll()
        {
            // Only the queue is emptied; currentInstallItem, the worker and the flags stay as they
            // are.
            this.items.Clear();
        }
        /// <summary>
        /// 线程是否存在运行
        /// </summary>
        public bool IsRuning
        {
            get { return isRuning; }
        }


        //当发现用户点击一个已经存在的影集时暂时停止，询问并接受用户指令
        //该方法用于根据用户指令继续安装过程
        public void PauseToStart()
        {
            isPauseWaitforUser = false;
        }

        /// <summary>
        /// 获取影集数量
        /// </summary>
        public int Count
        {
            get { return this.items.Count; }
        }
    }
}
