/*
 * Starts the WPF application only when the native licensing library reports that a Flexible
 * License Manager is available; otherwise it shows a localized information message and shuts down.
 * When available, a case-insensitive /nolicenseoperations argument clears
 * LicenseOperationsEnabled, which the main window reads later.
 */
using System.Windows;

namespace company.cad.virtual_licenses {
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	public partial class App : Application {
		public App() {
			this.LicenseOperationsEnabled = true;
		}

		public bool LicenseOperationsEnabled { get; private set; }

		protected override void OnStartup(StartupEventArgs e) {
			base.OnStartup(e);

			// Only a return value of 1 counts as available; any other integer takes the shutdown
			// path.
			if (VirtualLicenseGUI_DLL.IsFlexibleLicenseManagerAvailable() == 1) { // yes
				this.ParseCommandArgs(e.Args);
			}
			else { // no
				string title = (string)new models.ResourceString(9040, "Flexible License Manager");
				MessageBox.Show((string)new models.ResourceString(9085, "This tool is not available for your license type.\nThe Flexible License Manager can only be used with [PROGRAMNAME] activated through a Flexible License."), title, MessageBoxButton.OK, MessageBoxImage.Information);
				this.Shutdown();
			}
		}

		private void ParseCommandArgs(string[] args) {
			foreach (string arg in args) {
				if (arg.Equals("/nolicenseoperations", System.StringComparison.CurrentCultureIgnoreCase)) {
					this.LicenseOperationsEnabled = false;
				}
			}
		}
	}
}
