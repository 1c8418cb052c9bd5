/*
 * Carries a progress step, a total, a message and a cancel flag for a progress report; all four
 * can be changed after construction.
 */
using System;

namespace PriviZo.Plugin
{
    public class SyncProgressEventArgs : EventArgs
    {
        private int step;//进度条进度
        private int total;//进度条总数
        private bool cancel;//是否中断进度条循环
        private string text;//进度信息

        //构造
        public SyncProgressEventArgs() : this(0, 0, string.Empty) { }

        //构造
        public SyncProgressEventArgs(int step, int total, string text)
        {
            this.step = step;
            this.total = total;
            this.text = text;
            // Each constructor starts cancel as false; only the Cancel setter turns it on. The
            // parameterless form gives step 0 of total 0 with empty text.
            this.cancel = false;
        }

        //只写属性：进度
        public int Step
        {
            set { this.step = value; }
        }

        //只写属性：总数
        public int Total
        {
            set { this.total = value; }
        }

        //只写属性：是否中断进度
        public bool Cancel
        {
            set { this.cancel = value; }
        }

        //只写属性：显示信息
        public string Text
        {
            set { this.text = value; }
        }
    }
}
