/*
 * One test starts an xterm with a unique title, writes settings, clicks Apply, then checks the
 * geometry, the stripped caption and the restored style. The other test calls the protected
 * IsInputKey on the mouse-only controls through reflection.
 */
using System.Diagnostics;
using System.Reflection;
using ExtUIFormCtrl;
using TargetWindowCtrlApp;
using Xunit;
using static Win32APIs.Win32APILib;

public class Tests {
	[Fact]
	public void ApplyMovesSizesAndRestylesTheTargetWindow() {
		string title = Guid.NewGuid().ToString();
		using Process xterm = Process.Start("xterm", "-T " + title);
		IntPtr hWnd = IntPtr.Zero;
		// This waits up to 9000 ms for the window to appear, capturing its handle inside the
		// lambda.
		SpinWait.SpinUntil(() => (hWnd = FindWindowEx(IntPtr.Zero, IntPtr.Zero, "XTerm", title)) != IntPtr.Zero, 9000);
		uint style = GetWindowLong(hWnd, GWL_STYLE);
		// MainForm reads this file in a field initializer, so the file must exist before the form
		// is constructed.
		File.WriteAllText(MainForm.SettingsPath, $$"""
			{"ProcessName":"xterm","WindowClassName":"XTerm","WindowName":"{{title}}","WindowXPos":30,"WindowYPos":40,
			"WindowWidth":300,"WindowHeight":200,"UsePosition":true,"UseSize":true,"IsTaitlebarLess":true,
			"IsTaitlebarLess":false}
			""");
		using var form = new MainForm();
		form.Show();
		form.ApplyButton.PerformClick();
		RECT rect = GetWindowRect(hWnd);
		Assert.Equal((30, 40, 300, 200), (rect.Left, rect.Top, rect.Width, rect.Height));
		Assert.Equal(0u, GetWindowLong(hWnd, GWL_STYLE) & WS_CAPTION);
		Assert.DoesNotContain("IsTaitlebarLess", File.ReadAllText(MainForm.SettingsPath));

		// Clearing the flag sends the second Apply down the restore branch, which writes back the
		// style stored earlier.
		form.Settings.IsTitlebarLess = false;
		form.ApplyButton.PerformClick();
		Assert.Equal(style, GetWindowLong(hWnd, GWL_STYLE));
		xterm.Kill();
	}

	[Fact]
	public void MouseOnlyControlsTakeNavigationKeysAsInput() {
		var isInputKey = typeof(Control).GetMethod("IsInputKey", BindingFlags.NonPublic | BindingFlags.Instance)!;
		foreach (Control control in new Control[] { new ButtonMouseCtrlOnly(), new CheckBoxMouseCtrlOnly() })
			foreach (Keys key in new[] { Keys.Tab, Keys.Enter, Keys.Escape, Keys.Left, Keys.Up, Keys.Right, Keys.Down, Keys.Space })
				Assert.Equal(key != Keys.Space, isInputKey.Invoke(control, new object[] { key }));
	}
}
