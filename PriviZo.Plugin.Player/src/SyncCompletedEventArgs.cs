/*
 * Carries the outcome of a sync: a message, a cancel flag and the last exception, all settable
 * after construction.
 */
using System;

namespace PriviZo.Plugin
{
    public class SyncCompletedEventArgs : EventArgs
    {
        private bool isCancel = false;
        private string text = string.Empty;
        private Exception lastErr;

        //构造
        public SyncCompletedEventArgs() : this(false) { }

        //构造
        public SyncCompletedEventArgs(string text) : this(text, false, null) { }

        //构造
        public SyncCompletedEventArgs(bool cancel) : this(string.Empty, cancel, null) { }

        //构造
        public SyncCompletedEventArgs(string text, bool cancel, Exception ex)
        {
            // Every other constructor ends here: no arguments gives empty text, not cancelled, no
            // error; text alone gives that text with cancel false and error null.
            this.isCancel = cancel;
            this.text = text;
            this.lastErr = ex;
        }

        //只写属性：文本信息
        public string Text
        {
            set { this.text = value; }
        }

        //只写属性：是否取消
        public bool IsCancel
        {
            set { this.isCancel = value; }
        }

        //只写属性：上一次错误信息
        public Exception LastErr
        {
            set { this.lastErr = value; }
        }
    }
}
