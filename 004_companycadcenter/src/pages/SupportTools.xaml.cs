/*
 * Shows rescue, troubleshooter, dumper, program extras and repair entries, and on click launches
 * the matching program or URL. When the page loads it decides which entries are visible, based on
 * installed executables and localized settings. Captions and descriptions are registered in the
 * constructor and translated at the end of the Loaded handler. The page binds to itself, and its
 * PageId attribute lets CenterViewModel.GoTo cache and select it.
 */
using System;
using System.Windows;
using company.cad.center.attributes;
using company.cad.center.converters;
using company.cad.center.localization;
using company.cad.center.models;

namespace company.cad.center.pages
{
    [PageId(PageIds.SupportToolsPageId)]
    public partial class SupportToolsPage : LocalizedPage
    {
        /// <summary>
        /// Filled from PLUtils.GetRescueLink when the page loads; it is null until then, which the
        /// click handler checks.
        /// </summary>
        public static readonly DependencyProperty RescueLinkUrlProperty =
            DependencyProperty.Register(
                nameof(RescueLinkUrl),
                typeof(string),
                typeof(SupportToolsPage),
                new FrameworkPropertyMetadata(null)
            );

        /// <summary>
        /// Every visibility property here starts Collapsed, so an entry stays hidden until the
        /// Loaded handler decides otherwise.
        /// </summary>
        public static readonly DependencyProperty TroubleshooterVisibilityProperty =
            DependencyProperty.Register(
                nameof(TroubleshooterVisibility),
                typeof(Visibility),
                typeof(SupportToolsPage),
                new FrameworkPropertyMetadata(Visibility.Collapsed)
            );

        public static readonly DependencyProperty DumperVisibilityProperty =
            DependencyProperty.Register(
                nameof(DumperVisibility),
                typeof(Visibility),
                typeof(SupportToolsPage),
                new FrameworkPropertyMetadata(Visibility.Collapsed)
            );

        public static readonly DependencyProperty ProgramExtrasVisibilityProperty =
            DependencyProperty.Register(
                nameof(ProgramExtrasVisibility),
                typeof(Visibility),
                typeof(SupportToolsPage),
                new FrameworkPropertyMetadata(Visibility.Collapsed)
            );
         
        public static readonly DependencyProperty RepairUtilityVisibilityProperty =
            DependencyProperty.Register(
                nameof(RepairUtilityVisibility),
                typeof(Visibility),
                typeof(SupportToolsPage),
                new FrameworkPropertyMetadata(Visibility.Collapsed)
            );

        private PLUtils plutils;
        /// <summary>
        /// A plain property, not a dependency property, so setting it sends no change notification
        /// to bindings. It holds the trimmed extras URL that the click handler opens.
        /// </summary>
        public string ProgramExtrasUrl { get; set; }

        /// <summary>
        /// The caption and description keys are registered here, before the page loads, so the
        /// translation step at the end of the Loaded handler covers them. DataContext is the page
        /// itself, so the XAML binds to the properties below.
        /// </summary>
        public SupportToolsPage()
        {
            plutils = new PLUtils();
            ProgramExtrasUrl = "";

            DataContext = this;

            RegisterStringResource("RescueLinkCaption", StringResources.IDS_RESCUE);
            RegisterStringResource("RescueLinkDescription", StringResources.IDS_RESCUE_DESCRIPTION);
            RegisterStringResource("TroubleshooterCaption", StringResources.IDS_TROUBLESHOOTER);
            RegisterStringResource("TroubleshooterDescription", StringResources.IDS_TROUBLESHOOTER_DESCRIPTION);
            RegisterStringResource("DumperCaption", StringResources.IDS_DUMPER);
            RegisterStringResource("DumperDescription", StringResources.IDS_DUMPER_DESCRIPTION);
            RegisterStringResource("ProgramExtrasCaption", StringResources.IDS_PROGRAM_EXTRAS);
            RegisterStringResource("ProgramExtrasDescription", StringResources.IDS_PROGRAM_EXTRAS_DESCRIPTION);
            RegisterStringResource("RepairUtilityCaption", StringResources.IDS_REPAIR);
            RegisterStringResource("RepairUtilityDescription", StringResources.IDS_REPAIR_DESCRIPTION);

            InitializeComponent();
        }

        public string RescueLinkUrl
        {
            get { return (string)GetValue(RescueLinkUrlProperty); }
            set { SetValue(RescueLinkUrlProperty, value); }
        }

        public Visibility TroubleshooterVisibility
        {
            get { return (Visibility)GetValue(TroubleshooterVisibilityProperty); }
            set { SetValue(TroubleshooterVisibilityProperty, value); }
        }

        public Visibility DumperVisibility
        {
            get { return (Visibility)GetValue(DumperVisibilityProperty); }
            set { SetValue(DumperVisibilityProperty, value); }
        }

        public Visibility ProgramExtrasVisibility
        {
            get { return (Visibility)GetValue(ProgramExtrasVisibilityProperty); }
            set { SetValue(ProgramExtrasVisibilityProperty, value); }
        }

        public Visibility RepairUtilityVisibility
        {
            get { return (Visibility)GetValue(RepairUtilityVisibilityProperty); }
            set { SetValue(RepairUtilityVisibilityProperty, value); }
        }

        /// <summary>
        /// Runs on each Loaded event and recomputes every value. The converter is set so that blank
        /// text shows an entry instead of collapsing it, which leaves "no" in any case as the only
        /// value that hides it.
        /// </summary>
        private void LocalizedPage_Loaded(object sender, RoutedEventArgs e)
        {
            StringConverter stringConverter = new StringConverter {
                EmptyStringVisibility = Visibility.Visible,
            };

            RescueLinkUrl = plutils.GetRescueLink();

            var programExtrasUrl = new ResourceString(StringResources.IDS_PROGRAM_EXTRAS_URL, "http://www.cadvendor.example/en/products/cad-professional/extras/");
            // The implicit conversion loads the resource. The trim then turns a whitespace-only
            // result into "", which hides the extras entry below.
            ProgramExtrasUrl = programExtrasUrl;
            ProgramExtrasUrl = ProgramExtrasUrl.Trim();

            // Both executables are checked with IsThereTroubleshooter against their paths from
            // GetProgramPath, and a missing one hides its entry.
            if (plutils.IsThereTroubleshooter(plutils.GetProgramPath("Troubleshooter.exe"))) {
                TroubleshooterVisibility = Visibility.Visible;
            } else {
                TroubleshooterVisibility = Visibility.Collapsed;
            }

            if (plutils.IsThereTroubleshooter(plutils.GetProgramPath("Dumper.exe"))) {
                DumperVisibility = Visibility.Visible;
            } else {
                DumperVisibility = Visibility.Collapsed;
            }

            // Extras show only when the URL is neither empty nor the literal "extras_url" and the
            // visibility resource is not "no". For example, with a URL set, a visibility of "NO"
            // gives Collapsed, while "" or "yes" gives Visible.
            var programExtrasVisible = new ResourceString(StringResources.IDS_PROGRAM_EXTRAS_VISIBILITY, "yes");
            if (ProgramExtrasUrl != "" && ProgramExtrasUrl != "extras_url") {
                ProgramExtrasVisibility = stringConverter.ToVisibility(programExtrasVisible);
            } else {
                ProgramExtrasVisibility = Visibility.Collapsed;
            }

            // Translate
            TranslateRegisteredStringResources();
        }

        /// <summary>
        /// Opens the URL only when it is set and the running application is App; otherwise the
        /// click does nothing.
        /// </summary>
        private void OnClickRescueLink(object sender, RoutedEventArgs e)
        {
            if (RescueLinkUrl != null)
            {
                if (System.Windows.Application.Current is App app)
                {
                    app.openUrlExternally(RescueLinkUrl);
                }
            }
        }

        /// <summary>
        /// The handlers resolve their executable through GetProgramPath each time they are clicked,
        /// independently of the checks made when the page loads.
        /// </summary>
        private void OnClickTroubleshooterButton(object sender, RoutedEventArgs e)
        {
            plutils.DoExecute(plutils.GetProgramPath("Troubleshooter.exe"));
        }

        private void OnClickDumperButton(object sender, RoutedEventArgs e)
        {
            plutils.DoExecute(plutils.GetProgramPath("Dumper.exe"));
        }

        private void OnClickProgramExtrasUrl(object sender, RoutedEventArgs e)
        {
            plutils.DoCleverOpen(ProgramExtrasUrl);
        }

        private void OnClickRepairButton(object sender, RoutedEventArgs e)
        {
            plutils.DoExecute(plutils.GetProgramPath("RegCAD.exe"));
        }
    }
}
