/*
 * Drives the help page. The constructor records resource keys, and once the page loads their
 * placeholder text in the XAML resources is replaced by OEM strings. Setting DataContext to the
 * page itself lets the XAML bind to the dependency properties declared here. The load handler
 * fills the caption and tutorial URL from resource strings, passing default text alongside each
 * ID. It shows the two optional manuals only when their files exist under the program root. Click
 * handlers pass the matching file or URL to PLUtils, which hands it to the shell.
 */
using System.Windows;
using System.Windows.Controls;
using company.cad.center.attributes;
using company.cad.center.localization;
using company.cad.center.converters;

namespace company.cad.center.pages
{
    [PageId(PageIds.HelpPageId)]
    public partial class HelpPage : LocalizedPage
    {
        /// <summary>
        /// A single helper instance per page, used for resolving paths, checking files and
        /// launching documents.
        /// </summary>
        PLUtils plutils;

        /// <summary>
        /// Starts as null and is set on load from a resource string whose default is "yes". It is
        /// kept as text rather than converted to a Visibility.
        /// </summary>
        public static readonly DependencyProperty ProgramHelpVisibilityStringProperty =
            DependencyProperty.Register("ProgramHelpVisibilityString", typeof(string),
                typeof(HelpPage), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Filled on load; OnClickVideoTutorialsLink opens whatever value it holds when the link is
        /// clicked.
        /// </summary>
        public static readonly DependencyProperty VideoTutorialUrlProperty =
            DependencyProperty.Register("VideoTutorialUrl", typeof(string),
                typeof(HelpPage), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Collapsed by default, so the entry stays hidden unless the load handler finds the user
        /// manual under the program root.
        /// </summary>
        public static readonly DependencyProperty PerspectiveImageCorrectionVisibilityProperty =
            DependencyProperty.Register("PerspectiveImageCorrectionVisibility", typeof(Visibility),
                typeof(HelpPage), new FrameworkPropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// Collapsed by default, and it becomes Visible only when help\RasterToCAD.pdf exists under
        /// the program root.
        /// </summary>
        public static readonly DependencyProperty RasterToVectorVisibilityProperty =
            DependencyProperty.Register("RasterToVectorVisibility", typeof(Visibility),
                typeof(HelpPage), new FrameworkPropertyMetadata(Visibility.Collapsed));
        
        // see: https://www.wpftutorial.net/DependencyProperties.html#metaData
        public static readonly DependencyProperty HelpButtonCaptionProperty =
            DependencyProperty.Register("HelpButtonCaption", typeof(string),
                typeof(HelpPage), new FrameworkPropertyMetadata("Help"));

        /// <summary>
        /// Keys are only recorded here. Translation waits for LocalizedPage_Loaded, because the
        /// Resources it rewrites are populated by InitializeComponent.
        /// </summary>
        public HelpPage()
        {
            plutils = new PLUtils();
            DataContext = this;

            RegisterStringResource("HelpDescription",
                                   StringResources.IDS_HELP_BUTTON_DESCRIPTION);
            RegisterStringResource("DevSupportCaption",
                                   StringResources.IDS_DEV_SUPPORT);
            RegisterStringResource("DevSupportDescription",
                                   StringResources.IDS_DEV_SUPPORT_BUTTON_DESCRIPTION);
            RegisterStringResource("VideoTutorialCaption",
                                   StringResources.IDS_VIDEO_TUTORIALS);
            RegisterStringResource("VideoTutorialDescription",
                                   StringResources.IDS_VIDEO_TUTORIALS_BUTTON_DESCRIPTION);
            RegisterStringResource("PerspectiveImageCorrectionCaption",
                                   StringResources.IDS_PERSPECTIVE_IMAGE_CORRECTION);
            RegisterStringResource("PerspectiveImageCorrectionDescription",
                                   StringResources.IDS_PERSPECTIVE_IMAGE_CORRECTION_BUTTON_DESCRIPTION);
            RegisterStringResource("RasterToVectorCaption",
                                   StringResources.IDS_RASTER_TO_VECTOR);
            RegisterStringResource("RasterToVectorDescription",
                                   StringResources.IDS_RASTER_TO_VECTOR_BUTTON_DESCRIPTION);

            // Builds the page and its Resources dictionary, whose string entries
            // TranslateRegisteredStringResources later overwrites in place.
            InitializeComponent();
        }

        public string ProgramHelpVisibilityString
        {
            get { return (string)GetValue(ProgramHelpVisibilityStringProperty); }
            set { SetValue(ProgramHelpVisibilityStringProperty, value); }
        }

        public string VideoTutorialUrl
        {
            get { return (string)GetValue(VideoTutorialUrlProperty); }
            set { SetValue(VideoTutorialUrlProperty, value); }
        }

        public Visibility PerspectiveImageCorrectionVisibility
        {
            get { return (Visibility)GetValue(PerspectiveImageCorrectionVisibilityProperty); }
            set { SetValue(PerspectiveImageCorrectionVisibilityProperty, value); }
        }

        public Visibility RasterToVectorVisibility
        {
            get { return (Visibility)GetValue(RasterToVectorVisibilityProperty); }
            set { SetValue(RasterToVectorVisibilityProperty, value); }
        }

        public string HelpButtonCaption
        {
            get { return (string)GetValue(HelpButtonCaptionProperty); }
            set { SetValue(HelpButtonCaptionProperty, value); }
        }

        /// <summary>
        /// Every property is recomputed from resources and the file system each time the page
        /// loads, so nothing depends on earlier state.
        /// </summary>
        private void LocalizedPage_Loaded(object sender, RoutedEventArgs e)
        {
            TranslateRegisteredStringResources();

            // The resource text is a format string whose {0} receives the product name. For
            // example, with the default "{0} help" and a product name "Demo Pro", the caption
            // becomes "Demo Pro help".
            HelpButtonCaption = string.Format(new ResourceString(StringResources.IDS_HELP_BUTTON_CAPTION, "{0} help"),
                                                                 plutils.GetProductName());

            ProgramHelpVisibilityString = new ResourceString(StringResources.IDS_PROGRAM_HELP_VISIBILITY, "yes");
            // DoCleverOpen later decides by prefix what to do with this value, so the resource may
            // hold an http link or a local path.
            VideoTutorialUrl = new ResourceString(StringResources.IDS_VIDEO_TUTORIALS_URL,
                                                  "http://www.vallalin.com/en/media#video-tutorials");
            // The same relative path is opened by OnClickPerspectiveImageCorrectionButton, so the
            // entry appears only when clicking it has a file to open.
            if (plutils.FileExists(plutils.GetProgramPath("PerspectiveImageCorrection\\UserManual.pdf")))
            {
                PerspectiveImageCorrectionVisibility = Visibility.Visible;
            }
            else
            {
                PerspectiveImageCorrectionVisibility = Visibility.Collapsed;
            }

            // The same check-then-open pairing as above, using the path that
            // OnClickRasterToVectorButton opens.
            if (plutils.FileExists(plutils.GetProgramPath("help\\RasterToCAD.pdf")))
            {
                RasterToVectorVisibility = Visibility.Visible;
            }
            else
            {
                RasterToVectorVisibility = Visibility.Collapsed;
            }

        }


        /// <summary>
        /// The shell opens the .chm with its registered program. DoExecuteFile's boolean result is
        /// not used here.
        /// </summary>
        private void OnClickHelpButton(object sender, RoutedEventArgs e)
        {
            plutils.DoExecuteFile(plutils.GetProgramPath("help\\PCAD.chm"));
        }

        /// <summary>
        /// This is the same shell launch as the help button, for a second compiled help file under
        /// the help folder.
        /// </summary>
        private void OnClickDevSupportButton(object sender, RoutedEventArgs e)
        {
            plutils.DoExecuteFile( plutils.GetProgramPath("help\\ITC_IDR.chm"));
        }

        private void OnClickVideoTutorialsLink(object sender, RoutedEventArgs e)
        {
            plutils.DoCleverOpen(VideoTutorialUrl);
        }

        /// <summary>
        /// The path matches the visibility check in LocalizedPage_Loaded, resolved against the same
        /// program root.
        /// </summary>
        private void OnClickPerspectiveImageCorrectionButton(object sender, RoutedEventArgs e)
        {
            plutils.DoExecuteFile(plutils.GetProgramPath("PerspectiveImageCorrection\\UserManual.pdf"));
        }

        /// <summary>
        /// The path matches the RasterToVectorVisibility check in the load handler.
        /// </summary>
        private void OnClickRasterToVectorButton(object sender, RoutedEventArgs e)
        {
            plutils.DoExecuteFile(plutils.GetProgramPath("help\\RasterToCAD.pdf"));
        }

    }
}
