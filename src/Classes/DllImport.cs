/*
 * Declares user32.dll functions called through P/Invoke: registering and releasing a system-wide
 * hotkey, finding and raising the foreground window, and reading which thread and process own a
 * window.
 */
using System;
using System.Runtime.InteropServices;

namespace DolphinTextEditorMenu.Classes
{
    /// <summary>
    /// Declarations of the User32.dll functions the program calls
    /// </summary>
    public static class DllImport
    {
        [DllImport("user32.dll")]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        [DllImport("user32.dll")]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Returns the thread id; the process id comes back through the out parameter.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);
    }
}
