/*
 * Declares User32 entry points for sending window messages and for registering and releasing
 * system-wide hotkeys, together with the message and modifier constants used with them. A window
 * registers a key combination under an id with RegisterHotKey. It then receives WM_HOTKEY messages
 * carrying that id, and must call UnregisterHotKey with the same handle and id to release the
 * combination.
 */
using System;
using System.Runtime.InteropServices;

namespace Tormebex.Utils
{
    /// <summary>
    /// 调用Win32API的类
    /// </summary>
    public class Win32API
    {
        [DllImport("User32.dll")]
        public static extern int SendMessage(
                IntPtr hWnd,      // handle to destination window
                int msg,  // message
                IntPtr wParam,    // first message parameter
                IntPtr lParam // second message parameter
                );

        /// <summary>
        /// fsModifier takes the MOD_ flags combined with OR; for example, MOD_CONTROL | MOD_ALT is
        /// 0x0003. A nonzero return means the hotkey was registered.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern int RegisterHotKey(
            IntPtr hWnd,
            int id,
            int fsModifier,
            int vk
        );

        [DllImport("User32.dll")]
        public static extern int UnregisterHotKey(
            IntPtr hWnd,
            int id
        );

        public const int WM_HOTKEY = 0x0312;
        public const int WM_CREATE = 0x0001;
        public const int WM_DESTROY = 0x0002;
        //表示一同按下ALT
        public const int MOD_ALT = 0x0001;
        //表示一同按下CTRL 
        public const int MOD_CONTROL = 0x0002;
        //用来表示一同按下SHIFT
        public const int MOD_SHIFT = 0x0004;
        //用来表示一同按下SPACE 
        public const int MOD_SPACE = 0x0020;
        //char 'k'
        public const int VK_K = 0x004B;


    }

}
