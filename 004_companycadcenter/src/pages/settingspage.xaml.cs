/*
 * Settings page whose checkboxes and optional entries are backed by dependency properties on the
 * page itself. On load it reads the graphics-device mode and the automatic-update flag through
 * PLUtils. It shows the updates and badge-editor entries only when their executables exist, and
 * then translates the registered XAML strings. Toggle handlers let PLUtils change the stored
 * setting and then read it back, so each checkbox shows what is actually stored rather than what
 * the click implied.
 */
using System.Windows;
using System.Windows.Controls;
using company.cad.center.attributes;
using company.cad.center.localization;
using company.cad.center.converters;
using company.cad.center.extensions;

namespace company.cad.center.pages
{
    [PageId(PageIds.SettingsPageId)]
    public partial class SettingsPage : LocalizedPage
    {
        /// <summary>
        /// A helper instance owned by the page, used for registry access, file checks and launching
        /// tools.
        /// </summary>
        PLUtils plutils;

        /// <summary>
        /// Mirrors the stored device mode. Only Page_Loaded and OnClickGraphicDeviceButton set it,
        /// each time from a fresh registry read.
        /// </summary>
        public static DependencyProperty IsUsingAdvancedGraphicDeviceProperty =
            DependencyProperty.Register("IsUsingAdvancedGraphicDevice", typeof(bool),
                typeof(SettingsPage), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Collapsed by default; Page_Loaded decides the value from both the updater executable and
        /// a resource string.
        /// </summary>
        public static readonly DependencyProperty AutomaticUpdatesVisibilityProperty =
            DependencyProperty.Register("AutomaticUpdatesVisibility", typeof(Visibility),
                typeof(SettingsPage), new FrameworkPropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// Reflects the AC value under the product's Setup key, as interpreted by
        /// PLUtils.IsAutomaticUpdateEnabled.
        /// </summary>
        public static readonly DependencyProperty IsAutomaticUpdateEnabledProperty =
            DependencyProperty.Register("IsAutomaticUpdateEnabled", typeof(bool),
                typeof(SettingsPage), new FrameworkPropertyMetadata(false));


        /// <summary>
        /// Visible only when BadgeEditor.exe is found under the program root at load time.
        /// </summary>
        public static readonly DependencyProperty BadgeEditorVisibilityProperty =
            DependencyProperty.Register("BadgeEditorVisibility", typeof(Visibility),
                typeof(SettingsPage), new FrameworkPropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// Keys are recorded before InitializeComponent; the actual text replacement happens at the
        /// end of Page_Loaded.
        /// </summary>
        public SettingsPage()
        {
            plutils = new PLUtils();
            DataContext = this;

            RegisterStringResource("GraphicDeviceCaption",
                                   StringResources.IDS_GRAPHIC_DEVICE);
            RegisterStringResource("GraphicDeviceDescription",
                                   StringResources.IDS_GRAPHIC_DEVICE_DESCRIPTION);
            RegisterStringResource("RepairCaption",
                                   StringResources.IDS_REPAIR);
            RegisterStringResource("RepairDescription",
                                   StringResources.IDS_REPAIR_DESCRIPTION);
            RegisterStringResource("AutomaticUpdatesCaption",
                                   StringResources.IDS_AUTOMATIC_UPDATES);
            RegisterStringResource("AutomaticUpdatesDescription", 
                                   StringResources.IDS_AUTOMATIC_UPDATES_DESCRIPTION);
            RegisterStringResource("UserSupportFolderCaption",
                                   StringResources.IDS_USER_SUPPORT_FOLDER);
            RegisterStringResource("UserSupportFolderDescription",
                                   StringResources.IDS_USER_SUPPORT_FOLDER_DESCRIPTION);
            RegisterStringResource("BadgeEditorCaption",
                                   StringResources.IDS_BADGE_EDITOR);
            RegisterStringResource("BadgeEditorDescription",
                                   StringResources.IDS_BADGE_EDITOR_DESCRIPTION);

            InitializeComponent();
        }

        public bool IsUsingAdvancedGraphicDevice
        {
            get { return (bool)GetValue(IsUsingAdvancedGraphicDeviceProperty); }
            set { SetValue(IsUsingAdvancedGraphicDeviceProperty, value); }
        }

        public Visibility AutomaticUpdatesVisibility
        {
            get { return (Visibility)GetValue(AutomaticUpdatesVisibilityProperty); }
            set { SetValue(AutomaticUpdatesVisibilityProperty, value); }
        }

        public bool IsAutomaticUpdateEnabled
        {
            get { return (bool)GetValue(IsAutomaticUpdateEnabledProperty); }
            set { SetValue(IsAutomaticUpdateEnabledProperty, value); }
        }

        public Visibility BadgeEditorVisibility
        {
            get { return (Visibility)GetValue(BadgeEditorVisibilityProperty); }
            set { SetValue(BadgeEditorVisibilityProperty, value); }
        }


        /// <summary>
        /// Values are read again on every load rather than cached, so registry changes show up
        /// whenever the page is shown again.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {

            // update the CheckBoxes from the current settings
            IsAutomaticUpdateEnabled = plutils.IsAutomaticUpdateEnabled();
            // PLUtils returns true when the product key, profile, Config key or value is missing,
            // so a fresh profile shows the advanced device as in use.
            IsUsingAdvancedGraphicDevice = plutils.IsUsingAdvancedGraphicDevice();

            if (plutils.FileExists(plutils.GetProgramPath("progeupd.exe")))
            {
                // EmptyStringVisibility is set to Visible so that an empty resource value, which
                // is also the default passed here, leaves the entry shown. How other values map is
                // left to StringConverter.
                StringConverter sc = new StringConverter();
                sc.EmptyStringVisibility = Visibility.Visible;
                AutomaticUpdatesVisibility = sc.ToVisibility(new ResourceString(StringResources.IDS_AUTOMATIC_UPDATES_VISIBILITY, ""));
            }
            else
            {
                // Without the updater executable the entry is hidden, whatever the resource says.
                AutomaticUpdatesVisibility = Visibility.Collapsed;
            }

            if (plutils.FileExists(plutils.GetProgramPath("BadgeEditor.exe")))
            {
                // The entry is shown because the executable launched by OnClickBadgeEditorButton
                // is present.
                BadgeEditorVisibility = Visibility.Visible;
            }
            else
            {
                BadgeEditorVisibility = Visibility.Collapsed;
            }

            // This only rewrites string resources, so running it after the properties above does
            // not affect them.
            TranslateRegisteredStringResources();
        }

        /// <summary>
        /// ToggleGraphicDevice asks a Yes/No question using the message for the mode currently in
        /// use, and writes the other mode only on Yes. Reading the mode back afterwards leaves the
        /// checkbox as it was when the user answers No.
        /// </summary>
        private void OnClickGraphicDeviceButton(object sender, RoutedEventArgs e)
        {
            // apply
            plutils.ToggleGraphicDevice(new ResourceString(StringResources.IDS_GRAPHIC_DEVICE, "Graphic Device"),
                new ResourceString(StringResources.IDS_BASIC_GRAPHIC_DEVICE_IN_USE, "The Basic graphic device is currently in use.\nDo you want to activate the Advanced device?"),
                new ResourceString(StringResources.IDS_ADVANCED_GRAPHIC_DEVICE_IN_USE, "The Advanced graphic device is currently in use.\nDo you want to activate the Basic device?")
            );

            // update display from final GDEVICE configuration value
            IsUsingAdvancedGraphicDevice = plutils.IsUsingAdvancedGraphicDevice();
        }

        /// <summary>
        /// Starts RegCAD.exe from the program root with no arguments. A launch failure returns
        /// false, and that result is not used here.
        /// </summary>
        private void OnClickRepair(object sender, RoutedEventArgs e)
        {
            plutils.DoExecute(plutils.GetProgramPath("RegCAD.exe"));
        }

        /// <summary>
        /// ToggleAutomaticUpdate flips AC and AD together. When AC is absent it writes nothing, and
        /// the read-back then returns false.
        /// </summary>
        private void OnClickAutomaticUpdateButton(object sender, RoutedEventArgs e)
        {
            plutils.ToggleAutomaticUpdate();

            // update display from registry
            IsAutomaticUpdateEnabled = plutils.IsAutomaticUpdateEnabled();
        }

        /// <summary>
        /// The user data path is passed to explorer as its argument. If the lookup fails, that
        /// argument is an empty string.
        /// </summary>
        private void OnClickUserSupportFolderButton(object sender, RoutedEventArgs e)
        {
            // folder to open in Explorer
            plutils.DoExecute("explorer", plutils.GetUserDataPath());
        }

        /// <summary>
        /// This is the same executable whose presence sets BadgeEditorVisibility in Page_Loaded.
        /// </summary>
        private void OnClickBadgeEditorButton(object sender, RoutedEventArgs e)
        {
            // the traditional BadgeEditor
            plutils.DoExecute(plutils.GetProgramPath("BadgeEditor.exe"));
        }
    }
}
