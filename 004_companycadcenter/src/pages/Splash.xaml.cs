/*
 * Shows the splash image whose source comes from PLUtils.GetCenterSplash, with the page bound to
 * itself.
 */
using System.Windows;
using System.Windows.Controls;
using company.cad.center.models;

namespace company.cad.center.pages
{
    public partial class SplashPage : Page
    {
        public static readonly DependencyProperty SplashImageSourceProperty =
            DependencyProperty.Register(
                nameof(SplashImageSource),
                typeof(string),
                typeof(SplashPage),
                new PropertyMetadata(null)
            );

        private PLUtils plutils;
        
        /// <summary>
        /// The image source and DataContext are set before InitializeComponent, so the bindings
        /// created from the XAML see the value from the start.
        /// </summary>
        public SplashPage()
        {
            plutils = new PLUtils();

            SplashImageSource = plutils.GetCenterSplash();
            DataContext = this;
            
            InitializeComponent();
        }

        public string SplashImageSource
        {
            get { return (string)GetValue(SplashImageSourceProperty); }
            set { SetValue(SplashImageSourceProperty, value); }
        }
    }
}
