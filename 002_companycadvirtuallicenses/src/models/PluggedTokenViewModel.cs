/*
 * Drives the dialog that shows the license currently held and lets the user continue, change,
 * release or close. Loading and releasing call the native library on BackgroundWorker threads.
 * Their completion handlers push the results onto this object's Dispatcher, because dependency
 * properties may only be touched on the thread that owns them. Every outcome that ends the dialog
 * sets ReturnValue and raises the Close event, and the subscriber reads ReturnValue. ReturnValue
 * starts as CANCEL_RETURNVALUE, so a close with no choice reports cancel.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows;
using company.cad.virtual_licenses.adapters;
using company.cad.virtual_licenses.localization;

namespace company.cad.virtual_licenses.models
{
    class PluggedTokenViewModel : TokensGroupModel
    {
        /// <summary>
        /// These are the codes left in ReturnValue when Close fires. User actions set most of them,
        /// load failures set CLOSE_RETURNVALUE, a successful release sets
        /// LICENSE_RELEASED_RETURNVALUE, and CANCEL_RETURNVALUE is the starting value.
        /// </summary>
        public const int CONTINUE_RETURNVALUE                   = 0;
        public const int CHANGE_LICENSE_RETURNVALUE             = 1;
        public const int LICENSE_RELEASED_RETURNVALUE           = 2;
        public const int ERROR_RETURNVALUE                      = 3;
        public const int CANCEL_RETURNVALUE                     = 4;
        public const int RELEASE_LICENSE_RETURNVALUE            = 5;
        public const int CLOSE_RETURNVALUE                      = 6;
        public const int ALWAYS_CONTINUE_RETURNVALUE            = 7;

        public int ReturnValue { get; private set; }

        /// <summary>
        /// Null when the native data reports no positive offline seconds; it is set only after a
        /// successful load.
        /// </summary>
        public TimeSpan? RemainingOfflineUsageTime
        {
            get { return (TimeSpan?)GetValue(RemainingOfflineUsageTimeProperty); }
            set { SetValue(RemainingOfflineUsageTimeProperty, value); }
        }

        /// <summary>
        /// Cleared while a load or release is running. A release always re-enables the buttons at
        /// its end, but a load does so only when it succeeds.
        /// </summary>
        public bool AreButtonsEnabled
        {
            get { return (bool)GetValue(AreButtonsEnabledProperty); }
            set { SetValue(AreButtonsEnabledProperty, value); }
        }

        public bool IsLicenseButtonEnabled
        {
            get { return (bool)GetValue(IsLicenseButtonEnabledProperty); }
            set { SetValue(IsLicenseButtonEnabledProperty, value); }
        }

        /// <summary>
        /// When true, CloseWithoutReleasing and ReleaseAfterClose save the choice through the
        /// native library before closing.
        /// </summary>
        public bool ShouldRememberChoice
        {
            get { return (bool)GetValue(ShouldRememberChoiceProperty); }
            set { SetValue(ShouldRememberChoiceProperty, value); }
        }

        public Visibility PluggedTokenOptionsVisibility
        {
            get { return (Visibility)GetValue(PluggedTokenOptionsVisibilityProperty); }
            set { SetValue(PluggedTokenOptionsVisibilityProperty, value); }
        }

        public Visibility StartOptionsVisibility
        {
            get { return (Visibility)GetValue(StartOptionsVisibilityProperty); }
            set { SetValue(StartOptionsVisibilityProperty, value); }
        }

        public Visibility ExitOptionsVisibility
        {
            get { return (Visibility)GetValue(ExitOptionsVisibilityProperty); }
            set { SetValue(ExitOptionsVisibilityProperty, value); }
        }

        public string StatusText
        {
            get { return (string)GetValue(StatusTextProperty); }
            set { SetValue(StatusTextProperty, value); }
        }

        public PluggedTokenViewModel()
        {
            ReturnValue = CANCEL_RETURNVALUE;
            Window      = null;
        }

        /// <summary>
        /// Optional owner for message boxes; when it is null, they are shown without an owner.
        /// </summary>
        public Window Window { get; set; }
        public MessageBoxResult ShowMessage(string text, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            if (Window != null)
            {
                return MessageBox.Show(Window, text, caption, button, icon);
            }
            return MessageBox.Show(text, caption, button, icon);
        }

        public event EventHandler Close;

        public void LoadPluggedTokenInBackground()
        {
            // The buttons are disabled and the options hidden until the completion handler decides
            // what to show.
            this.AreButtonsEnabled = false;
            // The ResourceString converts to string on assignment, which loads the localized text
            // with the English text as fallback.
            this.StatusText = new ResourceString(StringResources.IDS_LOADING_PLUGGED_TOKEN, "Loading flexible license ...");
            this.PluggedTokenOptionsVisibility = Visibility.Hidden;
            var worker = new BackgroundWorker()
            {
                WorkerSupportsCancellation = false,
                WorkerReportsProgress = false,
            };
            worker.DoWork += new DoWorkEventHandler(LoadPluggedTokenHandler);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(LoadPluggedTokenCompleted);
            // LoadPluggedTokenHandler runs on a pool thread, and LoadPluggedTokenCompleted
            // consumes its result.
            worker.RunWorkerAsync();
        }
        public void ReleaseLicenseInBackground()
        {
            this.AreButtonsEnabled = false;
            this.StatusText = new ResourceString(StringResources.IDS_RELEASING_PLUGGED_TOKEN, "Releasing flexible license ...");
            var worker = new BackgroundWorker()
            {
                WorkerSupportsCancellation = false,
                WorkerReportsProgress = false,
            };
            worker.DoWork += new DoWorkEventHandler(ReleaseLicenseHandler);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ReleaseLicenseCompleted);
            // The group's Data string is read here, on the owning thread, and passed as the worker
            // argument, because the worker thread cannot read dependency properties.
            worker.RunWorkerAsync(this.Data);
        }
        /// <summary>
        /// Each of these user actions only sets ReturnValue and raises Close; with no subscriber,
        /// the value is still set but nothing closes.
        /// </summary>
        internal void ChangeLicense()
        {
            this.ReturnValue = CHANGE_LICENSE_RETURNVALUE;
            if (Close != null)
            {
                Close(this, EventArgs.Empty);
            }
        }
        internal void Continue()
        {
            this.ReturnValue = CONTINUE_RETURNVALUE;
            if (Close != null)
            {
                Close(this, EventArgs.Empty);
            }
        }
        internal void AlwaysContinue()
        {
            this.ReturnValue = ALWAYS_CONTINUE_RETURNVALUE;
            if (Close != null)
            {
                Close(this, EventArgs.Empty);
            }
        }
        internal void ReleaseAndClose()
        {
            // Closing is deferred to ReleaseLicenseCompleted, which raises Close only if the
            // release succeeds; on failure the dialog stays open with an error status.
            ReleaseLicenseInBackground();
        }
        internal void CloseWithoutReleasing()
        {
            if (this.ShouldRememberChoice)
            {
                VirtualLicenseGUI_DLL.SaveOnExitChoice(shouldAlwaysReleaseToken: false);
            }
            this.ReturnValue = CLOSE_RETURNVALUE;
            if (Close != null)
            {
                Close(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Unlike ReleaseAndClose, this releases nothing itself; it only reports
        /// RELEASE_LICENSE_RETURNVALUE, saving that preference first if asked.
        /// </summary>
        internal void ReleaseAfterClose()
        {
            if (this.ShouldRememberChoice)
            {
                VirtualLicenseGUI_DLL.SaveOnExitChoice(shouldAlwaysReleaseToken: true);
            }
            this.ReturnValue = RELEASE_LICENSE_RETURNVALUE;
            if (Close != null)
            {
                Close(this, EventArgs.Empty);
            }
        }

        private void FireCloseEvent(int returnValue)
        {
            this.ReturnValue = returnValue;
            if (Close != null)
            {
                Close(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Dispatcher.Invoke blocks until the UI thread has run the action, so these helpers work
        /// from any thread and the change is in place when they return.
        /// </summary>
        private void DispatchCloseEvent(int returnValue)
        {
            Dispatcher.Invoke(() => FireCloseEvent(returnValue));
        }
        private void DispatchStatus(string statusText)
        {
            Dispatcher.Invoke(() => this.StatusText = statusText);
        }
        private void EnableButtonsViaDispatcher(bool enable)
        {
            Dispatcher.Invoke(() => this.AreButtonsEnabled = enable);
        }
        private void LoadPluggedTokenCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            // The handlers are detached and the worker disposed before the result is processed, so
            // the worker keeps no references to this object.
            if (worker != null)
            {
                worker.DoWork -= new DoWorkEventHandler(LoadPluggedTokenHandler);
                worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(LoadPluggedTokenCompleted);
                worker.Dispose();
            }

            // e.Result is the BackgroundOperationResult set by LoadPluggedTokenHandler, and its
            // native code is cast to GetPluggedTokenResultCodes for the switch.
            var returnValue = (BackgroundOperationResult<TokensGroupStruct>)e.Result;
            var resultCode = (GetPluggedTokenResultCodes)returnValue.ResultCode;
            switch (resultCode)
            {
                case (GetPluggedTokenResultCodes.gptOk):
                    // Success also needs a data pointer and a positive size; otherwise only a
                    // missing-data status is shown and the buttons stay disabled.
                    if ((returnValue.Value.DataPtr != IntPtr.Zero) && (returnValue.Value.SizeOfData > 0))
                    {
                        TokensGroupStruct pluggedTokenStructInstance = returnValue.Value;

                        using (var pluggedTokenAdapter = new TokensGroupAdapter(pluggedTokenStructInstance))
                        {
                            TimeSpan? remainingOfflineUsageTime = null;
                            // Zero or negative seconds leave the time null; 3600 seconds become a
                            // one-hour TimeSpan.
                            if (pluggedTokenStructInstance.RemainingOfflineUsageSeconds > 0)
                            {
                                remainingOfflineUsageTime = TimeSpan.FromSeconds(pluggedTokenStructInstance.RemainingOfflineUsageSeconds);
                            }

                            // Invoke is synchronous, so the adapter finishes filling this model on
                            // the UI thread before the using block disposes it.
                            Dispatcher.Invoke(() =>
                            {
                                pluggedTokenAdapter.GetTokensGroupModelInplace(this);
                                this.StatusText = new ResourceString(StringResources.IDS_CURRENTLY_PLUGGED_TOKEN, "You currently hold the following license:");
                                this.AreButtonsEnabled = true;
                                this.PluggedTokenOptionsVisibility = Visibility.Visible;
                                this.RemainingOfflineUsageTime = remainingOfflineUsageTime;
                            });
                        }
                    }
                    else
                    {
                        DispatchStatus(new ResourceString(StringResources.IDS_MISSING_PLUGGED_TOKEN_DATA, "Missing flexible license data"));
                    }
                    break;
                case (GetPluggedTokenResultCodes.gptLicenseNotAvailable):
                {
                    var message = "";
                    var caption = new ResourceString(StringResources.IDS_LICENSE_NOT_AVAILABLE, "License not available");
                    // A license that is no longer available is released through the native library
                    // before the user is told; a zero return means the release worked.
                    if (VirtualLicenseGUI_DLL.ReleasePluggedToken() == 0)
                    {
                        message = new ResourceString(StringResources.IDS_LICENSE_FORCED_RELEASE_WARNING, "The license you currently hold has been acquired by another user, possibly due to a forced release.\nAs a result, your license was released. You can acquire another license if one is available.");
                    }
                    else
                    {
                        // The Win32 error is read right after the failing call, so no later call
                        // can overwrite it; error 5 is shown as 0x00000005.
                        var lastW32Err = Marshal.GetLastWin32Error();
                        var last_error = new ResourceString(StringResources.IDS_FAILED_TO_RELEASE_LICENSE_ERRORFORMAT, "Failed to release the license!\nError code: 0x{0:X8}");
                        message = string.Format(last_error, lastW32Err);
                    }
                    Dispatcher.Invoke(() =>
                    {
                        ShowMessage(message, caption, MessageBoxButton.OK, MessageBoxImage.Warning);
                        // The dialog closes with CLOSE_RETURNVALUE after the user dismisses the
                        // warning, whether or not the release worked.
                        FireCloseEvent(CLOSE_RETURNVALUE);
                    });
                    break;
                }
                // This is the same release-then-warn sequence as the unavailable case, with
                // expiration texts.
                case (GetPluggedTokenResultCodes.gptLicenseExpired):
                {
                    var message = "";
                    var caption = new ResourceString(StringResources.IDS_LICENSE_EXPIRED_CAPTION, "License expired");
                    if (VirtualLicenseGUI_DLL.ReleasePluggedToken() == 0)
                    {
                        message = new ResourceString(StringResources.IDS_LICENSE_EXPIRED_MESSAGE, "The license you currently hold has expired.\nAs a result, your license was released. You can acquire another license if one is available.");
                    }
                    else
                    {
                        var lastW32Err = Marshal.GetLastWin32Error();
                        var last_error = new ResourceString(StringResources.IDS_FAILED_TO_RELEASE_LICENSE_ERRORFORMAT, "Failed to release the license!\nError code: 0x{0:X8}");
                        message = string.Format(last_error, lastW32Err);
                    }
                    Dispatcher.Invoke(() =>
                    {
                        ShowMessage(message, caption, MessageBoxButton.OK, MessageBoxImage.Warning);
                        FireCloseEvent(CLOSE_RETURNVALUE);
                    });
                    break;
                }
                // The same sequence again, for a license the native side no longer finds.
                case (GetPluggedTokenResultCodes.gptLicenseNotFound):
                {
                    var message = "";
                    var caption = new ResourceString(StringResources.IDS_INVALID_LICENSE_CAPTION, "Invalid license");
                    if (VirtualLicenseGUI_DLL.ReleasePluggedToken() == 0)
                    {
                        message = new ResourceString(StringResources.IDS_INVALID_LICENSE_MESSAGE, "The license you currently hold is no longer valid.\nAs a result, your license was released. You can acquire another license if one is available.");
                    }
                    else
                    {
                        var lastW32Err = Marshal.GetLastWin32Error();
                        var last_error = new ResourceString(StringResources.IDS_FAILED_TO_RELEASE_LICENSE_ERRORFORMAT, "Failed to release the license!\nError code: 0x{0:X8}");
                        message = string.Format(last_error, lastW32Err);
                    }
                    Dispatcher.Invoke(() =>
                    {
                        ShowMessage(message, caption, MessageBoxButton.OK, MessageBoxImage.Warning);
                        FireCloseEvent(CLOSE_RETURNVALUE);
                    });
                    break;
                }
                // Any other code is shown in hex in the status text, and the dialog stays open
                // with its buttons disabled.
                default:
                {
                    var errorMsg = new ResourceString(StringResources.IDS_FAILED_LOAD_PLUGGED_TOKEN_ERRORFORMAT, "Failed to load current flexible license. Result: 0x{0:X8}");
                    DispatchStatus(string.Format(errorMsg, returnValue.ResultCode));
                    break;
                }
            }
        }
        private void LoadPluggedTokenHandler(object sender, DoWorkEventArgs e)
        {
            var returnValue = new BackgroundOperationResult<TokensGroupStruct>();
            TokensGroupStruct pluggedTokenStruct = new TokensGroupStruct();
            // Runs on the worker thread; the struct is handed back by value inside the result so
            // the completion handler can read it.
            returnValue.ResultCode = VirtualLicenseGUI_DLL.GetPluggedToken(out pluggedTokenStruct);
            returnValue.Value = pluggedTokenStruct;

            e.Result = returnValue;
        }

        private void ReleaseLicenseHandler(object sender, DoWorkEventArgs e)
        {
            // e.Argument is the Data string captured by ReleaseLicenseInBackground.
            var data = e.Argument as string;
            if (data != null)
            {
                e.Result = VirtualLicenseGUI_DLL.ReleaseToken(data);
            }
            else
            {
                // A missing Data string is reported as -1, which the completion handler shows as
                // 0xFFFFFFFF.
                e.Result = -1;
            }
        }

        private void ReleaseLicenseCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var worker = sender as BackgroundWorker;

            // The result is unboxed as a nullable int. A zero code closes the dialog with
            // LICENSE_RELEASED_RETURNVALUE, any other code is shown in hex, and a null result
            // gives the unknown-result status.
            var resultCode = (int?)e.Result;
            if (resultCode.HasValue)
            {
                if (resultCode.Value == 0)
                {
                    DispatchCloseEvent(LICENSE_RELEASED_RETURNVALUE);
                }
                else
                {
                    var formatString = new ResourceString(StringResources.IDS_FAILED_RELEASE_PLUGGED_TOKEN_ERRORFORMAT, "Failed to release license. Result: 0x{0:X8}");
                    DispatchStatus(string.Format(formatString, resultCode.Value));
                }
            }
            else
            {
                DispatchStatus(new ResourceString(StringResources.IDS_UNKNOWN_ERROR_DURING_RELEASE_PLUGGED_TOKEN, "Failed to release license. Unknown result"));
            }

            if (worker != null)
            {
                worker.DoWork -= new DoWorkEventHandler(ReleaseLicenseHandler);
                worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(ReleaseLicenseCompleted);
                worker.Dispose();
            }
            // The buttons are re-enabled on every path, including after a successful release has
            // already raised Close.
            EnableButtonsViaDispatcher(true);
        }

        /// <summary>
        /// It has no metadata, so its default is null.
        /// </summary>
        public static readonly DependencyProperty RemainingOfflineUsageTimeProperty = DependencyProperty.Register("RemainingOfflineUsageTime", typeof(TimeSpan?), typeof(PluggedTokenViewModel));

        /// <summary>
        /// By default the buttons are enabled and the choice is not remembered. The plugged-token
        /// options stay collapsed until a load succeeds, the start and exit options are hidden, and
        /// the status is empty.
        /// </summary>
        public static readonly DependencyProperty AreButtonsEnabledProperty = DependencyProperty.Register("AreButtonsEnabled", typeof(bool), typeof(PluggedTokenViewModel), new PropertyMetadata(true));
        public static readonly DependencyProperty IsLicenseButtonEnabledProperty = DependencyProperty.Register("IsLicenseButtonEnabled", typeof(bool), typeof(PluggedTokenViewModel), new PropertyMetadata(true));
        public static readonly DependencyProperty ShouldRememberChoiceProperty = DependencyProperty.Register("ShouldRememberChoice", typeof(bool), typeof(PluggedTokenViewModel), new PropertyMetadata(false));
        public static readonly DependencyProperty PluggedTokenOptionsVisibilityProperty = DependencyProperty.Register("PluggedTokenOptionsVisibility", typeof(Visibility), typeof(PluggedTokenViewModel), new PropertyMetadata(Visibility.Collapsed));
        public static readonly DependencyProperty StartOptionsVisibilityProperty = DependencyProperty.Register("StartOptionsVisibility", typeof(Visibility), typeof(PluggedTokenViewModel), new PropertyMetadata(Visibility.Hidden));
        public static readonly DependencyProperty ExitOptionsVisibilityProperty = DependencyProperty.Register("ExitOptionsVisibility", typeof(Visibility), typeof(PluggedTokenViewModel), new PropertyMetadata(Visibility.Hidden));
        public static readonly DependencyProperty StatusTextProperty = DependencyProperty.Register("StatusText", typeof(string), typeof(PluggedTokenViewModel), new PropertyMetadata(""));

    }
}// namespace company.cad.virtual_licenses.models
