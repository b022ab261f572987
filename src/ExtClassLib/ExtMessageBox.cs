/*
 * Centers a standard WinForms message box over its owner window. Each Show overload installs a
 * hook on the current thread before calling MessageBox.Show and removes it in a finally block. On
 * the box's HCBT_ACTIVATE notification, the hook procedure moves the box and then unhooks itself.
 * The owner and hook handles are shared static fields, so only one box can be tracked at a time.
 */
using static Win32APIs.Win32APILib;
using Microsoft.Win32;


namespace ExtClassLib;
internal static class ExtMessageBox {
	static IntPtr hOwner = IntPtr.Zero;
	static IntPtr hHook = IntPtr.Zero;
	/// <summary>
	/// The delegate is held in a static field so the garbage collector does not reclaim it while
	/// native code holds it as the hook.
	/// </summary>
	static readonly HOOKPROC hookProc = new HOOKPROC(HookProc);

	public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
		SetHook(owner);
		try {
			return MessageBox.Show(owner, text, caption, buttons, icon);
		} finally {
			Unhook();
		}
	}
	public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) {
		SetHook(owner);
		try {
			return MessageBox.Show(owner, text, caption, buttons);
		} finally {
			Unhook();
		}
	}
	public static DialogResult Show(IWin32Window owner, string text, string caption) {
		SetHook(owner);
		try {
			return MessageBox.Show(owner, text, caption);
		} finally {
			Unhook();
		}
	}
	public static DialogResult Show(IWin32Window owner, string text) {
		SetHook(owner);
		try {
			return MessageBox.Show(owner, text);
		} finally {
			Unhook();
		}
	}


	private static void SetHook(IWin32Window owner) {
		// Clears any hook left from an earlier call, so only one hook is ever installed.
		Unhook();
		hOwner = owner.Handle;
		hHook = SetWindowsHookEx(hookProc, IntPtr.Zero, GetCurrentThreadId());
	}
	private static void Unhook() {
		if (hHook != IntPtr.Zero) {
			UnhookWindowsHookEx(hHook);
			hHook = IntPtr.Zero;
		}
	}
	// WH_CBT
	private static nint HookProc(int nCode, nint wParam, nint lParam) {
		if (nCode == HCBT_ACTIVATE) {
			RECT Owner = GetWindowRect(hOwner);
			RECT MsgBox = GetWindowRect(wParam);
			// Example: with an owner at Left 100 and Width 800, and a box of Width 300, x = 100 +
			// (800 - 300) / 2 = 350.
			int x = Owner.Left + (Owner.Width - MsgBox.Width) / 2;
			int y = Owner.Top + (Owner.Height - MsgBox.Height) / 2;
			SetWindowPos(wParam, x, y);
			// Unhooks on the first activation, so later windows on this thread are not moved.
			Unhook();
		}
		return CallNextHookEx(IntPtr.Zero, nCode, wParam, lParam);
	}
}
