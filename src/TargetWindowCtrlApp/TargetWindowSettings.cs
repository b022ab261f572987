/*
 * A property bag serialized with System.Text.Json that identifies a target window by process,
 * class and optional title, and stores its position, size, style and title-bar flag.
 */
using System.Text.Json.Serialization;

namespace TargetWindowCtrlApp;

public class TargetWindowSettings {
	public string ProcessName { get; set; }
	public string WindowClassName { get; set; }
	public string? WindowName { get; set; }

	public int WindowXPos { get; set; }
	public int WindowYPos { get; set; }
	public int WindowWidth { get; set; }
	public int WindowHeight { get; set; }
	public uint DefaultWindowStyle { get; set; }
	public bool IsTitlebarLess { get; set; }

	public bool UsePosition { get; set; }
	public bool UseSize { get; set; }


	/// <summary>
	/// Accepts the older misspelled JSON key, where true sets IsTitlebarLess. The getter always
	/// returns false, so WhenWritingDefault keeps this key out of written JSON.
	/// </summary>
	[JsonPropertyName("IsTaitlebarLess")]
	[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
	public bool IsTaitlebarLessCompat {
		get { return false; }
		set {
			if (value) { IsTitlebarLess = true; }
		}
	}

	public TargetWindowSettings() {
		ProcessName = "";
		WindowClassName = "";
		WindowName = "";
		IsTitlebarLess = false;
		WindowXPos = 0;
		WindowYPos = 0;
		WindowWidth = 0;
		WindowHeight = 0;
		UsePosition = false;
		UseSize = false;
		DefaultWindowStyle = 0;
	}
}
