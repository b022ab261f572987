/*
 * Declares user32 and kernel32 imports with their constants, plus overloads that fix common
 * arguments. RECT mirrors the native rectangle layout field by field, so its field order matters.
 */
using System.Runtime.InteropServices;

namespace Win32APIs;
public static class Win32APILib {
	public delegate nint HOOKPROC(int nCode, nint wParam, nint lParam);
	/// <summary>
	/// WH_CBT and HCBT_ACTIVATE share the value 5, but one selects a hook type and the other is a
	/// notification code.
	/// </summary>
	public const int WH_CBT = 5, HCBT_ACTIVATE = 5, GWL_STYLE = -16;
	public const uint WS_CAPTION = 0xC00000, WS_THICKFRAME = 0x40000;
	public const uint SWP_NOSIZE = 1, SWP_NOMOVE = 2, SWP_NOZORDER = 4, SWP_NOACTIVATE = 0x10, SWP_FRAMECHANGED = 0x20;

	public struct RECT {
		public int Left, Top, Right, Bottom;
		/// <summary>
		/// Width and Height come from the edges: Left 30 and Right 330 give a width of 300.
		/// </summary>
		public int Width => Right - Left;
		public int Height => Bottom - Top;
	}

	[DllImport("user32.dll")] static extern IntPtr SetWindowsHookEx(int idHook, HOOKPROC lpfn, IntPtr hMod, uint threadId);
	/// <summary>
	/// This overload always installs a CBT hook.
	/// </summary>
	public static IntPtr SetWindowsHookEx(HOOKPROC lpfn, IntPtr hMod, uint threadId) => SetWindowsHookEx(WH_CBT, lpfn, hMod, threadId);
	[DllImport("user32.dll")] public static extern bool UnhookWindowsHookEx(IntPtr hHook);
	[DllImport("user32.dll")] public static extern nint CallNextHookEx(IntPtr hHook, int nCode, nint wParam, nint lParam);
	[DllImport("kernel32.dll")] public static extern uint GetCurrentThreadId();

	[DllImport("user32.dll")] static extern bool GetWindowRect(IntPtr hWnd, out RECT rect);
	/// <summary>
	/// When the call fails, this returns an all-zero rectangle.
	/// </summary>
	public static RECT GetWindowRect(IntPtr hWnd) => GetWindowRect(hWnd, out RECT rect) ? rect : default;
	[DllImport("user32.dll")] public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint flags);
	/// <summary>
	/// This only moves the window: the zero size is ignored, and both z-order and activation are
	/// left unchanged.
	/// </summary>
	public static bool SetWindowPos(IntPtr hWnd, int x, int y) => SetWindowPos(hWnd, IntPtr.Zero, x, y, 0, 0, SWP_NOSIZE | SWP_NOZORDER | SWP_NOACTIVATE);

	[DllImport("user32.dll")] public static extern IntPtr FindWindowEx(IntPtr hWndParent, IntPtr hWndChildAfter, string? className, string? windowName);
	[DllImport("user32.dll")] public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint processId);
	[DllImport("user32.dll")] public static extern uint GetWindowLong(IntPtr hWnd, int index);
	[DllImport("user32.dll")] public static extern uint SetWindowLong(IntPtr hWnd, int index, uint newLong);
}
