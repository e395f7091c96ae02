using System.Collections.ObjectModel;
using System.Windows;

namespace company.cad.virtual_licenses.models
{
    /// <summary>
    /// One licence pool as shown in the UI, with its token groups loaded lazily.
    /// </summary>
    public class BucketModel : DependencyObject
    {
        public BucketModel()
            : base()
        {
            // Starts out invalid so the first access loads the token groups for this bucket.
            IsTokensGroupsCacheValid = false;
            // Set once here; the private setter keeps callers from replacing the collection, so
            // bindings to it stay valid.
            TokensGroups = new ObservableCollection<TokensGroupModel>();
            RemovalTooltip = "";
        }

        /// <summary>
        /// Plain property, not a dependency property, so changing it raises no change notification.
        /// </summary>
        public bool IsTokensGroupsCacheValid { get; set; }

        #region Label

        /// <summary>
        /// Registered as a dependency property so the UI can bind to it.
        /// </summary>
        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Label.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.Register("Label", typeof(string), typeof(BucketModel), new PropertyMetadata(""));

        #endregion // Label

        #region Removable

        /// <summary>
        /// Defaults to true, so a bucket can be removed unless it is explicitly marked otherwise.
        /// </summary>
        public bool CanBeRemoved
        {
            get { return (bool)GetValue(CanBeRemovedProperty); }
            set { SetValue(CanBeRemovedProperty, value); }
        }

        // Using a DependencyProperty as the backing store for CanBeRemoved.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty CanBeRemovedProperty =
            DependencyProperty.Register("CanBeRemoved", typeof(bool), typeof(BucketModel), new PropertyMetadata(true));

        #endregion // Removable

        #region Key

        public string Key
        {
            get { return (string)GetValue(KeyProperty); }
            set { SetValue(KeyProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Key.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty KeyProperty =
            DependencyProperty.Register("Key", typeof(string), typeof(BucketModel), new PropertyMetadata(null));

        #endregion // Key

        /// <summary>
        /// Read-only registration; only code that can reach this key can set the value.
        /// </summary>
        internal static readonly DependencyPropertyKey TokensGroupsPropertyKey =
            DependencyProperty.RegisterReadOnly("TokensGroups", typeof(ObservableCollection<TokensGroupModel>), typeof(BucketModel), new PropertyMetadata(null));

        public ObservableCollection<TokensGroupModel> TokensGroups
        {
            get { return (ObservableCollection<TokensGroupModel>)GetValue(TokensGroupsPropertyKey.DependencyProperty); }
            private set { SetValue(TokensGroupsPropertyKey, value); }
        }

        #region RemovalTooltip

        public string RemovalTooltip
        {
            get { return (string)GetValue(RemovalTooltipProperty); }
            set { SetValue(RemovalTooltipProperty, value); }
        }

        // Using a DependencyProperty as the backing store for RemovalTooltip.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty RemovalTooltipProperty =
            DependencyProperty.Register("RemovalTooltip", typeof(string), typeof(BucketModel), new PropertyMetadata(null));

        #endregion // RemovalTooltip
    }

}
