/*
 * Code-behind for a WPF license selection window that hosts a LicenseSelectionViewModel and passes
 * clicks and selection changes on to it. The static DoModal builds the window through a factory
 * inside STA_VirtualLinceseDialog, passes the argument string to SetParameters, then shows the
 * window modally and returns the view model's ReturnValue. SetParameters runs before the window
 * loads, so it can swap the view model, raise a top warning or relabel the start button.
 * Window_Loaded then localizes the labels, wires the Finished event that closes the window and
 * starts loading buckets in the background.
 */
using company.cad.virtual_licenses.dialogs;
using company.cad.virtual_licenses.extensions;
using company.cad.virtual_licenses.models;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using company.cad.virtual_licenses.localization;

namespace company.cad.virtual_licenses
{
    /// <summary>
    /// Interaction logic for LicenseSelectionWindow.xaml
    /// </summary>
    public partial class LicenseSelectionWindow : Window, IVirtualLicenseDialog
    {
        public LicenseSelectionWindow()
        {
            // The view model is assigned before InitializeComponent so that bindings created from
            // the markup find it.
            DataContext = new LicenseSelectionViewModel();
            InitializeComponent();
        }

        public void SetParameters(string args)
        {
            if (args == null)
                return;

            var parsedArgs = LicenseSelectionWindowArguments.Parse(args);

            var mode = parsedArgs.Mode;
            switch (mode)
            {                
                case LicenseSelectionWindowArguments.Modes.SelectLicense:
                    {
                        SetupSelectionMode();
                        break;
                    }
                case LicenseSelectionWindowArguments.Modes.ChangeLicense:
                    {
                        // Change mode replaces the view model, and the warning block below and the
                        // other handlers then act only if the new object is also a
                        // LicenseSelectionViewModel.
                        DataContext = new ChangeLicenseViewModel();
                        break;
                    }
            }

            // The forced-release warning takes precedence: if both flags are set, only its message
            // is shown.
            if (parsedArgs.ShouldWarnAboutForcedRelease)
            {
                if (DataContext is LicenseSelectionViewModel viewModel)
                    viewModel.SetTopError(new ResourceString(StringResources.IDS_LICENSE_FORCED_RELEASE_WARNING, "The license you currently hold has been acquired by another user, possibly due to a forced release.\nAs a result, your license was released. You can acquire another license if one is available."));
            }
            else if (parsedArgs.ShouldWarnAboutExpiredLicense)
            {
                if (DataContext is LicenseSelectionViewModel viewModel)
                    viewModel.SetTopError(new ResourceString(StringResources.IDS_EXPIRED_LICENSE_TOP_ERROR_MESSAGE, "The license you currently hold has expired! You can acquire another license if one is available."));
            }
        }

        public static Int32 DoModal(string args)
        {            
            try
            {
                var dialog = new STA_VirtualLinceseDialog(new VirtualLicenseDialogFactoryImpl<LicenseSelectionWindow>());
                dialog.SetParameters(args);
                return dialog.DoModal();
            }
            catch (Exception)
            {
                // Any exception while creating or showing the dialog is reported to the caller as
                // 2 instead of being thrown.
                return 2;
            }
        }

        public Int32 DoModal()
        {
            ShowDialog();
            return GetReturnValue();
        }

        public Int32 GetReturnValue()
        {
            // -1 means the data context is not a LicenseSelectionViewModel; otherwise the view
            // model supplies the code.
            if (DataContext is not LicenseSelectionViewModel viewModel) return -1;
            return viewModel.ReturnValue;
        }

        private void OnSelectionCompleted(object sender, EventArgs e)
        {
            Close();            
        }

        private void BucketsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DataContext is LicenseSelectionViewModel vm)
                vm.LoadTokensGroupsOfSelectedBucket();
        }

        private void Button_Click(Object sender, RoutedEventArgs e)
        {
            if (sender is not Button button) return;
            if (DataContext is not LicenseSelectionViewModel vm) return;
            // Each license group button carries its group key in Tag, and a button without a
            // string Tag is ignored.
            if (button.Tag is not String groupKey) return;

            vm.SelectGroupInBackground(groupKey);            
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Localized labels are loaded first, then the view model gets the window and the
            // Finished handler before the preferences and the background bucket load start.
            LoadStringResources();
            
            if (DataContext is LicenseSelectionViewModel vm)
            {
                vm.Window = this;
                vm.Finished += OnSelectionCompleted;
                vm.LoadPreferences();                
                vm.LoadBucketsInBackground();
            }
        }

        /// <summary>
        /// Maps XAML resource keys to string resource ids. LoadStringResources uses each entry to
        /// replace the fallback text in Resources, and SetResourceString can change an entry before
        /// that pass runs.
        /// </summary>
        private Dictionary<string, int> StringResourceKeys = new Dictionary<string, int>()
        {
            { "StartProgramStringRes", StringResources.IDS_TEXT_OF_STAR_PROGRAM_BUTTON },
            { "ReloadStringRes", StringResources.IDS_RELOAD },
            { "CloseStringRes", StringResources.IDS_CLOSE },
            { "SerialNumbersStringRes", StringResources.IDS_BUCKETS_LIST_HEADER },
            { "LicensesStringRes", StringResources.IDS_LICENSES_LIST_HEADER },
            { "WindowTitleStringRes", StringResources.IDS_LICENSE_SELECTION_WINDOW_TITLE },
            { "PasswordPromptLinkRes", StringResources.IDS_TEXT_OF_LINK_TO_PASSWORD_PROMPT },
        };


        private void OnClickCloseButton(object sender, RoutedEventArgs e)
        {
            Close();
        }


        private void OnClickReloadButton(object sender, RoutedEventArgs e)
        {
            if (DataContext is LicenseSelectionViewModel vm)
                vm.Reload();
        }

        private void OnClickBucketPasswordHyperlink(object sender, MouseButtonEventArgs e)
        {
            if (DataContext is LicenseSelectionViewModel vm)
                vm.UnlockSelectedBucket();

        }

        private void LoadStringResources()
        {            
            // Only keys that already hold a string in Resources are replaced; a missing key or a
            // non-string value is skipped.
            foreach (var kv in StringResourceKeys)
            {
                var resourceString = Resources[kv.Key];
                if (resourceString != null && resourceString is string)
                {
                    var id = kv.Value;
                    var s = ((string)resourceString).LoadOemString(id);
                    Resources[kv.Key] = s;
                }
            }
        }
        /// <summary>
        /// Stores the fallback text and the id together so that the later LoadStringResources pass
        /// loads the new id over the fallback; called after Window_Loaded, it would only set the
        /// fallback.
        /// </summary>
        private void SetResourceString(string key, int resourceId, string fallbackValue)
        {
            Resources[key] = fallbackValue;
            StringResourceKeys[key] = resourceId;
        }

        private void SetupSelectionMode()
        {
            // In select mode the start button reads "Select", or its localized text, instead of
            // the start-program label.
            SetResourceString("StartProgramStringRes", StringResources.IDS_TEXT_OF_SELECT_LICENSE_BUTTON, "Select");
        }

        private void OnClickRemoveBucket(object sender, RoutedEventArgs e)
        {
            if (sender is not Button button) return;
            if (DataContext is not LicenseSelectionViewModel vm) return;
            // Remove buttons carry the bucket key in Tag, following the same pattern as the group
            // buttons.
            if (button.Tag is not string bucketKey) return;

            vm.RemoveBucketByKey(bucketKey);           
        }
    }
}
