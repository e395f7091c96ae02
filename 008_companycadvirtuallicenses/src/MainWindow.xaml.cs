/*
 * Hosts the license manager window and forwards its button clicks to a
 * VirtualLicenseManagerViewModel held as DataContext. On load it replaces the window's string
 * resources with localized text, copies the application's LicenseOperationsEnabled switch into the
 * view model and hands it the window. It then loads settings, preferences and license status in
 * that order. Failures in changing, releasing or selecting a license are caught and shown as error
 * message boxes with localized captions.
 */
using company.cad.virtual_licenses.extensions;
using System;
using System.Collections.Generic;
using System.Windows;
using company.cad.virtual_licenses.localization;

namespace company.cad.virtual_licenses {

	public partial class MainWindow : Window {
		// mapping of "string resource name" in the xaml with the global id from the dll
		// this allows to load translated strings into the controls
		static Dictionary<string, int> StringResourceKeys = new Dictionary<string, int>() {
			{ "WindowTitleStringRes", StringResources.IDS_VIRTUAL_LICENSE_MANAGER_WINDOWTITLE },
			{ "LicenseGroupHeaderStringRes", StringResources.IDS_LICENSE_GROUPBOX },
			{ "SelectLicenseStringRes", StringResources.IDS_SELECT_LICENSE },
			{ "ChangeLicenseStringRes", StringResources.IDS_CHANGE_LICENSE },
			{ "ReleaseLicenseStringRes", StringResources.IDS_RELEASE_LICENSE },
			{ "MiscGroupHeaderStringRes", StringResources.IDS_MISC_GROUPBOX },
			{ "OnStartProgramStringRes", StringResources.IDS_ONSTART_PROGRAM_GROUPBOX },
			{ "WhileOwningLicenseStringRes", StringResources.IDS_WHILE_HOLDING_LICENSE },
			{ "WhileNotOwningLicenseStringRes", StringResources.IDS_WHILE_NOT_HOLDING_LICENSE },
			{ "OnExitProgramStringRes", StringResources.IDS_ONEXIT_PROGRAM_GROUPBOX },
			{ "CloseStringRes", StringResources.IDS_CLOSE },
			{ "ResetSettingsRes", StringResources.IDS_RESET_TO_DEFAULT_VALUES },
			{ "AlwaysShowSerialNumbersRes", StringResources.IDS_ALWAYS_SHOW_SERIAL_NUMBERS_LIST },
			{ "ReloadRes", StringResources.IDS_RELOAD }
		};


		public MainWindow() {
			// The DataContext is set before InitializeComponent, so bindings declared in the XAML
			// resolve against the view model as soon as the controls are built.
			this.DataContext = new models.VirtualLicenseManagerViewModel();
			this.InitializeComponent();
		}

		private void Window_Loaded(object sender, RoutedEventArgs e) {
			this.LoadStringResources();

			var viewModel = this.DataContext as models.VirtualLicenseManagerViewModel;
			if (viewModel != null) {
				App app = Application.Current as App;
				if (app != null) {
					// If Application.Current is not an App, this step is skipped and the view
					// model keeps its own value.
					viewModel.LicenseOperationsEnabled = app.LicenseOperationsEnabled;
				}
				viewModel.Window = this;

				// Settings and preferences load before the status check; Reload repeats the same
				// order.
				viewModel.LoadSettings();
				viewModel.LoadPreferences();
				viewModel.CheckLicenseStatus();
			}
		}

		private void LoadStringResources() {
			foreach (KeyValuePair<string, int> idMapping in StringResourceKeys) {
				// Keys missing from Resources or not holding a string are left as they are. For
				// the others, the XAML text and the mapped id are passed to LoadOemString, and the
				// result replaces the resource under the same key.
				var content = this.Resources[idMapping.Key];
				if (content != null && content is string) {
					int id = idMapping.Value;
					string loadedString = ((string)content).LoadOemString(id);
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
					// The exception message becomes the body, and the ResourceString is passed
					// where a string caption is expected.
					MessageBox.Show(exc.Message, new models.ResourceString(StringResources.IDS_FAILED_TO_CHANGE_LICENSE, "Failed to change license"), MessageBoxButton.OK, MessageBoxImage.Error);
				}
			}
		}

		private void OnClickReleaseLicense(object sender, RoutedEventArgs e) {
			var viewModel = this.DataContext as models.VirtualLicenseManagerViewModel;
			if (viewModel != null) {
				try {
					viewModel.ReleaseLicense();
				} catch (Exception exc) {
					MessageBox.Show(exc.Message, new models.ResourceString(StringResources.IDS_FAILED_TO_RELEASE_LICENSE, "Failed to release license"), MessageBoxButton.OK, MessageBoxImage.Error);
				}
			}
		}

		private void OnClickSelectLicense(object sender, RoutedEventArgs e) {
			var viewModel = this.DataContext as models.VirtualLicenseManagerViewModel;
			if (viewModel != null) {
				try {
					viewModel.SelectLicense();
				} catch (Exception exc) {
					MessageBox.Show(exc.Message, new models.ResourceString(StringResources.IDS_FAILED_TO_SELECT_LICENSE, "Failed to select license"), MessageBoxButton.OK, MessageBoxImage.Error);
				}
			}
		}

		private void OnClickCloseButton(object sender, RoutedEventArgs e) {
			this.Close();
		}

		private void OnClickResetButton(object sender, RoutedEventArgs e) {
			var viewModel = this.DataContext as models.VirtualLicenseManagerViewModel;
			// Settings and preferences reload only when ResetToDefaultValues returns true, and
			// license status is not rechecked here, unlike in Reload.
			if (viewModel != null && viewModel.ResetToDefaultValues()) {
				viewModel.LoadSettings();
				viewModel.LoadPreferences();
			}
		}

		private void OnClickHelp(object sender, RoutedEventArgs e) {
			var viewModel = this.DataContext as models.VirtualLicenseManagerViewModel;
			// The null-conditional call does nothing when the DataContext is not the view model.
			viewModel?.OpenUserGuideLink();
		}

		private void OnClickReload(object sender, RoutedEventArgs e) {
			var viewModel = this.DataContext as models.VirtualLicenseManagerViewModel;
			if (viewModel != null) {
				// Runs the same steps as Window_Loaded, without reloading strings or copying the
				// application switch.
				viewModel.LoadSettings();
				viewModel.LoadPreferences();
				viewModel.CheckLicenseStatus();
			}
		}
	}
}
