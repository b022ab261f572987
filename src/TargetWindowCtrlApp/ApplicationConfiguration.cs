namespace TargetWindowCtrlApp;

static class ApplicationConfiguration {
	/// <summary>
	///  Initializes the application.
	/// </summary>
	public static void Initialize() {
		System.Windows.Forms.Application.EnableVisualStyles();
		// Must run before the first window is created; afterwards this call throws.
		System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
#if NET
		System.Windows.Forms.Application.SetHighDpiMode(System.Windows.Forms.HighDpiMode.SystemAware);
#endif
	}
}
