/*
 * Code-behind for a WPF dialog about a plugged license token, backed by a PluggedTokenViewModel.
 * The static DoModal creates it through STA_VirtualLinceseDialog, applies the argument string,
 * shows it modally and returns the view model's ReturnValue, or 3 if an exception occurs. The
 * argument picks a start or exit scenario, which sets which button group the view model makes
 * visible. On initialization the window localizes its labels, hands itself to the view model,
 * subscribes to the Close event and starts loading the token in the background. The button
 * handlers pass actions to the view model, and a choice that is to be remembered needs
 * confirmation first.
 */
using company.cad.virtual_licenses.dialogs;
using company.cad.virtual_licenses.extensions;
using company.cad.virtual_licenses.models;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using company.cad.virtual_licenses.localization;

namespace company.cad.virtual_licenses
{
    /// <summary>
    /// Interaction logic for PluggedTokenDialog.xaml
    /// </summary>
    public partial class PluggedTokenDialog : Window, IVirtualLicenseDialog
    {
        /// <summary>
        /// Maps XAML resource keys to string resource ids that LoadStringResources uses to replace
        /// the fallback labels.
        /// </summary>
        private Dictionary<string, int> StringResourceKeys = new Dictionary<string, int>()
        {
            { "WindowTitleStringRes", StringResources.IDS_PLUGGED_TOKEN_WINDOW_TITLE },
            { "ChangeLicenseStringRes", StringResources.IDS_TEXT_OF_CHANGE_LICENSE_BUTTON },
            { "CloseProgramStringRes", StringResources.IDS_TEXT_OF_CLOSE_PROGRAM_BUTTON },
            { "LaunchProgramStringRes", StringResources.IDS_TEXT_OF_LAUNCH_PROGRAM_BUTTON },
            { "AlwaysLaunchProgramStringRes", StringResources.IDS_TEXT_OF_ALWAYS_LAUNCH_PROGRAM_BUTTON },
            { "ReleaseAndCloseStringRes", StringResources.IDS_TEXT_OF_RELEASE_AND_CLOSE_PROGRAM_BUTTON },
            { "ReleaseAndCloseTooltipStringRes", StringResources.IDS_TOOLTIP_OF_RELEASE_AND_CLOSE_PROGRAM_BUTTON },
            { "CloseProgramTooltipStringRes", StringResources.IDS_TOOLTIP_OF_CLOSE_PROGRAM_BUTTON },
            { "RememberThisChoiceRes", StringResources.IDS_REMEMBER_THIS_CHOICE },
        };

        public PluggedTokenDialog()
        {
            // The view model is set before InitializeComponent so that bindings and the
            // Initialized handler find it.
            DataContext = new PluggedTokenViewModel();
            InitializeComponent();
        }

        public static Int32 DoModal(string args)
        {
            try
            {
                var dialog = new STA_VirtualLinceseDialog(new VirtualLicenseDialogFactoryImpl<PluggedTokenDialog>());
                dialog.SetParameters(args);
                return dialog.DoModal();
            }
            catch (Exception)
            {
                // Any exception while creating or showing the dialog becomes return code 3.
                return 3;
            }
        }

        public void SetParameters(string _params)
        {
            // A null argument string skips parsing and uses the defaults, which select the OnStart
            // scenario.
            var args = _params != null ? PluggedTokenDialogArguments.Parse(_params) : new PluggedTokenDialogArguments();
            switch (args.Scenario)
            {
                case PluggedTokenDialogArguments.Scenarios.OnExit:
                    SetupOnExitScenario();
                    break;
                case PluggedTokenDialogArguments.Scenarios.OnStart:
                // Any scenario other than OnExit, including an out-of-range value, falls back to
                // the start layout.
                default:
                    SetupOnStartScenario();
                    break;
            }
        }

        public Int32 DoModal()
        {
            ShowDialog();
            return GetReturnValue();
        }

        /// <summary>
        /// Shows the start buttons and hides the exit ones, leaving the license button state as the
        /// view model has it.
        /// </summary>
        public void SetupOnStartScenario()
        {
            if (DataContext is PluggedTokenViewModel viewModel)
            {
                viewModel.ExitOptionsVisibility = Visibility.Collapsed;
                viewModel.StartOptionsVisibility = Visibility.Visible;
            }
        }

        public void SetupOnExitScenario()
        {
            if (DataContext is PluggedTokenViewModel viewModel)
            {
                viewModel.StartOptionsVisibility = Visibility.Collapsed;
                viewModel.ExitOptionsVisibility = Visibility.Visible;
                // On exit the license button is also disabled, along with hiding the start
                // options.
                viewModel.IsLicenseButtonEnabled = false;
            }
        }

        public Int32 GetReturnValue()
        {
            // -1 signals a data context that is not a PluggedTokenViewModel.
            if (DataContext is not PluggedTokenViewModel viewModel) return -1;
            return viewModel.ReturnValue;
        }
       
        private void OnClickReleaseAndClose(object sender, RoutedEventArgs e)
        {
            if (DataContext is PluggedTokenViewModel viewModel)
            {
                viewModel.ReleaseAndClose();                
            }
        }

        private void OnClickChangeLicense(object sender, RoutedEventArgs e)
        {
            if (DataContext is PluggedTokenViewModel viewModel)
            {
                viewModel.ChangeLicense();                
            }
        }

        private void OnClickContinue(object sender, RoutedEventArgs e)
        {
            if (DataContext is PluggedTokenViewModel viewModel)
            {
                viewModel.Continue();
            }
        }

        private void Window_Initialized(object sender, EventArgs e)
        {
            LoadStringResources();

            if (DataContext is PluggedTokenViewModel viewModel)
            {
                viewModel.Window = this;
                // The view model's Close event is routed to Window.Close, which ends ShowDialog so
                // that DoModal can read ReturnValue.
                viewModel.Close += CloseModalDialogHandler;
                viewModel.LoadPluggedTokenInBackground();
            }
        }

        private void CloseModalDialogHandler(object sender, EventArgs e)
        {
            Close();
        }

        private void Window_DpiChanged(object sender, DpiChangedEventArgs e)
        {
            
        }

        /// <summary>
        /// Keeps the license on exit. When ShouldRememberChoice is set, the user first sees a
        /// warning that the dialog will stop appearing, and only Yes goes ahead.
        /// </summary>
        private void OnClickCloseWithoutReleasing(object sender, RoutedEventArgs e)
        {
            if (DataContext is PluggedTokenViewModel viewModel)
            {
                if (viewModel.ShouldRememberChoice)
                {
                    // Titles and messages are resource strings cast to string, with English
                    // fallbacks.
                    var title = (string)new ResourceString(StringResources.IDS_TEXT_OF_CLOSE_PROGRAM_BUTTON, "Keep License and Exit [PROGRAMNAME]");
                    var msg = (string)new ResourceString(StringResources.IDS_REMEMBER_KEEP_LICENSE_ON_EXIT_CHOICE_WARNING, "By proceeding, this dialog will no longer appear: every time you close [PROGRAMNAME], the license will be kept active on this computer. As a result, you will not be able to transfer the license to a different computer.\nDo you want to continue? Select Yes to confirm or No to cancel.\n\nNOTE: You can change this setting at any time by going to\n[PROGRAMNAME] Center -> Utilities -> Flexible License Manager");
                    var resp = System.Windows.MessageBox.Show(this,msg, title, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Exclamation);
                    // Any answer other than Yes does nothing, so the remembered choice is never
                    // applied without consent.
                    if (resp == System.Windows.MessageBoxResult.Yes)
                    {
                        viewModel.CloseWithoutReleasing();
                    }
                }
                else
                {
                    viewModel.CloseWithoutReleasing();
                }

            }
        }

        private void OnClickReleaseAfterClose(object sender, RoutedEventArgs e)
        {
            if (DataContext is PluggedTokenViewModel viewModel)
            {                
                if (viewModel.ShouldRememberChoice)
                {
                    // Uses the same confirmation pattern as keeping the license, but the warning
                    // is about releasing the license on each exit.
                    var title = (string)new ResourceString(StringResources.IDS_TEXT_OF_RELEASE_AND_CLOSE_PROGRAM_BUTTON, "Release License and Exit [PROGRAMNAME]");
                    var msg = (string)new ResourceString(StringResources.IDS_REMEMBER_RELEASE_LICENSE_ON_EXIT_CHOICE_WARNING, "From now on, the license will be released automatically.\nBy proceeding, this dialog will no longer appear: every time you close [PROGRAMNAME], the license will be released automatically. As a result, an active internet connection will be required at each startup to acquire the license.\nDo you want to continue? Select Yes to confirm or No to cancel.\n\nNOTE: You can change this setting at any time by going to\n[PROGRAMNAME] Center -> Utilities -> Flexible License Manager");
                    var resp = System.Windows.MessageBox.Show(this, msg, title, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Exclamation);
                    if (resp == System.Windows.MessageBoxResult.Yes)
                    {
                        viewModel.ReleaseAfterClose();
                    }
                }
                else
                {
                    viewModel.ReleaseAfterClose();
                }

            }
        }

        private void LoadStringResources()
        {
            foreach (var kv in StringResourceKeys)
            {
                // Only keys whose current resource is a string are localized; others keep their
                // value.
                var resourceString = Resources[kv.Key];
                if (resourceString != null && resourceString is string)
                {
                    var id = kv.Value;
                    var s = ((string)resourceString).LoadOemString(id);
                    Resources[kv.Key] = s;
                }
            }
        }

        private void OnClickAlwaysContinue(object sender, RoutedEventArgs e)
        {
            if (DataContext is PluggedTokenViewModel viewModel)
            {
                // Passes on the always-continue choice; unlike the exit actions, no confirmation
                // is asked here.
                viewModel.AlwaysContinue();
            }
        }

        private void OnRememberThisChoiceChecked(object sender, RoutedEventArgs e)
        {
            // Asks for confirmation as soon as the box is checked. On No, the view model's
            // ShouldRememberChoice is reset to false; Yes leaves it set.
            var title = (string)new ResourceString(StringResources.IDS_REMEMBER_THIS_CHOICE, "Remember this choice");
            var msg = (string)new ResourceString(StringResources.IDS_MESSAGE_FOR_REMEMBER_THIS_CHOICE_ON_EXIT, "By enabling this option, this dialog will no longer appear. The action you select will be applied automatically every time you close [PROGRAMNAME].\n\nDo you understand and want to enable this option? Select Yes to confirm or No to cancel.\n\nNOTE: You can change this setting at any time by going to\n[PROGRAMNAME] Center -> Utilities -> Flexible License Manager");
            var resp = System.Windows.MessageBox.Show(this, msg, title, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question);
            if (resp == System.Windows.MessageBoxResult.No)
            {
                if (DataContext is PluggedTokenViewModel viewModel)
                {
                    viewModel.ShouldRememberChoice = false;
                }
            }
        }
    }
}
