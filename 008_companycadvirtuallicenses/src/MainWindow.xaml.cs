using company.cad.virtual_licenses.extensions;
using System;
using System.Collections.Generic;
using System.Windows;

namespace company.cad.virtual_licenses {

	public partial class MainWindow : Window {
		// mapping of "string resource name" in the xaml with the global id from the dll
		// this allows to load translated strings into the controls
		static Dictionary<string, int> StringResourceKeys = new Dictionary<string, int>() {
			{ "WindowTitleStringRes", 9040 },
			{ "LicenseGroupHeaderStringRes", 9041 },
			{ "SelectLicenseStringRes", 9042 },
			{ "ChangeLicenseStringRes", 9043 },
			{ "ReleaseLicenseStringRes", 9044 },
			{ "MiscGroupHeaderStringRes", 9045 },
			{ "OnStartProgramStringRes", 9046 },
			{ "WhileOwningLicenseStringRes", 9047 },
			{ "WhileNotOwningLicenseStringRes", 9048 },
			{ "OnExitProgramStringRes", 9053 },
			{ "CloseStringRes", 9010 },
			{ "ResetSettingsRes", 9081 },
			{ "AlwaysShowSerialNumbersRes", 9098 },
			{ "ReloadRes", 9009 }
		};


		public MainWindow() {
			this.DataContext = new models.VirtualLicenseManagerViewModel();
			this.InitializeComponent();
		}

		/// <summary>
		/// Strings are loaded first so the window shows translated text before settings and license
		/// status are read.
		/// </summary>
		private void Window_Loaded(object sender, RoutedEventArgs e) {
			this.LoadStringResources();

			var viewModel = this.DataContext as models.VirtualLicenseManagerViewModel;
			if (viewModel != null) {
				App app = Application.Current as App;
				if (app != null) {
					// The switch must reach the view model before any load or status check runs,
					// otherwise those would run with operations enabled.
					viewModel.LicenseOperationsEnabled = app.LicenseOperationsEnabled;
				}
				viewModel.Window = this;

				// Order matters: settings, then preferences, then the license status, the same
				// sequence the Reload button uses.
				viewModel.LoadSettings();
				viewModel.LoadPreferences();
				viewModel.CheckLicenseStatus();
			}
		}

		private void LoadStringResources() {
			foreach (KeyValuePair<string, int> idMapping in StringResourceKeys) {
				var content = this.Resources[idMapping.Key];
				// Only string entries are replaced; a key missing from the resources yields null
				// and is skipped, leaving the XAML default.
				if (content != null && content is string) {
					int id = idMapping.Value;
					string loadedString = ((string)content).LoadOemString(id);
					// Replacing the resource updates every control bound through DynamicResource;
					// StaticResource bindings would keep the old text.
					this.Resources[idMapping.Key] = loadedString;
				}
			}
		}


		private void OnClickChangeLicense(object sender, RoutedEventArgs e) {
			var viewModel = this.DataContext as models.VirtualLicenseManagerViewModel;
			if (viewModel != null) {
				try {
					viewModel.ChangeLicense();
				} catch (Exception exc) {
					// Failures of a license operation are shown to the user instead of ending the
					// application; the title comes from resource 9057 with an English fallback.
					MessageBox.Show(exc.Message, (string)new models.ResourceString(9057, "Failed to change license"), MessageBoxButton.OK, MessageBoxImage.Error);
				}
			}
		}

		private void OnClickReleaseLicense(object sender, RoutedEventArgs e) {
			var viewModel = this.DataContext as models.VirtualLicenseManagerViewModel;
			if (viewModel != null) {
				try {
					viewModel.ReleaseLicense();
				} catch (Exception exc) {
					MessageBox.Show(exc.Message, (string)new models.ResourceString(9058, "Failed to release license"), MessageBoxButton.OK, MessageBoxImage.Error);
				}
			}
		}

		private void OnClickSelectLicense(object sender, RoutedEventArgs e) {
			var viewModel = this.DataContext as models.VirtualLicenseManagerViewModel;
			if (viewModel != null) {
				try {
					viewModel.SelectLicense();
				} catch (Exception exc) {
					MessageBox.Show(exc.Message, (string)new models.ResourceString(9059, "Failed to select license"), MessageBoxButton.OK, MessageBoxImage.Error);
				}
			}
		}

		private void OnClickCloseButton(object sender, RoutedEventArgs e) {
			this.Close();
		}

		private void OnClickResetButton(object sender, RoutedEventArgs e) {
			var viewModel = this.DataContext as models.VirtualLicenseManagerViewModel;
			// Settings are only reloaded when the reset reports success, so a refused or failed
			// reset leaves the displayed values as they were.
			if (viewModel != null && viewModel.ResetToDefaultValues()) {
				viewModel.LoadSettings();
				viewModel.LoadPreferences();
			}
		}

		private void OnClickHelp(object sender, RoutedEventArgs e) {
			var viewModel = this.DataContext as models.VirtualLicenseManagerViewModel;
			// With no view model of this type the click does nothing.
			viewModel?.OpenUserGuideLink();
		}

		/// <summary>
		/// Reload repeats the startup sequence without reloading strings.
		/// </summary>
		private void OnClickReload(object sender, RoutedEventArgs e) {
			var viewModel = this.DataContext as models.VirtualLicenseManagerViewModel;
			if (viewModel != null) {
				viewModel.LoadSettings();
				viewModel.LoadPreferences();
				viewModel.CheckLicenseStatus();
			}
		}
	}
}
