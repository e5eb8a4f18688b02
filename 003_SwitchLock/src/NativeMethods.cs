/*
 * Declares three user32 calls for finding a window by class or title and posting it a registered
 * message.
 */
using System;
using System.Runtime.InteropServices;

namespace SwitchLock
{
  internal static class NativeMethods
  {
    /// <summary>
    /// Returns the same nonzero message id to every process that registers the same string, and 0
    /// on failure.
    /// </summary>
    [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    internal static extern uint RegisterWindowMessage(string lpString);

    /// <summary>
    /// Returns IntPtr.Zero when no top-level window matches.
    /// </summary>
    [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    internal static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

    /// <summary>
    /// Queues the message and returns without waiting for it to be handled.
    /// </summary>
    [DllImport("user32.dll", SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    internal static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
  }
}
