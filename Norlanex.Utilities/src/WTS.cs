/*
 * Queries Remote Desktop Services through wtsapi32 for information about the current session on
 * the local server, and exposes the client's IPv4 address and client name. Each typed helper gets
 * a native buffer from GetSessionInfoPtr, copies out a string, an integer or an address structure,
 * and then frees the buffer with WTSFreeMemory in a finally block. When no buffer comes back, the
 * helpers return an empty string, 0, or a default structure whose Address is null.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;

namespace Norlanex.Utilities
{
    public class WTS
    {

        #region enum WTS_INFO_CLASS

        /// <summary>
        /// These numeric values are passed unchanged to the native call as the information class,
        /// so they must not be renumbered.
        /// </summary>
        public enum WTSInfo
        {
            InitialProgram = 0,
            ApplicationName = 1,
            WorkingDirectory = 2,
            OEMId = 3,
            SessionId = 4,
            UserName = 5,
            WinStationName = 6,
            DomainName = 7,
            ConnectState = 8,
            ClientBuildNumber = 9,
            ClientName = 10,
            ClientDirectory = 11,
            ClientProductId = 12,
            ClientHardwareId = 13,
            ClientAddress = 14,
            ClientDisplay = 15,
            ClientProtocolType = 16
        } ;
        #endregion

        #region AddressFamily 列挙型
        /// <summary>
        /// IPX shares NS's value of 6, and among all these families the IPAddress property decodes
        /// only INET.
        /// </summary>
        public enum AddressFamily
        {
            UNSPEC = 0,
            UNIX = 1,
            INET = 2,
            IMPLINK = 3,
            PUP = 4,
            CHAOS = 5,
            NS = 6,
            IPX = NS,
            ISO = 7,
            ECMA = 8,
            DATAKIT = 9,
            CCITT = 10,
            SNA = 11,
            DECnet = 12,
            DLI = 13,
            LAT = 14,
            HYLINK = 15,
            APPLETALK = 16,
            NETBIOS = 17,
            BAN = 21,
            IRDA = 22,
            INET6 = 23
        }
        #endregion

        #region WTS_CLIENT構造体
        /// <summary>
        /// Sequential layout with a fixed 20-byte array lets PtrToStructure copy the family field
        /// followed by exactly 20 address bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct WTSClientAddress
        {
            public AddressFamily AddressFamily;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] Address; }
        #endregion

        /// <summary>
        /// A zero server handle and session -1 select the local server and the caller's own
        /// session; both are mutable public fields, so changing them redirects every query.
        /// </summary>
        public static IntPtr WTS_CURRENT_SERVER_HANDLE = IntPtr.Zero;
        public static int WTS_CURRENT_SESSION = -1;

        [DllImport("wtsapi32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern uint WTSQuerySessionInformation(IntPtr hServer, int sessionId, WTSInfo wtsInfoClass, out IntPtr ppBuffer, out uint pBytesReturned);
        [DllImport("wtsapi32.dll", ExactSpelling = true)]
        static extern void WTSFreeMemory(IntPtr memory);

        /// <summary>
        /// The caller owns the returned buffer and must free it with WTSFreeMemory; the native
        /// return code is discarded, so callers judge success only by a non-zero buffer.
        /// </summary>
        public static IntPtr GetSessionInfoPtr(out uint size,WTSInfo type)
        {
            IntPtr buffer = IntPtr.Zero;

            WTSQuerySessionInformation( WTS_CURRENT_SERVER_HANDLE, WTS_CURRENT_SESSION, type, out buffer, out size);

            return buffer;
        }

        public static string GetSessionInfoStr(WTSInfo type)
        {
            IntPtr pIpAddr = IntPtr.Zero;
            string ret = string.Empty;
            try
            {
                uint unc;
                pIpAddr = GetSessionInfoPtr(out unc, type);
                if (pIpAddr != IntPtr.Zero)
                {
                    // Reads ANSI text up to the first null, which matches the CharSet.Ansi import.
                    ret = Marshal.PtrToStringAnsi(pIpAddr);
                    if (ret == null) ret = string.Empty;
                }
            }
            finally
            {
                if (pIpAddr != IntPtr.Zero)
                    WTSFreeMemory(pIpAddr);
            }
            // Concatenating with an empty string yields a non-null value, so Trim always has a
            // string to work on.
            return (ret + string.Empty).Trim();
        }

        public static int GetSessionInfoInt(WTSInfo type)
        {
            IntPtr buffer = IntPtr.Zero;
            int res = 0;

            try
            {
                uint unc;
                buffer = GetSessionInfoPtr(out unc, type);
                // Reads only the first four bytes of the buffer as a 32-bit integer.
                if (buffer != IntPtr.Zero)
                    res = Marshal.ReadInt32(buffer);
            }
            finally
            {
                if (buffer != IntPtr.Zero)
                    WTSFreeMemory(buffer);
            }
            return res;
        }

        public static WTSClientAddress GetSessionInfoAddr(WTSInfo type)
        {
            IntPtr buffer = IntPtr.Zero;
            WTSClientAddress res = new WTSClientAddress();

            try
            {
                uint unc;
                buffer = GetSessionInfoPtr(out unc, type);

                if (buffer != IntPtr.Zero)
                {
                    res = (WTSClientAddress)Marshal.PtrToStructure(buffer, typeof(WTSClientAddress));
                }
            }
            finally
            {
                if (buffer != IntPtr.Zero)
                    WTSFreeMemory(buffer);
            }
            return res;
        }


        public static IPAddress IPAddress
        {
            get
            {
                IPAddress ip = null;


                WTSClientAddress val = GetSessionInfoAddr(WTSInfo.ClientAddress);

                if (val.Address != null)
                {
                    switch (val.AddressFamily)
                    {
                        case AddressFamily.INET:
                            // Reads the four address bytes starting at index 2. On a little-endian
                            // machine, bytes 192, 168, 1, 10 there give the address 192.168.1.10.
                            ip = new IPAddress((long)BitConverter.ToUInt32(val.Address, 2));
                            break;
                        default:
                            break;
                    }
                    // Families other than INET leave ip null, just as a missing buffer does.
                    return ip;
                }
                else
                {
                    return null;
                }
            }
        }

        public static String ClientName
        {
            get
            {
                string cname = string.Empty;
                cname = GetSessionInfoStr(WTSInfo.ClientName);
                return cname;
            }
        }



    }
}
