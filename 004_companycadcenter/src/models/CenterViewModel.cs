/*
 * Holds the window-level state: a title and button texts built from localized formats and the
 * product name, plus page navigation in a frame. InitializeView must receive the frame before GoTo
 * does anything. GoTo then caches one page instance per PageIds value, slides the current page out
 * and navigates once that animation ends, while the Navigating handler slides the new page in.
 * SelectedPageId changes only through GoTo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using company.cad.center.attributes;
using company.cad.center.extensions;
using company.cad.center.localization;

namespace company.cad.center.models
{
    public class CenterViewModel : DependencyObject
    {
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(
                nameof(Title),
                typeof(string),
                typeof(CenterViewModel),
                new PropertyMetadata(null)
            );

        public static readonly DependencyProperty LaunchButtonTextProperty =
            DependencyProperty.Register(
                nameof(LaunchButtonText),
                typeof(string),
                typeof(CenterViewModel),
                new PropertyMetadata(null)
            );
        public static readonly DependencyProperty RegisterButtonTextProperty =
            DependencyProperty.Register(
                nameof(RegisterButtonText),
                typeof(string),
                typeof(CenterViewModel),
                new PropertyMetadata(null)
            );
            
        /// <summary>
        /// Read-only dependency property whose key stays private, so only this class can set
        /// SelectedPageId; it starts at SlashPageId.
        /// </summary>
        private static readonly DependencyPropertyKey SelectedPageIdPropertyKey =
            DependencyProperty.RegisterReadOnly(
                nameof(SelectedPageId),
                typeof(PageIds),
                typeof(CenterViewModel),
                new FrameworkPropertyMetadata(PageIds.SlashPageId)
            );

        private PLUtils plutils;
        /// <summary>
        /// Keeps one page instance per id for the life of this view model, so a revisited page is
        /// the same object and is not constructed again.
        /// </summary>
        private Dictionary<PageIds, Page> loadedPages;
        /// <summary>
        /// Shared slide-in animation, started on every page the frame navigates to.
        /// </summary>
        private ThicknessAnimation pageInAnimation;
        private Frame? pagesFrame;

        /// <summary>
        /// Title and LaunchButtonText get placeholder values here, which InitializeView replaces;
        /// RegisterButtonText stays null until then. Both slides move the left margin between -1200
        /// and 0 over 250 ms.
        /// </summary>
        public CenterViewModel()
        {
            Title = "Center";
            LaunchButtonText = "Launch";
            plutils = new PLUtils();
            loadedPages = new Dictionary<PageIds, Page>();
            pageInAnimation = new ThicknessAnimation();

            pageInAnimation.Duration = TimeSpan.FromMilliseconds(250);
            pageInAnimation.From = new Thickness(-1200, 0, 0, 0);
            pageInAnimation.To = new Thickness(0, 0, 0, 0);
            pagesFrame = null;
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public string LaunchButtonText
        {
            get { return (string)GetValue(LaunchButtonTextProperty); }
            set { SetValue(LaunchButtonTextProperty, value); }
        }

        public string RegisterButtonText
        {
            get { return (string)GetValue(RegisterButtonTextProperty); }
            set { SetValue(RegisterButtonTextProperty, value); }
        }

        public PageIds SelectedPageId
        {
            get { return (PageIds)GetValue(SelectedPageIdPropertyKey.DependencyProperty); }
            private set { SetValue(SelectedPageIdPropertyKey, value); }
        }

        /// <summary>
        /// Does nothing unless the frame already shows a Page and TPage carries a PageIdAttribute.
        /// The lookup passes false for inherit, so the attribute must sit on TPage itself.
        /// SelectedPageId changes at once, while the frame switches pages only after the 250 ms
        /// slide-out.
        /// </summary>
        public void GoTo<TPage>() where TPage : Page, new()
        {
            var pageType = typeof(TPage);
            var currentPage = pagesFrame?.Content as Page;
            var attribute = pageType.GetCustomAttributes(typeof(PageIdAttribute), false).FirstOrDefault();

            if (currentPage != null && attribute != null && attribute is PageIdAttribute pageAttribute)
            {
                var id = pageAttribute.PageId;

                if (!loadedPages.TryGetValue(id, out Page page))
                {
                    page = new TPage();
                    loadedPages.Add(id, page);
                }

                PageInOut(currentPage, page);

                SelectedPageId = id;
            }
        }

        /// <summary>
        /// Stores the frame and hooks its Navigating event, so each call adds another handler. Each
        /// format takes the product name as {0}: with the fallback "{0} Center" and product name P,
        /// the title becomes "P Center".
        /// </summary>
        public void InitializeView(Frame frame)
        {
            pagesFrame = frame;
            pagesFrame.Navigating += PagesFrame_Navigating;

            var titleFormat = new ResourceString(StringResources.IDS_CENTER_WND_TITLEFORMAT, "{0} Center");
            string title = titleFormat.GetString();
            string productName = plutils.GetProductName();
            Title = string.Format(title, productName);

            var launch = new ResourceString(StringResources.IDS_LAUNCH_PROGRAM_BUTTON_TEXTFORMAT, "Launch {0}");
            var register = new ResourceString(StringResources.IDS_REGISTER_PROGRAM_BUTTON_TEXTFORMAT, "Register {0}");
            LaunchButtonText = string.Format(launch.GetString(), productName);
            RegisterButtonText = string.Format(register.GetString(), productName);
        }

        /// <summary>
        /// Runs for every navigation of the frame, including the one PageInOut triggers, so the
        /// next page starts at margin -1200 and slides to 0.
        /// </summary>
        private void PagesFrame_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            // Apply animation on Page only
            if (e.Content is Page newpage)
            {
                newpage.BeginAnimation(FrameworkElement.MarginProperty, pageInAnimation);
            }
        }

        /// <summary>
        /// Builds a new slide-out animation on each call, so its Completed handler captures this
        /// call's nextPage. Navigation happens only after the current page has moved fully to
        /// -1200.
        /// </summary>
        private void PageInOut(Page currentPage, Page nextPage)
        {
            var pageOutAnimation = new ThicknessAnimation();

            pageOutAnimation.Duration = TimeSpan.FromMilliseconds(250);
            pageOutAnimation.From = new Thickness(0, 0, 0, 0);
            pageOutAnimation.To = new Thickness(-1200, 0, 0, 0);
            pageOutAnimation.Completed += (s, e) =>
            {
                pagesFrame?.Navigate(nextPage);
            };

            currentPage.BeginAnimation(FrameworkElement.MarginProperty, pageOutAnimation);
        }
    }
}
