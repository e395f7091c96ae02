/*
 * Holds the state of the license manager window as WPF dependency properties and keeps it in step
 * with a native settings library. Property-changed callbacks push two prompt settings and two
 * selection preferences back to the native side as soon as they change, and LoadSettings and
 * LoadPreferences read them in. CheckLicenseStatus asks the native side whether a license is held
 * and sets LicenseStatus and LicenseColor; SelectLicense, ChangeLicense and ReleaseLicense each
 * refresh that status first, refuse to run in the wrong state and refresh it again afterwards.
 * Native calls return 0 for success, and errors are shown through ShowMessage or thrown as
 * InvalidOperationException.
 */
using company.cad.virtual_licenses.adapters;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Media;
using company.cad.virtual_licenses.localization;

namespace company.cad.virtual_licenses.models
{
    /// <summary>
    /// Unknown is 0 so it is both the enum default and the initial LicenseStatus; it also stands
    /// for any state CheckLicenseStatus could not resolve.
    /// </summary>
    enum VirtualLicenseStatus
    {
        Unknown = 0,
        UnPlugged = 1,
        Plugged = 2
    }

    class VirtualLicenseManagerViewModel : DependencyObject
    {
        /// <summary>
        /// LicenseStatus has no change callback; it is only written by CheckLicenseStatus and read
        /// by the operations and converters.
        /// </summary>
        public static readonly DependencyProperty LicenseStatusProperty =
            DependencyProperty.Register("LicenseStatus", typeof(VirtualLicenseStatus), typeof(VirtualLicenseManagerViewModel), new PropertyMetadata(VirtualLicenseStatus.Unknown));

        /// <summary>
        /// Changes to this property and to ShouldShowPromptOnStartup go through OnSettingsChanged,
        /// which writes the new value straight to the native side.
        /// </summary>
        public static readonly DependencyProperty SelectedTokenPlugOutPromptOptionProperty =
            DependencyProperty.Register("SelectedTokenPlugOutPromptOption", typeof(TokenPlugOutPropmptOptionValues), typeof(VirtualLicenseManagerViewModel), new FrameworkPropertyMetadata(TokenPlugOutPropmptOptionValues.Ask, new PropertyChangedCallback(OnSettingsChanged)));

        public static readonly DependencyProperty TokenPlugOutPromptOptionsProperty =
            DependencyProperty.Register("TokenPlugOutPromptOptions", typeof(ObservableCollection<TokenPlugOutOptionDescriptor>), typeof(VirtualLicenseManagerViewModel), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty ShouldShowPromptOnStartupProperty =
            DependencyProperty.Register("ShouldShowPromptOnStartup", typeof(bool), typeof(VirtualLicenseManagerViewModel), new FrameworkPropertyMetadata(true, new PropertyChangedCallback(OnSettingsChanged)));

        public static readonly DependencyProperty OptionsForShouldShowPromptOnStartupProperty =
            DependencyProperty.Register("OptionsForShouldShowPromptOnStartup", typeof(ObservableCollection<BoolValueDescriptor>), typeof(VirtualLicenseManagerViewModel), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// The two preference flags share OnPreferencesChanged, which stores both flags together,
        /// so changing either one rewrites the combined preferences value.
        /// </summary>
        public static readonly DependencyProperty AlwaysShowBucketsListProperty =
            DependencyProperty.Register("AlwaysShowBucketsList", typeof(bool), typeof(VirtualLicenseManagerViewModel), new FrameworkPropertyMetadata(false, new PropertyChangedCallback(OnPreferencesChanged)));

        public static readonly DependencyProperty AlwaysAskUserToSelectLicenseProperty =
            DependencyProperty.Register("AlwaysAskUserToSelectLicense", typeof(bool), typeof(VirtualLicenseManagerViewModel), new FrameworkPropertyMetadata(false, new PropertyChangedCallback(OnPreferencesChanged)));

        public static readonly DependencyProperty OptionsForAlwaysAskUserToSelectLicenseProperty =
          DependencyProperty.Register("OptionsForAlwaysAskUserToSelectLicense", typeof(ObservableCollection<BoolValueDescriptor>), typeof(VirtualLicenseManagerViewModel), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Stays null until CheckLicenseStatus finds a plugged token and builds a brush from its
        /// group color.
        /// </summary>
        public static readonly DependencyProperty LicenseColorProperty =
            DependencyProperty.Register("LicenseColor", typeof(Brush), typeof(VirtualLicenseManagerViewModel), new PropertyMetadata(null));

        public static readonly DependencyProperty LicenseOperationsEnabledProperty =
            DependencyProperty.Register("LicenseOperationsEnabled", typeof(bool), typeof(VirtualLicenseManagerViewModel), new PropertyMetadata(true));

        /// <summary>
        /// Whitelist of the raw ints LoadSettings accepts, so a value read from the native side
        /// that matches none of the three options is never cast into the enum.
        /// </summary>
        private static HashSet<int> ValidTokenPlugOutPropmptOptionValues = new HashSet<int>()
        {
            (int)TokenPlugOutPropmptOptionValues.Ask,
            (int)TokenPlugOutPropmptOptionValues.KeepAndClose,
            (int)TokenPlugOutPropmptOptionValues.ReleaseAndClose
        };

        /// <summary>
        /// The option lists are created here for each instance because their dependency properties
        /// default to null; the Initialize calls then fill them, and the order of each Add sets the
        /// list order.
        /// </summary>
        public VirtualLicenseManagerViewModel()
        {
            this.Window = null;
            this.TokenPlugOutPromptOptions = new ObservableCollection<TokenPlugOutOptionDescriptor>();
            this.OptionsForShouldShowPromptOnStartup = new ObservableCollection<BoolValueDescriptor>();
            this.OptionsForAlwaysAskUserToSelectLicense = new ObservableCollection<BoolValueDescriptor>();
            this.InitializeTokenPlugOutPromptOptions();
            this.InitializeOptionsForShouldShowPromptOnStartup();
            this.InitializeOptionsForAlwaysAskUserToSelectLicense();
        }

        private void AddTokenPlugOutPromptOption(string description, TokenPlugOutPropmptOptionValues value)
        {
            this.TokenPlugOutPromptOptions.Add(new TokenPlugOutOptionDescriptor(description, value));
        }

        private void InitializeTokenPlugOutPromptOptions()
        {
            // Each option pairs a resource string with the enum value it selects; the string is
            // passed where a description string is expected.
            this.AddTokenPlugOutPromptOption(new ResourceString(StringResources.IDS_SHOW_PLUGGED_TOKEN_DIALOGOPTION, "Ask"), TokenPlugOutPropmptOptionValues.Ask);
            this.AddTokenPlugOutPromptOption(new ResourceString(StringResources.IDS_KEEP_AND_CLOSE_PLUGGED_TOKEN_DIALOGOPTION, "Don't Ask, don't release the license"), TokenPlugOutPropmptOptionValues.KeepAndClose);
            this.AddTokenPlugOutPromptOption(new ResourceString(StringResources.IDS_RELEASE_AND_CLOSE_PLUGGED_TOKEN_DIALOGOPTION, "Don't Ask, release license"), TokenPlugOutPropmptOptionValues.ReleaseAndClose);
        }

        private void InitializeOptionsForShouldShowPromptOnStartup()
        {
            // True here corresponds to native value 0 in OnSettingsChanged and LoadSettings, and
            // false to 1.
            this.OptionsForShouldShowPromptOnStartup.Add(new BoolValueDescriptor(new ResourceString(StringResources.IDS_ASK_BEFORE_STARTING, "Ask before starting [PROGRAMNAME]"), true));
            this.OptionsForShouldShowPromptOnStartup.Add(new BoolValueDescriptor(new ResourceString(StringResources.IDS_DONT_ASK_BEFORE_STARTING, "Don't ask before starting"), false));
        }

        private void InitializeOptionsForAlwaysAskUserToSelectLicense()
        {
            this.OptionsForAlwaysAskUserToSelectLicense.Add(new BoolValueDescriptor(new ResourceString(StringResources.IDS_ALWAYS_PROMPT_LICENSE_SELECTION, "Ask even if there is no choice to make"), true));
            this.OptionsForAlwaysAskUserToSelectLicense.Add(new BoolValueDescriptor(new ResourceString(StringResources.IDS_AUTOMATICALLY_SELECT_LICENSE_WHEN_POSSIBLE, "Don't ask if there is no choice to make"), false));
        }

        public VirtualLicenseStatus LicenseStatus
        {
            get { return (VirtualLicenseStatus)this.GetValue(LicenseStatusProperty); }
            set { this.SetValue(LicenseStatusProperty, value); }
        }

        public TokenPlugOutPropmptOptionValues SelectedTokenPlugOutPromptOption
        {
            get { return (TokenPlugOutPropmptOptionValues)this.GetValue(SelectedTokenPlugOutPromptOptionProperty); }
            set { this.SetValue(SelectedTokenPlugOutPromptOptionProperty, value); }
        }

        public ObservableCollection<TokenPlugOutOptionDescriptor> TokenPlugOutPromptOptions
        {
            get { return (ObservableCollection<TokenPlugOutOptionDescriptor>)this.GetValue(TokenPlugOutPromptOptionsProperty); }
            set { this.SetValue(TokenPlugOutPromptOptionsProperty, value); }
        }

        public bool ShouldShowPromptOnStartup
        {
            get { return (bool)this.GetValue(ShouldShowPromptOnStartupProperty); }
            set { this.SetValue(ShouldShowPromptOnStartupProperty, value); }
        }

        public ObservableCollection<BoolValueDescriptor> OptionsForShouldShowPromptOnStartup
        {
            get { return (ObservableCollection<BoolValueDescriptor>)this.GetValue(OptionsForShouldShowPromptOnStartupProperty); }
            set { this.SetValue(OptionsForShouldShowPromptOnStartupProperty, value); }
        }

        public bool AlwaysShowBucketsList
        {
            get { return (bool)this.GetValue(AlwaysShowBucketsListProperty); }
            set { this.SetValue(AlwaysShowBucketsListProperty, value); }
        }

        public bool AlwaysAskUserToSelectLicense
        {
            get { return (bool)this.GetValue(AlwaysAskUserToSelectLicenseProperty); }
            set { this.SetValue(AlwaysAskUserToSelectLicenseProperty, value); }
        }

        public ObservableCollection<BoolValueDescriptor> OptionsForAlwaysAskUserToSelectLicense
        {
            get { return (ObservableCollection<BoolValueDescriptor>)this.GetValue(OptionsForAlwaysAskUserToSelectLicenseProperty); }
            set { this.SetValue(OptionsForAlwaysAskUserToSelectLicenseProperty, value); }
        }

        public Brush LicenseColor
        {
            get { return (Brush)this.GetValue(LicenseColorProperty); }
            set { this.SetValue(LicenseColorProperty, value); }
        }

        public bool LicenseOperationsEnabled
        {
            get { return (bool)this.GetValue(LicenseOperationsEnabledProperty); }
            set { this.SetValue(LicenseOperationsEnabledProperty, value); }
        }

        /// <summary>
        /// Optional owner for message boxes; the constructor leaves it null, and ShowMessage then
        /// shows boxes without an owner.
        /// </summary>
        public Window Window { get; set; }

        /// <summary>
        /// Runs on every effective value change of the two settings properties, including changes
        /// made by LoadSettings, which therefore write the loaded value back.
        /// </summary>
        internal static void OnSettingsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            VirtualLicenseManagerViewModel target = d as VirtualLicenseManagerViewModel;

            if (target != null)
            {
                if (e.Property == VirtualLicenseManagerViewModel.SelectedTokenPlugOutPromptOptionProperty)
                {
                    // The enum is sent as its raw int, the same form LoadSettings reads and checks
                    // against the whitelist.
                    VirtualLicenseGUI_DLL.SetTokenPlugOutPromptOption((int)target.SelectedTokenPlugOutPromptOption);
                }
                else if (e.Property == VirtualLicenseManagerViewModel.ShouldShowPromptOnStartupProperty)
                {
                    // The boolean is inverted into the native encoding: showing the prompt is 0
                    // and not showing it is 1.
                    VirtualLicenseGUI_DLL.SetPluggedTokenDialogOption(target.ShouldShowPromptOnStartup ? 0 : 1);
                }
            }
        }

        /// <summary>
        /// The `as` check skips objects of other types, since the callback is static and receives
        /// any DependencyObject.
        /// </summary>
        internal static void OnPreferencesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            VirtualLicenseManagerViewModel target = d as VirtualLicenseManagerViewModel;

            if (target != null)
            {
                target.StorePreferences();
            }
        }

        /// <summary>
        /// Used for every message this class shows, so boxes are owned by Window whenever one has
        /// been assigned.
        /// </summary>
        public MessageBoxResult ShowMessage(string text, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            if (this.Window != null)
            {
                return MessageBox.Show(Window, text, caption, button, icon);
            }
            else
            {
                return MessageBox.Show(text, caption, button, icon);
            }
        }

        /// <summary>
        /// Status is refreshed first so the check below uses the current native state rather than a
        /// stale property.
        /// </summary>
        internal void SelectLicense()
        {
            this.CheckLicenseStatus();

            // Anything but UnPlugged is refused, including Unknown, so selection only opens when
            // the native side has confirmed no license is held.
            if (this.LicenseStatus != VirtualLicenseStatus.UnPlugged)
            {
                throw new InvalidOperationException(new ResourceString(StringResources.IDS_CANNOT_SELECT_LICENSE_WHILE_HOLDING_LICENSE, "Cannot select a license, you already own a license!\nPlease, select \"Change license\" or \"Release license\"."));
            }
            else
            {
                LicenseSelectionWindow.DoModal("select");
                this.CheckLicenseStatus();
            }
        }

        /// <summary>
        /// Requires a confirmed Plugged status, fetches the plugged token, releases it through its
        /// auth token and refreshes the status on success.
        /// </summary>
        internal void ReleaseLicense()
        {
            this.CheckLicenseStatus();

            // Initialized only to satisfy the compiler; GetPluggedToken fills it through the out
            // parameter.
            TokensGroupStruct tokenGroupInfo = new TokensGroupStruct();


            if (this.LicenseStatus != VirtualLicenseStatus.Plugged)
            {
                throw new InvalidOperationException(new ResourceString(StringResources.IDS_CANNOT_RELEASE_LICENSE_WHEN_NOT_HOLDING_LICENSE, "Cannot release license. Currently, you are not owning any flexible license!"));
            }
            else if (VirtualLicenseGUI_DLL.GetPluggedToken(out tokenGroupInfo) != 0)
            {
                throw new InvalidOperationException(new ResourceString(StringResources.IDS_FAILED_TO_GET_OWNED_LICENSE, "Failed to get the owned license!"));
            }
            else
            {
                // The adapter is disposed by the using block once the release call returns or
                // throws.
                using (TokensGroupAdapter tokenGroupInfoWrapper = new TokensGroupAdapter(tokenGroupInfo))
                {
                    // A nonzero result is passed to HandleReleaseTokenError, which throws for it,
                    // so the status is refreshed only after a successful release.
                    int result = VirtualLicenseGUI_DLL.ReleaseToken(tokenGroupInfoWrapper.GetAuthToken());

                    if (result != 0)
                    {
                        HandleReleaseTokenError(result);
                    }
                    else
                    {
                        this.CheckLicenseStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of SelectLicense: a license must be held, the selection window opens in "change"
        /// mode, and the status is refreshed after the window closes.
        /// </summary>
        internal void ChangeLicense()
        {
            this.CheckLicenseStatus();

            if (this.LicenseStatus != VirtualLicenseStatus.Plugged)
            {
                throw new InvalidOperationException(new ResourceString(StringResources.IDS_CANNOT_CHANGE_LICENSE_WHEN_NOT_HOLDING_LICENSE, "Cannot change license. Currently, you are not owning any flexible license!"));
            }
            else
            {
                LicenseSelectionWindow.DoModal("change");
                this.CheckLicenseStatus();
            }
        }

        /// <summary>
        /// Resolves LicenseStatus in up to two native calls: a general status query, then a
        /// plugged-token query whose result code picks Plugged, a forced-release path, or
        /// UnPlugged.
        /// </summary>
        internal void CheckLicenseStatus()
        {
            int status = 0;
            bool success = false;

            // Reset up front so that a failed native call leaves Unknown rather than the previous
            // status.
            this.LicenseStatus = VirtualLicenseStatus.Unknown;

            success = (0 == VirtualLicenseGUI_DLL.GetVirtualLicenseStatus(out status));

            if (success)
            {
                // A nonzero status from a successful query is also treated as Unknown, and the
                // token is not queried.
                if (0 != status)
                {
                    this.LicenseStatus = VirtualLicenseStatus.Unknown;
                }
                else
                {
                    TokensGroupStruct tokenGroupInfo = new TokensGroupStruct();
                    // The int result is cast to GetPluggedTokenResultCodes so the switch can
                    // branch on named codes.
                    GetPluggedTokenResultCodes result = (GetPluggedTokenResultCodes)VirtualLicenseGUI_DLL.GetPluggedToken(out tokenGroupInfo);
                    switch (result)
                    {
                        case GetPluggedTokenResultCodes.gptOk:
                        {
                            this.LicenseStatus = VirtualLicenseStatus.Plugged;

                            // The group color is read while the adapter is alive; the brush built
                            // from it outlives the adapter.
                            using (TokensGroupAdapter tokenGroupInfoWrapper = new TokensGroupAdapter(tokenGroupInfo))
                            {
                                LicenseColor = new SolidColorBrush(tokenGroupInfoWrapper.GetGroupColor());
                            }
                        }
                        break;

                        case GetPluggedTokenResultCodes.gptLicenseNotAvailable:
                        {
                            string caption = new ResourceString(StringResources.IDS_LICENSE_NOT_AVAILABLE, "License not available");

                            // When the held license is no longer available, the code tries to
                            // release it locally and tells the user either way.
                            if (0 == VirtualLicenseGUI_DLL.ReleasePluggedToken())
                            {
                                string text = new ResourceString(StringResources.IDS_LICENSE_FORCED_RELEASE_WARNING, "The license you currently hold has been acquired by another user, possibly due to a forced release.\nAs a result, your license was released. You can acquire another license if one is available.");

                                ShowMessage(text, caption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            }
                            else
                            {
                                // The last Win32 error is read right after the failed release,
                                // before resource lookups and the message box can make further
                                // calls. Example: 5 prints as 0x00000005.
                                int errCode = Marshal.GetLastWin32Error();
                                string format = new ResourceString(StringResources.IDS_FAILED_TO_RELEASE_LICENSE_ERRORFORMAT, "Failed to release the license!\nError code: 0x{0:X8}");

                                ShowMessage(string.Format(format, errCode), caption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                
                            }
                            // Returns without setting a new status, so after this path
                            // LicenseStatus stays Unknown from the reset above.
                            return;
                        }

                        // Every result code other than gptOk and gptLicenseNotAvailable is
                        // treated as holding no license.
                        default:
                        {
                            this.LicenseStatus = VirtualLicenseStatus.UnPlugged;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Each setting is applied only when its native read returns 0; otherwise the property
        /// keeps its current value.
        /// </summary>
        internal void LoadSettings()
        {
            int value;

            if (VirtualLicenseGUI_DLL.GetPluggedTokenDialogOption(out value) == 0)
            {
                // Native 0 means show the prompt, and any other value means do not show it.
                this.ShouldShowPromptOnStartup = (value == 0) ? true : false;
            }

            if (VirtualLicenseGUI_DLL.GetTokenPlugOutPromptOption(out value) == 0)
            {
                // A value outside the whitelist leaves the current selection, Ask by default,
                // unchanged.
                if (ValidTokenPlugOutPropmptOptionValues.Contains(value))
                {
                    this.SelectedTokenPlugOutPromptOption = (TokenPlugOutPropmptOptionValues)(value);
                }
            }
        }

        /// <summary>
        /// Both flags are unpacked from one int through FlexibleLicenseSelectionPreferences.Value;
        /// if the native read fails, the flags come from a default-constructed preferences object
        /// instead.
        /// </summary>
        internal void LoadPreferences()
        {
            FlexibleLicenseSelectionPreferences preferences = new FlexibleLicenseSelectionPreferences();

            int value = 0;

            if (0 == VirtualLicenseGUI_DLL.GetFlexibleLicenseSelectionPreferences(out value))
            {
                preferences.Value = value;
            }

            // Each assignment that changes a flag fires OnPreferencesChanged, so the native store
            // is written once per changed flag; after the second assignment it holds both loaded
            // values.
            this.AlwaysShowBucketsList = preferences.AlwaysShowBucketsList;
            this.AlwaysAskUserToSelectLicense = preferences.AlwaysAskUserToSelectLicense;
        }

        /// <summary>
        /// Packs both current flags into one int and writes it, so each store always carries the
        /// pair together.
        /// </summary>
        internal void StorePreferences()
        {
            FlexibleLicenseSelectionPreferences preferences = new FlexibleLicenseSelectionPreferences()
            {
                AlwaysShowBucketsList = this.AlwaysShowBucketsList,
                AlwaysAskUserToSelectLicense = this.AlwaysAskUserToSelectLicense
            };

            VirtualLicenseGUI_DLL.SetFlexibleLicenseSelectionPreferences(preferences.Value);
        }

        /// <summary>
        /// Returns true on success; on any nonzero native result it shows the code and returns
        /// false instead of throwing.
        /// </summary>
        internal bool ResetToDefaultValues()
        {
            int result = VirtualLicenseGUI_DLL.ResetSettingsAndPreferences();

            if (result != 0)
            {
                string caption = new ResourceString(StringResources.IDS_RESET_TO_DEFAULT_VALUES, "Reset to default values");
                // The code is printed as at least four hex digits. Example: 5 prints as 0x0005.
                string format = new ResourceString(StringResources.IDS_FAILED_RESET_TO_DEFAULT_VALUES, "Failed to reset settings to default values!\nError code: 0x{0:X4}");

                string text = string.Format(format, result);

                this.ShowMessage(text, caption, MessageBoxButton.OK, MessageBoxImage.Error);

                return false;
            }

            return true;
        }
      
        /// <summary>
        /// Uses the two-call buffer pattern: first ask for the needed length, then fill a buffer of
        /// that size.
        /// </summary>
        internal void OpenUserGuideLink()
        {
            // A null buffer with length 0 makes the call return the required size in chars; zero
            // or negative means no URL, and the method does nothing.
            int bufferLenInChars = VirtualLicenseGUI_DLL.GetFlexibleLicenseUserGuideUrl(null, 0);

            if (bufferLenInChars > 0)
            {
                // The StringBuilder capacity is the size the first call reported, and that same
                // size is passed as the buffer length.
                StringBuilder sb = new StringBuilder(bufferLenInChars);

                if (VirtualLicenseGUI_DLL.GetFlexibleLicenseUserGuideUrl(sb, (uint)bufferLenInChars) == 0)
                {
                    this.OpenExternalUrl(sb.ToString(), new ResourceString(StringResources.IDS_FAILED_OPEN_USERGUIDE, "Failed to open user guide URL!"));
                }
            }
        }

        /// <summary>
        /// UseShellExecute makes the shell open the URL with its registered handler, such as the
        /// default browser. Only Win32Exception is caught; other exceptions from Process.Start
        /// reach the caller.
        /// </summary>
        private void OpenExternalUrl(string url, string msgError)
        {
            try
            {
                Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
            }
            catch (Win32Exception)
            {
                //show error message and do not throw this exception to consumer
                this.ShowMessage(msgError, new ResourceString(StringResources.IDS_VIRTUAL_LICENSE_MANAGER_WINDOWTITLE, "Flexible License Manager"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Turns a nonzero release result into an exception; only rtOk returns normally.
        /// </summary>
        private void HandleReleaseTokenError(int resultCode)
        {
            switch ((ReleaseTokenResultCodes)resultCode)
            {
                case ReleaseTokenResultCodes.rtOk:
                return;

                case ReleaseTokenResultCodes.SystemError:
                case ReleaseTokenResultCodes.PassportClientError:
                {
                    // For these two codes the detail comes from the last Win32 error, printed as
                    // eight hex digits.
                    int errCode = Marshal.GetLastWin32Error();
                    throw new InvalidOperationException(string.Format(new ResourceString(StringResources.IDS_FAILED_TO_RELEASE_LICENSE_ERRORFORMAT, "Failed to release the license!\nError code: 0x{0:X8}"), errCode));
                }
            }

            // Every other code is reported in hex with at least two digits. Example: 10 prints as
            // 0x0A and 300 as 0x12C.
            throw new InvalidOperationException($"Failed to release the license due to unexpected error while releasing the license. Error code: 0x{resultCode:X2}");
        }
    }

}
