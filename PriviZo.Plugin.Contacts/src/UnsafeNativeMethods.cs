/*
 * Declares the user32 functions SetFocus, SendMessage and GetFocus for platform invoke; each
 * returns its result as an IntPtr.
 */
namespace PriviZo.Plugin
{
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System;

    internal class UnsafeNativeMethods {
        /// <summary>
        /// HandleRef keeps the wrapping object alive for the duration of the native call.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling=true, CharSet=CharSet.Auto)]
        public static extern IntPtr SetFocus(HandleRef hWnd);    
        [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="SendMessage")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll", ExactSpelling=true, CharSet=CharSet.Auto)]
        public static extern IntPtr GetFocus();
    }    
}
