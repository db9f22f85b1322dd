/*
 * Mirrors progress onto the window's taskbar button through the shell's ITaskbarList3 COM
 * interface. The TaskbarList property creates the COM object on first use, calls HrInit on it and
 * caches it in a static field. SetProgressValue and SetProgressState both go through that property
 * and do nothing when it returns null, so callers need no platform checks. It returns null on
 * platforms other than Win32NT and on versions below 6.1.
 */
using System;
using System.Runtime.InteropServices;

namespace Norlanex.Win.Controls
{
    /// <summary>
    /// タスクバーボタンのプログレス表示(Windows7以降のITaskbarList3)を行います。
    /// </summary>
    /// <remarks>
    /// Windows7より前のWindowsやWindows以外(Mono)にはタスクバーのプログレス表示がないので、
    /// SetProgressValue/SetProgressStateは何もしません。プログレスバー自体はそのまま動きます。
    /// </remarks>
    internal static class ProgressTaskbar
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern uint SendMessage(IntPtr hWnd, uint wMsg, uint wParam, uint lParam);

        private static ITaskbarList3 _taskbarList;

        /// <summary>
        /// タスクバーのCOMオブジェクト。タスクバーのプログレス表示がない環境ではnull
        /// </summary>
        private static ITaskbarList3 TaskbarList
        {
            get
            {
                // On version 6.0 or on Mono the condition fails and nothing is cached, so every
                // later call runs this check again and keeps returning null.
                if (_taskbarList == null
                    && Environment.OSVersion.Platform == PlatformID.Win32NT
                    && Environment.OSVersion.Version >= new Version(6, 1))
                {
                    // The cast queries the new object for ITaskbarList3; if the object does not
                    // support it, the cast throws InvalidCastException.
                    _taskbarList = (ITaskbarList3)new CTaskbarList();
                    // HrInit runs once, right after creation and before any progress call reaches
                    // the object.
                    _taskbarList.HrInit();
                }
                return _taskbarList;
            }
        }

        /// <summary>
        /// タスクバーボタンに進捗値を設定します
        /// </summary>
        public static void SetProgressValue(IntPtr hwnd, ulong value, ulong max)
        {
            // Each call reads the property again; after the first successful creation it returns
            // the cached object.
            if (TaskbarList != null)
            {
                TaskbarList.SetProgressValue(hwnd, value, max);
            }
        }

        /// <summary>
        /// タスクバーボタンに進捗状態(色)を設定します
        /// </summary>
        public static void SetProgressState(IntPtr hwnd, ThumbnailProgressState state)
        {
            if (TaskbarList != null)
            {
                TaskbarList.SetProgressState(hwnd, state);
            }
        }

        /// <summary>
        /// ITaskbarList3 (メソッドはSetProgressStateまでの宣言順のみ)
        /// </summary>
        [ComImport]
        [Guid("ea1afb91-9e28-4b86-90e9-9e9f8a5eefaf")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface ITaskbarList3
        {
            // ITaskbarList
            [PreserveSig]
            void HrInit();
            /// <summary>
            /// COM calls methods by slot position, so these unused methods must stay declared in
            /// this order, or SetProgressValue and SetProgressState would bind to the wrong slots.
            /// </summary>
            [PreserveSig]
            void AddTab(IntPtr hwnd);
            [PreserveSig]
            void DeleteTab(IntPtr hwnd);
            [PreserveSig]
            void ActivateTab(IntPtr hwnd);
            [PreserveSig]
            void SetActiveAlt(IntPtr hwnd);
            // ITaskbarList2
            [PreserveSig]
            void MarkFullscreenWindow(IntPtr hwnd, [MarshalAs(UnmanagedType.Bool)] bool fFullscreen);
            // ITaskbarList3
            void SetProgressValue(IntPtr hwnd, ulong ullCompleted, ulong ullTotal);
            /// <summary>
            /// These two lack PreserveSig, so a failing HRESULT is raised as a .NET exception
            /// instead of being ignored.
            /// </summary>
            void SetProgressState(IntPtr hwnd, ThumbnailProgressState tbpFlags);
        }

        /// <summary>
        /// A ComImport class whose Guid is the COM class id; "new CTaskbarList()" creates the shell
        /// object through COM activation.
        /// </summary>
        [ComImport]
        [Guid("56FDF344-FD6D-11d0-958A-006097C9A090")]
        [ClassInterface(ClassInterfaceType.None)]
        private class CTaskbarList
        {
        }
    }
}
