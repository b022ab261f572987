/*
 * Lets the user edit a target-window settings object through generated, data-bound editors. On
 * Apply, it finds a matching top-level window, restyles, moves and resizes it, and saves the
 * settings as JSON. The settings are loaded once, when the form is built, from a file beside the
 * executable, or left at their defaults if the file is missing. Because every editor writes
 * straight into that same instance, Apply always sees the current edits. The first style captured
 * when the title bar is removed is kept in the settings, so a later Apply can restore it.
 */
using System.Diagnostics;
using System.Text.Json;
using ExtClassLib;
using ExtUIFormCtrl;
using static Win32APIs.Win32APILib;

namespace TargetWindowCtrlApp;
internal class MainForm : Form {
	internal static readonly string SettingsPath = Path.Combine(Application.StartupPath, "TargetWindowSettings.json");
	internal readonly TargetWindowSettings Settings = File.Exists(SettingsPath)
		? JsonSerializer.Deserialize<TargetWindowSettings>(File.ReadAllText(SettingsPath))! : new();
	internal readonly ButtonMouseCtrlOnly ApplyButton = new() { Text = "Apply" };

	public MainForm() {
		Text = "TargetWindowCtrlApp";
		Icon = Program.AppIcon ?? Icon;
		int y = 0;
		// Each property gets an editor chosen by the runtime type of its current value: a check
		// box for bool, a full-range numeric box for int, and a text box for anything else.
		foreach (string name in "ProcessName WindowClassName WindowName WindowXPos WindowYPos WindowWidth WindowHeight UsePosition UseSize IsTitlebarLess".Split(' ')) {
			(Control editor, string property) = typeof(TargetWindowSettings).GetProperty(name)!.GetValue(Settings) switch {
				bool => (new CheckBoxMouseCtrlOnly(), "Checked"),
				int => (new NumericUpDown { Minimum = int.MinValue, Maximum = int.MaxValue }, "Value"),
				_ => ((Control)new TextBox(), "Text"),
			};
			// Incrementing y before use puts the first row at 28 and the tenth at 280, with each
			// label 4 pixels lower.
			editor.SetBounds(140, y += 28, 200, 24);
			editor.DataBindings.Add(property, Settings, name, true, DataSourceUpdateMode.OnPropertyChanged);
			Controls.Add(new Label { Text = name, Location = new(8, y + 4), AutoSize = true });
			Controls.Add(editor);
		}
		ApplyButton.Location = new(140, y + 28);
		ApplyButton.Click += Apply;
		Controls.Add(ApplyButton);
		// With ten rows, y is 280, giving a client height of 344 that leaves room for the button
		// row.
		ClientSize = new(350, y + 64);
	}

	private void Apply(object sender, EventArgs e) {
		IntPtr hWnd = IntPtr.Zero;
		uint processId;
		Process[] processes = Process.GetProcessesByName(Settings.ProcessName);
		// Passing the previous handle continues the search after it. The loop therefore walks
		// matching windows until one belongs to a process with the configured name. If none is
		// left, it warns and returns without saving.
		do {
			hWnd = FindWindowEx(IntPtr.Zero, hWnd, Settings.WindowClassName, Settings.WindowName is "" ? null : Settings.WindowName);
			if (hWnd == IntPtr.Zero) {
				ExtMessageBox.Show(this, "Target window not found.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			GetWindowThreadProcessId(hWnd, out processId);
		} while (!processes.Any(process => process.Id == processId));

		if (Settings.IsTitlebarLess) {
			uint style = GetWindowLong(hWnd, GWL_STYLE);
			// Zero means no style has been recorded yet, so repeated Applies keep the first style
			// rather than an already stripped one.
			if (Settings.DefaultWindowStyle == 0) { Settings.DefaultWindowStyle = style; }
			SetWindowLong(hWnd, GWL_STYLE, style & ~(WS_CAPTION | WS_THICKFRAME));
		} else if (Settings.DefaultWindowStyle != 0) {
			SetWindowLong(hWnd, GWL_STYLE, Settings.DefaultWindowStyle);
		}
		// The frame-changed flag makes the new style take effect, and the move or size values are
		// ignored when their Use flags are off.
		SetWindowPos(hWnd, IntPtr.Zero, Settings.WindowXPos, Settings.WindowYPos, Settings.WindowWidth, Settings.WindowHeight,
			SWP_NOZORDER | SWP_FRAMECHANGED | (Settings.UsePosition ? 0 : SWP_NOMOVE) | (Settings.UseSize ? 0 : SWP_NOSIZE));
		File.WriteAllText(SettingsPath, JsonSerializer.Serialize(Settings, new JsonSerializerOptions { WriteIndented = true }));
	}
}
