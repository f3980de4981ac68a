/*
 * Interop declarations for WM_COPYDATA: a struct laid out like the Win32 COPYDATASTRUCT,
 * LocalAlloc and LocalFree for its data buffer, and SendMessage to deliver it to another window.
 */
using System;
using System.Runtime.InteropServices;

namespace SQLAdministration
{
    // WM_COPYDATA: hands the start parameters to the running copy of the program.
    public class Win32
    {
        public const int WM_COPYDATA = 0x004A;

        [StructLayout(LayoutKind.Sequential)]
        public struct CopyDataStruct : IDisposable
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;

            /// <summary>
            /// Frees lpData with LocalFree, so the buffer must come from LocalAlloc. Zeroing the
            /// pointer guards only this copy of the struct, since copies share the pointer.
            /// </summary>
            public void Dispose()
            {
                if (lpData != IntPtr.Zero)
                {
                    LocalFree(lpData);
                    lpData = IntPtr.Zero;
                }
            }
        }

        [DllImport("kernel32")]
        public static extern IntPtr LocalAlloc(int flag, int size);

        [DllImport("kernel32")]
        public static extern IntPtr LocalFree(IntPtr p);

        [DllImport("user32")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref CopyDataStruct lParam);
    }
}
