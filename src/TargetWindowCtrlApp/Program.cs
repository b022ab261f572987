using System.Drawing;
using System.Drawing.Imaging;

namespace TargetWindowCtrlApp;
internal static class Program {
	private static System.Drawing.Icon LoadAppIcon() {
		using (System.IO.Stream iconStream = typeof(Program).Assembly.GetManifestResourceStream("TargetWindowCtrlApp.AppIcon.ico")) {
			if (iconStream == null) { return null; }

			return new System.Drawing.Icon(iconStream);
		}
	}
	/// <summary>
	/// Set once when Program is initialised; null if the embedded icon resource is missing, so
	/// callers must cope with no icon.
	/// </summary>
	internal static System.Drawing.Icon AppIcon { get; } = LoadAppIcon();


	/// <summary>
	/// アプリケーションのメイン エントリ ポイントです。
	/// </summary>
	[STAThread]
	private static void Main() {
		// To customize application configuration such as set high DPI settings or default font,
		// see https://aka.ms/applicationconfiguration.
		ApplicationConfiguration.Initialize();

		Application.Run(new MainForm());
	}
}
