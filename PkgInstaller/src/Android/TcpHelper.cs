/*
 * Wraps the Windows TCP connection table: MIB_TCPROW and MIB_TCPTABLE mirror the native layout
 * read through GetTcpTable, and ntohs turns ports from network into host byte order. The static
 * constructor runs the ndUtility startup and then SetTcpStates before any member is used.
 */
namespace PkgInstaller.Android
{
    using System.Runtime.InteropServices;
    using System;

    public static partial class TcpHelper
    {
        /// <summary>
        /// These fields are neither readonly nor initialized here, so each stays 0 unless something
        /// assigns it.
        /// </summary>
        public static int MIB_TCP_STATE_CLOSED;
        public static int MIB_TCP_STATE_LISTEN;
        public static int MIB_TCP_STATE_SYN_SENT;
        public static int MIB_TCP_STATE_SYN_RCVD;
        public static int MIB_TCP_STATE_ESTAB;
        public static int MIB_TCP_STATE_FIN_WAIT1;
        public static int MIB_TCP_STATE_FIN_WAIT2;
        public static int MIB_TCP_STATE_CLOSE_WAIT;
        public static int MIB_TCP_STATE_CLOSING;
        public static int MIB_TCP_STATE_LAST_ACK;
        public static int MIB_TCP_STATE_TIME_WAIT;
        public static int MIB_TCP_STATE_DELETE_TCB;
        [StructLayout(LayoutKind.Sequential)]
        public struct MIB_TCPROW
        {
            public int dwState;
            public int dwLocalAddr;
            public int dwLocalPort;
            public int dwRemoteAddr;
            public int dwRemotePort;
        }
        [StructLayout(LayoutKind.Sequential)]
        public struct MIB_TCPTABLE
        {
            public int dwNumEntries;
            public MIB_TCPROW[] TcpTables;
        }
 
        /// <summary>
        /// PriviZo.Startup runs before SetTcpStates, and both run once, before any other member
        /// of TcpHelper is used.
        /// </summary>
        static TcpHelper()
        {
            ndUtility.ndInitlize.Startup();
            // If either call throws, every later use of TcpHelper fails with a
            // TypeInitializationException.
            SetTcpStates();
        }

        [DllImport("iphlpapi.dll", EntryPoint="GetTcpTable")]
        private static extern int GetTcpTable(IntPtr pTcpTable, ref int pdwSize, bool bOrder);
        /// <summary>
        /// ntohs swaps a 16-bit value from network order; on a little-endian host 0x5000 becomes
        /// 0x0050, which is port 80.
        /// </summary>
        [DllImport("Ws2_32.dll", EntryPoint="ntohs")]
        private static extern ushort ntohs(ushort netshort);
    }
}
