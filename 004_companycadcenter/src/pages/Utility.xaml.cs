/*
 * Shows licensing, LISP protection, printer and uninstaller tools, and on click runs the matching
 * program. When the page loads it decides which entries are visible, based on localized settings
 * and installed executables. Captions and descriptions are registered in the constructor and
 * translated at the end of Page_Loaded, so a new entry needs both a registration and a matching
 * key in the XAML. The page binds to itself and is cached by CenterViewModel under its PageId.
 */
using System.Windows;
using company.cad.center.attributes;
using company.cad.center.converters;
using company.cad.center.localization;
using company.cad.center.models;

namespace company.cad.center.pages
{
    [PageId(PageIds.UtilityPageId)]
    public partial class UtilityPage : LocalizedPage
    {
        /// <summary>
        /// All four visibility properties default to Collapsed. The two NLM ones are set on every
        /// load, while the other two are only ever switched to Visible.
        /// </summary>
        public static readonly DependencyProperty NLMTakeAwayVisibilityProperty =
            DependencyProperty.Register(
                nameof(NLMTakeAwayVisibility),
                typeof(Visibility),
                typeof(UtilityPage),
                new FrameworkPropertyMetadata(Visibility.Collapsed)
            );

        public static readonly DependencyProperty NLMSettingsVisibilityProperty =
            DependencyProperty.Register(
                nameof(NLMSettingsVisibility),
                typeof(Visibility),
                typeof(UtilityPage),
                new FrameworkPropertyMetadata(Visibility.Collapsed)
            );

        public static readonly DependencyProperty FlexibleLicenseManagerVisibilityProperty =
            DependencyProperty.Register(
                nameof(FlexibleLicenseManagerVisibility),
                typeof(Visibility),
                typeof(UtilityPage),
                new FrameworkPropertyMetadata(Visibility.Collapsed)
            );

        public static readonly DependencyProperty PrintersUtilityVisibilityProperty =
            DependencyProperty.Register(
                nameof(PrintersUtilityVisibility),
                typeof(Visibility),
                typeof(UtilityPage),
                new FrameworkPropertyMetadata(Visibility.Collapsed)
            );

        private PLUtils plutils;

        /// <summary>
        /// Registers twelve resource keys, including the LispDefender and Uninstaller entries,
        /// which have no visibility property here and are never hidden by this class.
        /// </summary>
        public UtilityPage()
        {
            plutils = new PLUtils();

            DataContext = this;

            RegisterStringResource("NLMTakeAwayCaption", StringResources.IDS_NLM_TAKEAWAY_CAPTION);
            RegisterStringResource("NLMTakeAwayDescription", StringResources.IDS_NLM_TAKEAWAY_DESCRIPTION);
            RegisterStringResource("NLMSettingsCaption", StringResources.IDS_NLM_SETTINGS_CAPTION);
            RegisterStringResource("NLMSettingsDescription", StringResources.IDS_NLM_SETTINGS_DESCRIPTION);
            RegisterStringResource("FlexibleLicenseManagerCaption", StringResources.IDS_FLEXIBLE_LICENSE_MANAGER_CAPTION);
            RegisterStringResource("FlexibleLicenseManagerDescription", StringResources.IDS_FLEXIBLE_LICENSE_MANAGER_DESCRIPTION);
            RegisterStringResource("LispDefenderCaption", StringResources.IDS_LISP_DEFENDER_CAPTION);
            RegisterStringResource("LispDefenderDescription", StringResources.IDS_LISP_DEFENDER_DESCRIPTION);
            RegisterStringResource("PrintersUtilityCaption", StringResources.IDS_PRINTER_UTILITY_CAPTION);
            RegisterStringResource("PrintersUtilityDescription", StringResources.IDS_PRINTER_UTILITY_DESCRIPTION);
            RegisterStringResource("UninstallerCaption", StringResources.IDS_UNINSTALLER_CAPTION);
            RegisterStringResource("UninstallerDescription", StringResources.IDS_UNINSTALLER_DESCRIPTION);

            InitializeComponent();
        }

        public Visibility NLMTakeAwayVisibility
        {
            get { return (Visibility)GetValue(NLMTakeAwayVisibilityProperty); }
            set { SetValue(NLMTakeAwayVisibilityProperty, value); }
        }

        public Visibility NLMSettingsVisibility
        {
            get { return (Visibility)GetValue(NLMSettingsVisibilityProperty); }
            set { SetValue(NLMSettingsVisibilityProperty, value); }
        }

        public Visibility FlexibleLicenseManagerVisibility
        {
            get { return (Visibility)GetValue(FlexibleLicenseManagerVisibilityProperty); }
            set { SetValue(FlexibleLicenseManagerVisibilityProperty, value); }
        }

        public Visibility PrintersUtilityVisibility
        {
            get { return (Visibility)GetValue(PrintersUtilityVisibilityProperty); }
            set { SetValue(PrintersUtilityVisibilityProperty, value); }
        }

        // Gestione del caricamento della pagina
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Blank text shows an entry instead of collapsing it, so only "no" in any case hides
            // the NLM entries.
            StringConverter stringConverter = new StringConverter {
                EmptyStringVisibility = Visibility.Visible,
            };

            // Each setting is a localized string with the fallback "yes". "yes", "" or any text
            // other than "no" gives Visible, and "No" gives Collapsed.
            var NLMTakeAwaySettings = new ResourceString(StringResources.IDS_NLM_TAKEAWAY_VISIBILITY, "yes");
            var NLMSettings = new ResourceString(StringResources.IDS_NLM_SETTINGS_VISIBILITY, "yes");

            NLMTakeAwayVisibility = stringConverter.ToVisibility(NLMTakeAwaySettings);
            NLMSettingsVisibility = stringConverter.ToVisibility(NLMSettings);

            // Visible is set only when the file exists and is never set back to Collapsed. Since
            // Loaded can run again for the cached page, an entry shown once stays shown on later
            // loads even if the file is removed.
            if (plutils.FileExists(plutils.GetProgramPath("FlexibleLicenseManager.exe")))
            {
                FlexibleLicenseManagerVisibility = Visibility.Visible;
            }

            if (plutils.FileExists(plutils.GetProgramPath("PrinterSetup.exe")))
            {
                PrintersUtilityVisibility = Visibility.Visible;
            }

            // TRADUZIONE
            TranslateRegisteredStringResources();
        }

        /// <summary>
        /// Each handler resolves its executable through GetProgramPath each time it is clicked, so
        /// a button works independently of the checks made when the page loads.
        /// </summary>
        private void OnClickNLMTakeAwayButton(object sender, RoutedEventArgs e)
        {
            plutils.DoExecute(plutils.GetProgramPath("NLMTakeAwayManager.exe"));
        }

        private void OnClickNLMSettingsButton(object sender, RoutedEventArgs e)
        {
            // registration.exe is started with the single argument string given here.
            plutils.DoExecute(plutils.GetProgramPath("registration.exe"), "\\SETSERVERDATA");
        }

        private void OnClickFlexibleLicenseManagerButton(object sender, RoutedEventArgs e)
        {
            plutils.DoExecute(plutils.GetProgramPath("FlexibleLicenseManager.exe"));
        }

        private void OnClickLispDefenderButton(object sender, RoutedEventArgs e)
        {
            plutils.DoExecute(plutils.GetProgramPath("LispDefender.exe"));
        }

        /// <summary>
        /// Passes four ResourceStrings, for the caption and the confirmation, success and error
        /// texts, each with an English fallback, for RestorePrinter to use.
        /// </summary>
        private void OnClickPrinterUtilityButton(object sender, RoutedEventArgs e)
        {
            plutils.RestorePrinter(
                new ResourceString(StringResources.IDS_PRINTER_UTILITY_CAPTION, "PDF / JPG printer"),
                new ResourceString(StringResources.IDS_RESTORE_PRINTERS_CONFIRMATION_MESSAGE, "Do you want to restore PDF / JPG printer?"),
                new ResourceString(StringResources.IDS_RESTORE_PRINTERS_SUCCESS_MESSAGE, "The PDF / JPG printer has been restored successfully"),
                new ResourceString(StringResources.IDS_RESTORE_PRINTERS_ERROR_MESSAGE, "Error during the restore of PDF / JPG printer")
            );
        }

        /// <summary>
        /// No shutdown happens when DoExecute returns false or when the current application is not
        /// App.
        /// </summary>
        private void OnClickUninstallerButton(object sender, RoutedEventArgs e)
        {
            // The third argument runs the uninstaller as administrator; the launcher shuts down
            // only when it starts, so the uninstaller can replace its files.
            if (plutils.DoExecute(plutils.GetProgramPath("unins000.exe"), "", true)) {
                (Application.Current as App)?.Shutdown();
            }
        }
    }
}
