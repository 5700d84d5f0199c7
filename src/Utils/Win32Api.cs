/*
 * Declares the user32 hook functions and the mouse hook data layouts: a HookProc is installed with
 * SetWindowsHookEx, should pass events on through CallNextHookEx, and is removed with
 * UnhookWindowsHookEx using the returned handle.
 */
using System;
using System.Runtime.InteropServices;


namespace HMI.Utils
{
    public class Win32Api
    {
        [StructLayout(LayoutKind.Sequential)]
        public class POINT
        {
            public int x;
            public int y;
        }

        [StructLayout(LayoutKind.Sequential)]
        public class MouseHookStruct
        {
            public POINT pt;
            public int hwnd;
            public int wHitTestCode;
            public int dwExtraInfo;
        }
        /// <summary>
        /// The delegate passed to SetWindowsHookEx must stay referenced until it is unhooked, or
        /// the garbage collector can reclaim it while native code still calls it.
        /// </summary>
        public delegate int HookProc(int nCode, IntPtr wParam, IntPtr lParam);
        
        //设置钩子
        [DllImport("user32.dll", CharSet = CharSet .Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hInstance, int threadId);
        
        //取消钩子
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern bool UnhookWindowsHookEx(int idHook);
        //继续下个钩子
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern int CallNextHookEx(int idHook, int nCode, IntPtr wParam, IntPtr lParam);
        
    }
}
