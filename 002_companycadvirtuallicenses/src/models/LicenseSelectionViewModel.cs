/*
 * Drives a WPF license-selection window that loads serial-number buckets and their license groups
 * (tokens groups) through native calls run on BackgroundWorker threads, and exposes the results as
 * dependency properties. Every operation follows the same path: disable the buttons and show a
 * status text, run the native call in DoWork, then in the completion handler unhook and dispose
 * the worker and apply the result through the Dispatcher. Groups fetched for a bucket are cached
 * on its BucketModel, so later views of that bucket reuse them until LoadGroupsInBackground clears
 * them. A successful selection sets ReturnValue and raises Finished. Most failures re-enable the
 * buttons and show a status line or a message box.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;

using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Interop;

using System.Collections.Generic;
using System.Collections.ObjectModel;

using company.cad.virtual_licenses.adapters;
using company.cad.virtual_licenses.localization;

namespace company.cad.virtual_licenses.models
{
    /// <summary>
    /// Window model whose state lives in dependency properties. The show and hide helpers below
    /// keep the status panel and the groups list from being visible at the same time.
    /// </summary>
    public class LicenseSelectionViewModel : WindowStateModel
    {
        /// <summary>
        /// Values for ReturnValue. The constructor starts it at CANCEL_RETURNVALUE, and only
        /// GroupSelectionCompleted changes it, to LICENSE_SELECTED_RETURNVALUE, just before
        /// Finished is raised.
        /// </summary>
        public const int LICENSE_SELECTED_RETURNVALUE = 0;
        public const int CANCEL_RETURNVALUE = 1;
        public const int ERROR_RETURNVALUE = 2;

        public const int CHANGE_LICENSE_ERRORS_OFFSET = 1000;

        /// <summary>
        /// Window width with the buckets list collapsed. ShowBucketsList adds
        /// BUCKETS_LIST_SECTION_WIDTH (798 + 364 = 1162) and HideBucketsList takes it off again.
        /// </summary>
        public const double INITIAL_WINDOW_WIDTH = 798.0;
        public const double BUCKETS_LIST_SECTION_WIDTH = 364.0;


        /// <summary>
        /// Replacing the collection instance re-runs CheckIfBucketCanBeRemoved through
        /// ModelPropertyChanged. Changes inside the collection are handled by the CollectionChanged
        /// handler that the constructor attaches.
        /// </summary>
        public static readonly DependencyProperty BucketsProperty =
            DependencyProperty.Register(
                "Buckets",
                typeof(ObservableCollection<BucketModel>),
                typeof(LicenseSelectionViewModel),
                new FrameworkPropertyMetadata(
                    null,
                    new PropertyChangedCallback(ModelPropertyChanged)));

        /// <summary>
        /// Set to false while a background operation or a password prompt is in progress. Its
        /// change callback also recomputes CanRemoveBucket, so removal is blocked while the window
        /// is busy.
        /// </summary>
        public static readonly DependencyProperty AreButtonsEnabledProperty =
            DependencyProperty.Register(
                "AreButtonsEnabled",
                typeof(bool),
                typeof(LicenseSelectionViewModel),
                new FrameworkPropertyMetadata(
                    false,
                    new PropertyChangedCallback(ModelPropertyChanged)));

        /// <summary>
        /// Starts collapsed to match INITIAL_WINDOW_WIDTH, which leaves out the list section. The
        /// show and hide methods compare against this value before they adjust Width.
        /// </summary>
        public static readonly DependencyProperty BucketsListVisibilityProperty =
            DependencyProperty.Register(
                "BucketsListVisibility",
                typeof(Visibility),
                typeof(LicenseSelectionViewModel),
                new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// Starts as Hidden rather than Collapsed. A Hidden WPF element keeps its layout space
        /// while it is invisible.
        /// </summary>
        public static readonly DependencyProperty GroupsListVisibilityProperty =
            DependencyProperty.Register(
                "GroupsListVisibility",
                typeof(Visibility),
                typeof(LicenseSelectionViewModel),
                new PropertyMetadata(Visibility.Hidden));

        public static readonly DependencyProperty CurrentOperationStatusVisibilityProperty =
            DependencyProperty.Register(
                "CurrentOperationStatusVisibility",
                typeof(Visibility),
                typeof(LicenseSelectionViewModel),
                new PropertyMetadata(Visibility.Collapsed));

        public static readonly DependencyProperty BucketPasswordOptionsVisibilityProperty =
            DependencyProperty.Register(
                "BucketPasswordOptionsVisibility",
                typeof(Visibility),
                typeof(LicenseSelectionViewModel),
                new PropertyMetadata(Visibility.Collapsed));

        public static readonly DependencyProperty TopErrorVisibilityProperty =
            DependencyProperty.Register(
                "TopErrorVisibility",
                typeof(Visibility),
                typeof(LicenseSelectionViewModel),
                new PropertyMetadata(Visibility.Collapsed));

        public static readonly DependencyProperty CurrentOperationStatusTextProperty =
            DependencyProperty.Register(
                "CurrentOperationStatusText",
                typeof(string),
                typeof(LicenseSelectionViewModel),
                new PropertyMetadata(""));

        public static readonly DependencyProperty TopErrorTextProperty =
            DependencyProperty.Register(
                "TopErrorText",
                typeof(string),
                typeof(LicenseSelectionViewModel),
                new PropertyMetadata(""));

        /// <summary>
        /// Null by default. Most methods check it for null, but SelectProtectedGroup and
        /// LoadGroupsInBackground dereference it and rely on their callers to have set it.
        /// </summary>
        public static readonly DependencyProperty SelectedBucketProperty =
            DependencyProperty.Register(
                "SelectedBucket",
                typeof(BucketModel),
                typeof(LicenseSelectionViewModel),
                new PropertyMetadata());

        /// <summary>
        /// Raised through the dispatcher only after the native selection call returns 0.
        /// ReturnValue is already LICENSE_SELECTED_RETURNVALUE at that point.
        /// </summary>
        public event EventHandler Finished;

        /// <summary>
        /// Read-only dependency property: only this class can write it through the key, and
        /// CheckIfBucketCanBeRemoved recomputes it.
        /// </summary>
        private static readonly DependencyPropertyKey CanRemoveBucketPropertyKey =
            DependencyProperty.RegisterReadOnly(
                "CanRemoveBucket",
                typeof(bool),
                typeof(LicenseSelectionViewModel),
                new PropertyMetadata(false));


        /// <summary>
        /// Assigning Buckets fires ModelPropertyChanged, so CanRemoveBucket is evaluated against
        /// the empty collection (false) before the CollectionChanged handler is attached. Later
        /// adds and removes go through that handler.
        /// </summary>
        public LicenseSelectionViewModel()
        {
            Width = INITIAL_WINDOW_WIDTH;

            ReturnValue = CANCEL_RETURNVALUE;
            Preferences = new FlexibleLicenseSelectionPreferences();

            AutomaticLicenseSelectionGuard = new AutomaticLicenseSelectionGuard();

            Buckets = new ObservableCollection<BucketModel>();
            Buckets.CollectionChanged += Buckets_CollectionChanged;
        }


        /// <summary>
        /// PickTokensGroupAutomatically reads it, and each GroupsLoaded disposes it at the end of
        /// its using block. Reload calls DisableOneTime on it before reloading.
        /// </summary>
        protected AutomaticLicenseSelectionGuard AutomaticLicenseSelectionGuard
        {
            get;
            private set;
        }
        

        public int ReturnValue
        {
            get;
            private set;
        }

        /// <summary>
        /// Keeps its default values unless LoadPreferences succeeds. It is read for
        /// AlwaysAskUserToSelectLicense and AlwaysShowBucketsList.
        /// </summary>
        public FlexibleLicenseSelectionPreferences Preferences
        {
            get;
            private set;
        }


        public ObservableCollection<BucketModel> Buckets
        {
            get => (ObservableCollection<BucketModel>)GetValue(BucketsProperty);
            private set => SetValue(BucketsProperty, value);
        }
        
        public bool AreButtonsEnabled
        {
            get => (bool)GetValue(AreButtonsEnabledProperty);
            set => SetValue(AreButtonsEnabledProperty, value);
        }

        public Visibility BucketsListVisibility
        {
            get => (Visibility)GetValue(BucketsListVisibilityProperty);
            set => SetValue(BucketsListVisibilityProperty, value);
        }

        public Visibility GroupsListVisibility
        {
            get => (Visibility)GetValue(GroupsListVisibilityProperty);
            set => SetValue(GroupsListVisibilityProperty, value);
        }

        public Visibility CurrentOperationStatusVisibility
        {
            get => (Visibility)GetValue(CurrentOperationStatusVisibilityProperty);
            set => SetValue(CurrentOperationStatusVisibilityProperty, value);
        }

        public Visibility BucketPasswordOptionsVisibility
        {
            get => (Visibility)GetValue(BucketPasswordOptionsVisibilityProperty);
            set => SetValue(BucketPasswordOptionsVisibilityProperty, value);
        }

        public Visibility TopErrorVisibility
        {
            get => (Visibility)GetValue(TopErrorVisibilityProperty);
            set => SetValue(TopErrorVisibilityProperty, value);
        }

        public string CurrentOperationStatusText
        {
            get => (string)GetValue(CurrentOperationStatusTextProperty);
            set => SetValue(CurrentOperationStatusTextProperty, value);
        }

        public string TopErrorText
        {
            get => (string)GetValue(TopErrorTextProperty);
            set => SetValue(TopErrorTextProperty, value);
        }

        public BucketModel SelectedBucket
        {
            get => (BucketModel)GetValue(SelectedBucketProperty);
            set => SetValue(SelectedBucketProperty, value);
        }

        public bool CanRemoveBucket
        {
            get => (bool)GetValue(CanRemoveBucketPropertyKey.DependencyProperty);
            private set => SetValue(CanRemoveBucketPropertyKey, value);
        }


        /// <summary>
        /// True only when no operation is running and there are at least two buckets. For example,
        /// two buckets with buttons enabled give true, while one bucket gives false, so
        /// RemoveBucketByKey never removes the last bucket.
        /// </summary>
        internal void CheckIfBucketCanBeRemoved()
        {
            CanRemoveBucket = AreButtonsEnabled && Buckets.Count > 1;
        }

        /// <summary>
        /// Any add, remove or clear recomputes CanRemoveBucket, including the Clear at the start of
        /// each bucket load.
        /// </summary>
        private void Buckets_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            CheckIfBucketCanBeRemoved();
        }

        /// <summary>
        /// Shared change callback for BucketsProperty and AreButtonsEnabledProperty. Both branches
        /// do the same recompute.
        /// </summary>
        private static void ModelPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LicenseSelectionViewModel self = (LicenseSelectionViewModel)d;

            if (e.Property == AreButtonsEnabledProperty)
            {
                self.CheckIfBucketCanBeRemoved();
            }
            else if (e.Property == BucketsProperty)
            {
                self.CheckIfBucketCanBeRemoved();
            }
        }

        /// <summary>
        /// The native call returns 0 on success. Any other value leaves the Preferences object from
        /// the constructor untouched, so its defaults still apply.
        /// </summary>
        internal void LoadPreferences()
        {
            if (VirtualLicenseGUI_DLL.GetFlexibleLicenseSelectionPreferences(out int preferences) == 0)
            {
                Preferences.Value = preferences;
            }
        }
        
        /// <summary>
        /// Starts the native selection of one license group. A null argument shows a message and
        /// returns with the buttons unchanged. Otherwise the buttons are disabled and the status
        /// text replaces the groups list until GroupSelectionCompleted runs. This null check also
        /// ensures that SelectGroupInBackgroundHandler receives a string it can clone.
        /// </summary>
        internal void SelectGroupInBackground(string selectedGroupData)
        {
            if (selectedGroupData == null)
            {
                ResourceString title = new ResourceString(StringResources.IDS_INVALID_TOKENS_GROUP, "Select License ID");
                ResourceString generalError = new ResourceString(StringResources.IDS_NO_TOKENS_GROUP_DATA_SELECT_LICENSE_ERROR_MESSAGE, "Failed to get the selected license ID (missing license ID data)");

                ShowMessage(generalError, title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            AreButtonsEnabled = false;

            ResourceString currentOperationMessage = new ResourceString(StringResources.IDS_PLUGIN_LICENSE_SELECTION_STATUS_TEXT, "Getting license on this computer...");
            ShowCurrentOperationStatus(currentOperationMessage);

            // Each call creates a new worker. GroupSelectionCompleted detaches both handlers and
            // disposes it.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += SelectGroupInBackgroundHandler;
            worker.RunWorkerCompleted += GroupSelectionCompleted;
            worker.WorkerReportsProgress = false;
            worker.WorkerSupportsCancellation = false;

            worker.RunWorkerAsync(selectedGroupData);
        }

        /// <summary>
        /// Carries the native bucket list and the selector from DoWork to BucketsLoaded, so the
        /// rule for which bucket to select travels with the load that produced the list.
        /// </summary>
        private class LoadBucketsResult : BackgroundOperationResult<BucketStructList>
        {
            public LoadBucketsResult()
            {
                ErrorCode = null;
                Selector = null;
            }

            public int? ErrorCode
            {
                get;
                set;
            }

            public IBucketSelector Selector
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Value holds the return of the native selection call (0 means selected), and ResultCode
        /// holds the last Win32 error. SelectedGroupData keeps the requested group so that a
        /// password-protected failure can retry the same group.
        /// </summary>
        protected class TokenSelectionResult : BackgroundOperationResult<int>
        {
            public string SelectedGroupData
            {
                get;
                set;
            }
        }

        /// <summary>
        /// The guard is told to disable once before reloading, and PickTokensGroupAutomatically
        /// checks that guard before it auto-selects a group. If a bucket is selected,
        /// SelectBucketByKey lets the rebuilt list reselect the bucket with the same key. Otherwise
        /// SelectDefaultBucket decides.
        /// </summary>
        internal void Reload()
        {
            AutomaticLicenseSelectionGuard.DisableOneTime();

            if (SelectedBucket != null)
            {
                LoadBucketsInBackground(new SelectBucketByKey(SelectedBucket.Key));
            }
            else
            {
                LoadBucketsInBackground();
            }
        }

        /// <summary>
        /// Prompts for the selected bucket's password and then retries the same group;
        /// SelectedBucket must be non-null. OK restarts SelectGroupInBackground, and Cancel returns
        /// to the groups list with buttons enabled. Any other code is shown in hex, so 5 becomes
        /// 0x00000005.
        /// </summary>
        internal void SelectProtectedGroup(string selectedGroupData)
        {
            // Modal prompt owned by this window's handle. The returned int is read as a
            // PromptBucketPasswordResultCodes value.
            int result = VirtualLicenseGUI_DLL.PromptBucketPassword(SelectedBucket.Key, GetWindowHandle());
            var promptBucketPasswordResult = (PromptBucketPasswordResultCodes)result;
            switch (promptBucketPasswordResult)
            {
                case PromptBucketPasswordResultCodes.pbpOk:
                    SelectGroupInBackground(selectedGroupData);
                    break;
                case PromptBucketPasswordResultCodes.pbpCancel:
                    ShowGroupsList();
                    AreButtonsEnabled = true;
                    break;
                default:
                    {
                        ResourceString msg = new ResourceString(StringResources.IDS_FAILED_ACCESS_PROTECTED_BUCKET_STATUS_FORMAT, "Failed to access password protected serial number!\nError code: 0x{0:X8}");

                        ShowCurrentOperationStatus(string.Format(msg, result));
                        AreButtonsEnabled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Buttons stay disabled while the modal prompt is open, and this method re-enables them
        /// only when the password was not accepted.
        /// </summary>
        internal void UnlockSelectedBucket()
        {
            AreButtonsEnabled = false;

            if (EnterSelectedBucketPassword())
            {
                LoadTokensGroupsOfSelectedBucket();
            }
            else
            {
                AreButtonsEnabled = true;
            }
        }

        /// <summary>
        /// Returns true only for pbpOk. Cancel shows the password options panel. Other codes, and a
        /// call with no selected bucket, show a status line instead. All of these non-OK cases
        /// return false.
        /// </summary>
        internal bool EnterSelectedBucketPassword()
        {
            if (SelectedBucket != null)
            {
                int result = VirtualLicenseGUI_DLL.PromptBucketPassword(SelectedBucket.Key, GetWindowHandle());
                var promptBucketPasswordResult = (PromptBucketPasswordResultCodes)result;
                switch (promptBucketPasswordResult)
                {
                    case PromptBucketPasswordResultCodes.pbpOk:
                        return true;
                    case PromptBucketPasswordResultCodes.pbpCancel:
                        ShowBucketPasswordOptions();
                        break;
                    default:
                        {
                            ResourceString msg = new ResourceString(StringResources.IDS_FAILED_ACCESS_PROTECTED_BUCKET_STATUS_FORMAT, "Failed to access password protected serial number!\nError code: 0x{0:X8}");

                            ShowCurrentOperationStatus(string.Format(msg, result));
                        }
                        break;
                }
            }
            else
            {
                ResourceString msg = new ResourceString(StringResources.IDS_NO_BUCKET_SELECTED, "Select a serial number!");

                ShowCurrentOperationStatus(msg);
            }

            return false;
        }

        /// <summary>
        /// Width grows only on a transition from a non-visible state (798 to 1162), so repeated
        /// calls do not widen the window again.
        /// </summary>
        public void ShowBucketsList()
        {
            if (BucketsListVisibility != Visibility.Visible)
            {
                Width += BUCKETS_LIST_SECTION_WIDTH;
            }

            BucketsListVisibility = Visibility.Visible;
        }

        /// <summary>
        /// Subtracts the section width only when the list was not already collapsed, so calling it
        /// twice shrinks the window once.
        /// </summary>
        public void HideBucketsList()
        {
            if (BucketsListVisibility != Visibility.Collapsed)
            {
                Width -= BUCKETS_LIST_SECTION_WIDTH;
            }

            BucketsListVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The top error is separate from the status panel: setting or clearing it changes no other
        /// visibility.
        /// </summary>
        public void ClearTopError()
        {
            TopErrorVisibility = Visibility.Collapsed;
            TopErrorText = "";
        }

        public void SetTopError(string text)
        {
            TopErrorVisibility = Visibility.Visible;
            TopErrorText = text;
        }

        /// <summary>
        /// Reuses the bucket's cached groups when IsTokensGroupsCacheValid is set and fetches them
        /// in the background otherwise. Does nothing when no bucket is selected.
        /// </summary>
        public void LoadTokensGroupsOfSelectedBucket()
        {
            if (SelectedBucket != null)
            {
                if (SelectedBucket.IsTokensGroupsCacheValid)
                {
                    ShowTokensGroupsOfSelectedBucket();
                }
                else
                {
                    LoadGroupsInBackground();
                }
            }
        }

        /// <summary>
        /// Removal needs three things: a bucket with this key (the first match if keys repeat),
        /// CanRemoveBucket, and the bucket's own CanBeRemoved. If any is missing, the call is
        /// ignored without a message.
        /// </summary>
        internal void RemoveBucketByKey(string key)
        {
            BucketModel bucket = Buckets.FirstOrDefault(x => x.Key == key);
            if (bucket != null && CanRemoveBucket && bucket.CanBeRemoved)
            {
                RemoveBucket(bucket);
            }
        }


        /// <summary>
        /// Reached when the cache is valid. A non-empty cache shows the groups list. An empty one,
        /// cached after a load returned no groups, shows the no-licenses status without another
        /// native call.
        /// </summary>
        private void ShowTokensGroupsOfSelectedBucket()
        {
            if (SelectedBucket != null && SelectedBucket.TokensGroups.Count > 0)
            {
                ShowGroupsList();
            }
            else
            {
                ResourceString citation = new ResourceString(StringResources.IDS_NO_AVAILABLE_LICENSES_LICENSE_SELECTION_STATUS_TEXT, "No available licenses from selected serial number");

                ShowCurrentOperationStatus(citation);
            }
        }

        /// <summary>
        /// Asks for confirmation and deletes the stored bucket through the native call. Only then
        /// is the bucket removed from Buckets, so a failed native removal keeps the entry in the
        /// list.
        /// </summary>
        private void RemoveBucket(BucketModel bucket)
        {
            if (bucket.Key != null)
            {
                ResourceString title = new ResourceString(StringResources.IDS_REMOVE_BUCKET_MESSAGEBOX_CAPTION, "Remove serial number");
                string question = string.Format(
                    new ResourceString(StringResources.IDS_REMOVE_BUCKET_MESSAGEBOX_PROMPT_TEXTFORMAT, "The following serial number will be removed from this computer:\n\n{0}\n\nAre you sure you want to remove it?"),
                    bucket.Label);

                MessageBoxResult answer = ShowMessage(question, title, MessageBoxButton.YesNo, MessageBoxImage.Question);

                if (answer == MessageBoxResult.Yes && RemoveStoredBucketData(bucket.Key))
                {
                    // When the removed bucket is the selected one, selection moves to a neighbour
                    // before removal. Math.Abs(index - 1) maps index 0 to 1 and index 3 to 2, and
                    // both indexes are valid while the bucket is still in the list.
                    if (SelectedBucket != null && SelectedBucket.Key != null && bucket.Key == SelectedBucket.Key)
                    {
                        if (Buckets.Count > 1)
                        {
                            int index = Buckets.IndexOf(bucket);
                            SelectedBucket = Buckets[Math.Abs(index - 1)];
                        }
                    }

                    // Raises CollectionChanged, which recomputes CanRemoveBucket; going from two
                    // buckets to one makes it false.
                    Buckets.Remove(bucket);
                }
            }
            else
            {
                ResourceString title = new ResourceString(StringResources.IDS_INVALID_SERIAL_NUMBER, "Invalid serial number");
                ResourceString warning = new ResourceString(StringResources.IDS_NO_BUCKET_DATA_REMOVAL_ERROR_MESSAGE, "Failed to remove serial number (missing serial number's data)!");

                ShowMessage(warning, title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        /// <summary>
        /// On failure the caption shows the Win32 last error in at least four hex digits (5 gives
        /// RM-0x0005), and the text comes from FlexibleLicenseErrors. Returning false makes
        /// RemoveBucket keep the entry.
        /// </summary>
        private bool RemoveStoredBucketData(string key)
        {
            var result = (RemoveStoredBucketResultCodes)VirtualLicenseGUI_DLL.RemoveStoredBucket(key);
            if (result != RemoveStoredBucketResultCodes.rsbOk)
            {
                int win32Error = Marshal.GetLastWin32Error();

                string caption = string.Format(
                    new ResourceString(StringResources.IDS_FAILED_REMOVE_BUCKET_ERROR_CAPTIONFORMAT, "Error (RM-0x{0:X4})"),
                    win32Error);

                string errorMsg = FlexibleLicenseErrors.DescribeError(result);

                ShowMessage(errorMsg, caption, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Marks the cached groups as current so LoadTokensGroupsOfSelectedBucket reuses them. It
        /// is called after successful loads, including empty ones, but not after wrong-password or
        /// other error results.
        /// </summary>
        private void EnableCacheOfSelectedBucket()
        {
            if (SelectedBucket != null)
            {
                SelectedBucket.IsTokensGroupsCacheValid = true;
            }
        }

        /// <summary>
        /// Warns only when there is exactly one bucket and none of its groups is an
        /// AvailableTokensGroupModel with a positive quantity. Quantities [0, 3] give no warning,
        /// while [0] does. Groups of other types are ignored, and with more than one bucket no
        /// message appears.
        /// </summary>
        private void VerifyTokensGroups()
        {
            if (SelectedBucket != null)
            {
                bool hasAvailableGroups = false;

                foreach (var tokensGroup in SelectedBucket.TokensGroups)
                {
                    if (!hasAvailableGroups)
                    {
                        // Once a positive quantity is found the flag stays true, and the remaining
                        // iterations skip the check.
                        var availableTokensGroup = tokensGroup as AvailableTokensGroupModel;
                        if (availableTokensGroup != null)
                        {
                            hasAvailableGroups = (availableTokensGroup.AvailableLicensesQuantity > 0);
                        }
                    }
                }

                if (Buckets.Count == 1 && !hasAvailableGroups)
                {
                    ResourceString title = new ResourceString(StringResources.IDS_NO_AVAILABLE_LICENSES_CAPTION, "No Available Licenses");
                    ResourceString msg = new ResourceString(StringResources.IDS_NO_AVAILABLE_LICENSES_MESSAGE, "There are no available licenses. Release a license from another PC, then click Reload.");

                    ShowMessage(msg, title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
        }

        /// <summary>
        /// Returns the only bucket when there is exactly one, and null otherwise. BucketsLoaded
        /// uses it when no bucket has been selected.
        /// </summary>
        private BucketModel PickBucketAutomatically()
        {
            if (Buckets.Count != 1)
            {
                return null;
            }

            return Buckets.FirstOrDefault();
        }

        /// <summary>
        /// Picks a group only if every check passes: the guard allows it, the preference does not
        /// ask for a manual choice, there is exactly one bucket, that bucket has exactly one group,
        /// and that group is an AvailableTokensGroupModel with at least one license. Any failed
        /// check returns null, and GroupsLoaded then shows the list instead.
        /// </summary>
        private TokensGroupModel PickTokensGroupAutomatically()
        {
            //Since picking tokens group automatically usually imply picking a buket automatically,
            //we need to avoid doing that if our bucket wasn't picked automatically.
            if (!AutomaticLicenseSelectionGuard.IsAutomaticSelectionAllowed)
            {
                return null;
            }

            //Do not pick a license automatically if the user wants to pick the license manually
            if (Preferences.AlwaysAskUserToSelectLicense)
            {
                return null;
            }

            if (Buckets.Count != 1)
            {
                return null;
            }

            if (SelectedBucket == null || SelectedBucket.TokensGroups == null)
            {
                return null;
            }

            if (SelectedBucket.TokensGroups.Count != 1)
            {
                return null;
            }

            var tokensGroup = SelectedBucket.TokensGroups.FirstOrDefault();
            if (tokensGroup == null)
            {
                return null;
            }

            if (tokensGroup is AvailableTokensGroupModel)
            {
                var availableTokensGroup = tokensGroup as AvailableTokensGroupModel;

                if (availableTokensGroup.AvailableLicensesQuantity > 0)
                {
                    return availableTokensGroup;
                }
            }

            return null;
        }

        /// <summary>
        /// Appends to whichever bucket is selected when it runs. GroupsLoaded calls it once per
        /// loaded group, after LoadGroupsInBackground has emptied the list.
        /// </summary>
        private void SaveTokensGroupToCache(TokensGroupModel tokensGroup)
        {
            if (SelectedBucket != null)
            {
                SelectedBucket.TokensGroups.Add(tokensGroup);
            }
        }

        private void ClearTokensGroupsCacheOfSelectedBucket()
        {
            if (SelectedBucket != null)
            {
                SelectedBucket.TokensGroups.Clear();
            }
        }

        /// <summary>
        /// SelectedBucket must be non-null. The cache is cleared before the worker starts so that
        /// GroupsLoaded fills an empty list. The key is copied to a local so the worker queries the
        /// bucket that was selected at start.
        /// </summary>
        private void LoadGroupsInBackground()
        {
            // Without a key the load is refused with a status message, and the buttons keep their
            // current state.
            if (SelectedBucket.Key == null)
            {
                ResourceString citation = new ResourceString(StringResources.IDS_INVALID_BUCKET_DATA, "Invalid serial number (missing serial number's data)!");
                ShowCurrentOperationStatus(citation);
                return;
            }

            AreButtonsEnabled = false;

            ResourceString currentOperationMessage = new ResourceString(StringResources.IDS_LOADING_AVAILABLE_LICENSES_LICENSE_SELECTION_STATUS_TEXT, "Fetching available licenses...");
            ShowCurrentOperationStatus(currentOperationMessage);

            ClearTokensGroupsCacheOfSelectedBucket();

            string bucketId = SelectedBucket.Key;

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += LoadGroupsInBackgroundHandler;
            worker.RunWorkerCompleted += GroupsLoaded;
            worker.WorkerReportsProgress = false;
            worker.WorkerSupportsCancellation = false;

            worker.RunWorkerAsync(bucketId);
        }

        /// <summary>
        /// Entry point for a plain load. Reload uses the selector overload instead, so that it
        /// keeps the current bucket.
        /// </summary>
        public void LoadBucketsInBackground()
        {
            LoadBucketsInBackground(new SelectDefaultBucket());
        }

        /// <summary>
        /// Clearing Buckets first rebuilds the list from the native result. The clear also raises
        /// CollectionChanged, so CanRemoveBucket drops to false during the load. SelectedBucket is
        /// not reset here.
        /// </summary>
        private void LoadBucketsInBackground(IBucketSelector selector)
        {
            Buckets.Clear();

            AreButtonsEnabled = false;

            ResourceString currentOperationMessage = new ResourceString(StringResources.IDS_LOADING_BUCKETS_STATUS_TEXT, "Loading serial numbers...");
            ShowCurrentOperationStatus(currentOperationMessage);

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += LoadBucketsInBackgroundHandler;
            worker.RunWorkerCompleted += BucketsLoaded;
            worker.WorkerReportsProgress = false;
            worker.WorkerSupportsCancellation = false;

            worker.RunWorkerAsync(selector);
        }

        /// <summary>
        /// Order matters here: ShowCurrentOperationStatus hides the password options, so the
        /// options are made visible only after the status is set.
        /// </summary>
        protected void ShowBucketPasswordOptions()
        {
            ResourceString citation = new ResourceString(StringResources.IDS_WRONG_BUCKET_PASSWORD_LICENSE_SELECTION_STATUS_TEXT, "The selected serial number is protected by a password");

            ShowCurrentOperationStatus(citation);
            BucketPasswordOptionsVisibility = Visibility.Visible;
        }

        protected void HideBucketPasswordOptions()
        {
            BucketPasswordOptionsVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The groups list and the status panel exclude each other: this hides the status and the
        /// password panel, and ShowCurrentOperationStatus hides the groups list.
        /// </summary>
        protected void ShowGroupsList()
        {
            GroupsListVisibility = Visibility.Visible;
            HideBucketPasswordOptions();
            HideCurrentOperationStatus();
        }

        protected void HideGroupsList()
        {
            GroupsListVisibility = Visibility.Hidden;
        }

        /// <summary>
        /// Any status message replaces both the groups list and the password options.
        /// </summary>
        private void ShowCurrentOperationStatus(string status)
        {
            CurrentOperationStatusText = status;

            CurrentOperationStatusVisibility = Visibility.Visible;
            HideBucketPasswordOptions();
            HideGroupsList();
        }

        private void HideCurrentOperationStatus()
        {
            CurrentOperationStatusText = "";
            CurrentOperationStatusVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Completion handler for the bucket load. Only the gbOk branch touches Buckets. Each
        /// branch may replace postLoadAction, which runs last through the dispatcher after the
        /// worker is detached and disposed. If e.Result is null, the default action only re-enables
        /// the buttons.
        /// </summary>
        private void BucketsLoaded(object sender, RunWorkerCompletedEventArgs e)
        {
            // Default final step. When a bucket matches the selector, this is replaced by an
            // action that only sets SelectedBucket, so in that case this method does not re-enable
            // the buttons.
            Action postLoadAction = () => { AreButtonsEnabled = true; };

            var worker = sender as BackgroundWorker;
            if (e.Result != null)
            {
                var result = (LoadBucketsResult)e.Result;
                var status = (GetBucketsResultCodes)result.ResultCode;
                switch (status)
                {
                    case GetBucketsResultCodes.gbOk:
                        {
                            // The adapter wraps the native list and is disposed when the using
                            // block ends, after every model has been taken from it.
                            using (var adapter = new BucketListAdapter(result.Value))
                            {
                                for (int i = 0; i < adapter.Count; i++)
                                {
                                    // Dispatcher.Invoke runs synchronously, so the lambda reads
                                    // the current i before the loop moves on. Buckets is a
                                    // dependency property and is changed on the dispatcher's
                                    // thread.
                                    Dispatcher.Invoke(() =>
                                    {
                                        BucketModel model = adapter.GetModelAt(i);
                                        Buckets.Add(model);

                                        BucketStruct bucket = adapter.GetBucketAt(i);
                                        // Every match replaces postLoadAction, so if several
                                        // buckets match, the last one in the list becomes
                                        // SelectedBucket.
                                        bool isSelected = result.Selector.Select(bucket);
                                        if (isSelected)
                                        {
                                            postLoadAction = () => { SelectedBucket = model; };
                                        }
                                    });
                                }

                                // The list is shown for two or more buckets, or when the
                                // preference asks for it. Otherwise it is hidden, and a lone
                                // bucket is selected if nothing is selected yet. With zero
                                // buckets, PickBucketAutomatically returns null and nothing is
                                // selected.
                                if (adapter.Count > 1 || Preferences.AlwaysShowBucketsList)
                                {
                                    Dispatcher.Invoke(() => { ShowBucketsList(); });
                                }
                                else
                                {
                                    Dispatcher.Invoke(() =>
                                    {
                                        HideBucketsList();

                                        //Auto-Select the only bucket if none was selected
                                        if (SelectedBucket == null)
                                        {
                                            SelectedBucket = PickBucketAutomatically();
                                        }
                                    });
                                }
                            }
                        }
                        break;
                    // Both connectivity codes share one message and re-enable the buttons so that
                    // Reload can be clicked.
                    case GetBucketsResultCodes.gbClientIsOffline:
                    case GetBucketsResultCodes.gbServersNotReachable:
                        {
                            postLoadAction = () =>
                            {
                                ShowCurrentOperationStatus(new ResourceString(0, "Failed to load serial numbers: connection timed out!\nPlease check your internet connection and click Reload to try again."));
                                AreButtonsEnabled = true;
                            };
                        }
                        break;
                    // Any other code shows the numeric result in hex, so 12 appears as 0x0000000C.
                    default:
                        {
                            postLoadAction = () =>
                            {
                                ResourceString msg = new ResourceString(StringResources.IDS_FAILED_TO_LOAD_BUCKETS_LICENSE_SELECTION_STATUS_FORMAT, "Failed to load serial numbers! Error code: 0x{0:X8}");
                                ShowCurrentOperationStatus(string.Format(msg, result.ResultCode));
                                AreButtonsEnabled = true;
                            };
                        }
                        break;
                }
            }

            // Each load creates its own worker, so the handlers are detached and the worker is
            // disposed before the final action runs.
            if (worker != null)
            {
                worker.DoWork -= LoadBucketsInBackgroundHandler;
                worker.RunWorkerCompleted -= BucketsLoaded;

                worker.Dispose();
            }

            // Runs whichever final action the branches left: select a bucket, show an error, or
            // just re-enable the buttons.
            Dispatcher.Invoke(postLoadAction);
        }

        /// <summary>
        /// Runs on the worker thread. It only calls the native function and packages the result,
        /// leaving all UI changes to BucketsLoaded. The struct fields are zeroed before the call,
        /// and Value is stored whatever the result code. ErrorCode gets the last Win32 error only
        /// when the code is non-zero.
        /// </summary>
        private void LoadBucketsInBackgroundHandler(object sender, DoWorkEventArgs e)
        {
            BucketStructList bucketList;
            bucketList.Count = 0;
            bucketList.ItemsPtr = IntPtr.Zero;

            var result = new LoadBucketsResult();
            result.Selector = e.Argument as IBucketSelector;

            result.ResultCode = VirtualLicenseGUI_DLL.GetBuckets(out bucketList);
            if (result.ResultCode != 0)
            {
                result.ErrorCode = Marshal.GetLastWin32Error();
            }

            result.Value = bucketList;

            e.Result = result;
        }

        /// <summary>
        /// Completion handler for the group load. The using block disposes the guard after
        /// postLoadAction has run, because Dispatcher.Invoke is synchronous. The default action
        /// either auto-selects a single available group or shows the list, marks the cache valid
        /// and verifies the groups. The empty, wrong-password and error branches replace that
        /// action.
        /// </summary>
        private void GroupsLoaded(object sender, RunWorkerCompletedEventArgs e)
        {
            using (AutomaticLicenseSelectionGuard)
            {
                Action postLoadAction = () =>
                {
                    var tokensGroup = PickTokensGroupAutomatically();
                    if (tokensGroup != null)
                    {
                        SelectGroupInBackground(tokensGroup.Data);
                    }
                    else
                    {
                        AreButtonsEnabled = true;
                        ShowGroupsList();

                        EnableCacheOfSelectedBucket();
                        VerifyTokensGroups();
                    }
                };

                var worker = sender as BackgroundWorker;
                if (e.Result != null)
                {
                    var result = (BackgroundOperationResult<TokensGroupStructList>)e.Result;
                    var status = (GetTokensGroupsResultCodes)result.ResultCode;
                    switch (status)
                    {
                        case GetTokensGroupsResultCodes.gtgOk:
                            {
                                // Adds the models to the bucket's cache one at a time. After the
                                // loop, the default action chooses between auto-selection and
                                // showing the list.
                                if (result.Value.Count > 0)
                                {
                                    using (var adapter = new TokensGroupListAdapter(result.Value))
                                    {
                                        for (int i = 0; i < adapter.Count; i++)
                                        {
                                            Dispatcher.Invoke(() =>
                                            {
                                                SaveTokensGroupToCache(adapter.GetModelAt(i));
                                            });
                                        }
                                    }
                                }
                                else
                                {
                                    // An empty result is still marked as a valid cache, so later
                                    // views of this bucket show the no-licenses status without
                                    // calling the native function again.
                                    postLoadAction = () =>
                                    {
                                        AreButtonsEnabled = true;
                                        ShowCurrentOperationStatus(new ResourceString(StringResources.IDS_NO_AVAILABLE_LICENSES_LICENSE_SELECTION_STATUS_TEXT, "No available licenses from selected serial number"));

                                        EnableCacheOfSelectedBucket();
                                    };
                                }
                            }
                            break;
                        // A wrong password leads to the password prompt. If the password is
                        // accepted, UnlockSelectedBucket calls LoadTokensGroupsOfSelectedBucket.
                        case GetTokensGroupsResultCodes.gtgWrongBucketPassword:
                            {
                                postLoadAction = () => { UnlockSelectedBucket(); };
                            }
                            break;
                        // If e.Result is null, none of these branches runs. The default action
                        // then sees an empty cache, so no group is auto-picked and the list is
                        // shown.
                        default:
                            {
                                postLoadAction = () =>
                                {
                                    string errorMsg = new ResourceString(StringResources.IDS_FAILED_TO_LOAD_TOKENS_LICENSE_SELECTION_STATUS_FORMAT, "Failed to load license IDs! Error Code: 0x{0:X8}");
                                    ShowCurrentOperationStatus(string.Format(errorMsg, result.ResultCode));
                                    AreButtonsEnabled = true;
                                };
                            }
                            break;
                    }
                }

                if (worker != null)
                {
                    worker.DoWork -= LoadGroupsInBackgroundHandler;
                    worker.RunWorkerCompleted -= GroupsLoaded;

                    worker.Dispose();
                }

                Dispatcher.Invoke(postLoadAction);
            }
        }

        /// <summary>
        /// Runs on the worker thread with the key captured in LoadGroupsInBackground. On a non-zero
        /// result Value is reset to a zeroed list.
        /// </summary>
        private void LoadGroupsInBackgroundHandler(object sender, DoWorkEventArgs e)
        {
            string bucketKey = (string)e.Argument;
            var result = new BackgroundOperationResult<TokensGroupStructList>();

            TokensGroupStructList tokensGroupsList;
            tokensGroupsList.Count = 0;
            tokensGroupsList.ItemsPtr = IntPtr.Zero;

            result.ResultCode = VirtualLicenseGUI_DLL.GetTokenGroups(bucketKey, out tokensGroupsList);
            if (result.ResultCode == 0)
            {
                result.Value = tokensGroupsList;
            }
            else
            {
                result.Value = default(TokensGroupStructList);
            }

            e.Result = result;
        }

        /// <summary>
        /// Handles two outcomes. When the native return value equals erBucketProtected, the user is
        /// told the bucket needs a password, and SelectProtectedGroup prompts and retries the same
        /// group. Any other failure shows the Win32 error in the caption (5 gives Error
        /// (GS-0x00000005)), then re-enables the buttons and shows the groups list.
        /// </summary>
        protected virtual void HandleGroupSelectionError(TokenSelectionResult result)
        {
            string errorMsg = "";
            string caption = "";
            ResourceString windowTitle = null;

            // errorCode holds the Win32 last error, while lastError holds the value that the
            // selection call returned.
            int errorCode = result.ResultCode;
            int lastError = result.Value;

            if (lastError == (int)LicenseErrors.erBucketProtected)
            {
                caption = new ResourceString(StringResources.IDS_WRONG_BUCKET_PASSWORD_MESSAGEBOX_CAPTION, "Password required");

                errorMsg = new ResourceString(StringResources.IDS_WRONG_BUCKET_PASSWORD_MESSAGEBOX_TEXT, 
                    "Failed to use the selected license. The license is associated with a serial number that is protected by password!");
                
                Dispatcher.Invoke(() =>
                {
                    ShowMessage(errorMsg, caption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    SelectProtectedGroup(result.SelectedGroupData);
                });
            }
            else
            {
                windowTitle = new ResourceString(StringResources.IDS_LICENSE_SELECTION_ERROR_MESSAGEBOX_CAPTION_FORMAT, "Error (GS-0x{0:X8})");
                caption = string.Format(windowTitle, errorCode);

                errorMsg = new ResourceString(StringResources.IDS_LICENSE_SELECTION_ERROR_MESSAGEBOX_TEXT, "Failed to get the selected license!");

                Dispatcher.Invoke(() =>
                {
                    ShowMessage(errorMsg, caption, MessageBoxButton.OK, MessageBoxImage.Error);
                    AreButtonsEnabled = true;

                    ShowGroupsList();
                });
            }

        }

        /// <summary>
        /// Runs on the worker thread. Value receives the selection call's result, with 0 meaning
        /// success, and on failure ResultCode is replaced by the last Win32 error. With a null
        /// argument the defaults from SelectGroupInBackgroundHandler remain, and a Value of
        /// Int32.MaxValue counts as a failure.
        /// </summary>
        protected virtual void DoSelectGroupInBackground(string selectedGroupData, TokenSelectionResult result)
        {
            if (selectedGroupData != null)
            {
                result.Value = VirtualLicenseGUI_DLL.UserSelectVirtualLicense(selectedGroupData);
                if (result.Value != 0)
                {
                    result.ResultCode = Marshal.GetLastWin32Error();
                }
            }
        }

        /// <summary>
        /// Detaches and disposes the worker first. It then either records success and raises
        /// Finished, passes a non-zero Value to HandleGroupSelectionError, or, when no result came
        /// back, shows a generic error and returns to the groups list.
        /// </summary>
        private void GroupSelectionCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            if (worker != null)
            {
                worker.DoWork -= SelectGroupInBackgroundHandler;
                worker.RunWorkerCompleted -= GroupSelectionCompleted;

                worker.Dispose();
            }

            if (e.Result != null)
            {
                var result = (TokenSelectionResult)e.Result;

                // ReturnValue is set before Finished is raised, so handlers read
                // LICENSE_SELECTED_RETURNVALUE.
                if (result.Value == 0)
                {
                    Dispatcher.Invoke(() =>
                    {
                        ReturnValue = LICENSE_SELECTED_RETURNVALUE;
                        Finished?.Invoke(this, new EventArgs());
                    });
                }
                else
                {
                    HandleGroupSelectionError(result);
                }
            }
            else
            {
                ResourceString caption = new ResourceString(StringResources.IDS_BACKGROUND_TASK_ERROR_MESSAGEBOX_CAPTION, "License selection failed");
                ResourceString errorMsg = new ResourceString(StringResources.IDS_BACKGROUND_TASK_ERROR_MESSAGEBOX_TEXT, "Failed to use the selected license!\nUnexpected result from background task.");
                
                Dispatcher.Invoke(() =>
                {
                    ShowMessage(errorMsg, caption, MessageBoxButton.OK, MessageBoxImage.Error);
                    AreButtonsEnabled = true;
                    ShowGroupsList();
                });
            }
        }

        /// <summary>
        /// The defaults mark the result as failed unless DoSelectGroupInBackground sets Value to 0:
        /// Value starts at Int32.MaxValue and ResultCode at -1. The group data is stored in the
        /// result so HandleGroupSelectionError can retry it. SelectGroupInBackground never starts
        /// the worker with null, so there is always a string to clone.
        /// </summary>
        private void SelectGroupInBackgroundHandler(object sender, DoWorkEventArgs e)
        {
            string selectedGroupData = e.Argument as string;

            var result = new TokenSelectionResult();
            result.Value = Int32.MaxValue;
            result.ResultCode = -1;
            result.SelectedGroupData = selectedGroupData.Clone() as string;

            DoSelectGroupInBackground(selectedGroupData, result);

            e.Result = result;
        }
    }
}
