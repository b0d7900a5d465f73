using System;
using System.Runtime.InteropServices;

namespace BralaRio
{
    /// <summary>
    /// The user32 calls the forms use to drag a borderless window and to pause redrawing. Where
    /// user32 is missing (Mono on Linux) a call does nothing.
    /// </summary>
    public static class Win32
    {
        public const int WM_SETREDRAW = 0x000B;
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        public const int MOUSEEVENTF_LEFTDOWN = 0x0002;
        public const int MOUSEEVENTF_LEFTUP = 0x0004;

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern IntPtr NativeSendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        static extern bool NativeReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SetCursorPos")]
        static extern bool NativeSetCursorPos(int x, int y);
        [DllImport("user32.dll", EntryPoint = "mouse_event")]
        static extern void NativeMouseEvent(int flags, int dx, int dy, int data, int extraInfo);

        static T Call<T>(Func<T> f)
        {
            try
            {
                return f();
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
            return default(T);
        }

        public static IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            return Call(() => NativeSendMessage(hWnd, msg, wParam, lParam));
        }

        public static bool ReleaseCapture()
        {
            return Call(() => NativeReleaseCapture());
        }

        public static bool SetCursorPos(int x, int y)
        {
            return Call(() => NativeSetCursorPos(x, y));
        }

        public static void mouse_event(int flags, int dx, int dy, int data, int extraInfo)
        {
            Call(() => { NativeMouseEvent(flags, dx, dy, data, extraInfo); return 0; });
        }
    }
}
