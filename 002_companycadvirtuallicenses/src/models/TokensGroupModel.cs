/*
 * Holds bindable state for one group of license tokens: titles, colours, button visibility, an
 * optional expiration timestamp and an opaque Data string. Every value is a WPF dependency
 * property, so it notifies bindings on change and can only be read or set on the thread that
 * created the object. PluggedTokenViewModel relies on its Dispatcher for this.
 */
using System.Windows;
using System.Windows.Media;

namespace company.cad.virtual_licenses.models
{
    public class TokensGroupModel : DependencyObject
    {
        public bool IsSelectable
        {
            get { return (bool)GetValue(IsSelectableProperty); }
            set { SetValue(IsSelectableProperty, value); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public Brush TextColor
        {
            get { return (Brush)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        public string SubTitle
        {
            get { return (string)GetValue(SubTitleProperty); }
            set { SetValue(SubTitleProperty, value); }
        }

        public string SubTitleTooltip
        {
            get { return (string)GetValue(SubTitleTooltipProperty); }
            set { SetValue(SubTitleTooltipProperty, value); }
        }

        /// <summary>
        /// It is nullable and has no default in metadata, so it starts as null.
        /// </summary>
        public long? ExpirationTimestamp
        {
            get { return (long?)GetValue(ExpirationTimestampProperty); }
            set { SetValue(ExpirationTimestampProperty, value); }
        }

        public Brush BackgroundColor
        {
            get { return (Brush)GetValue(BackgroundColorProperty); }
            set { SetValue(BackgroundColorProperty, value); }
        }

        public Brush Color
        {
            get { return (Brush)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        public Visibility ButtonVisibility
        {
            get { return (Visibility)GetValue(ButtonVisibilityProperty); }
            set { SetValue(ButtonVisibilityProperty, value); }
        }

        /// <summary>
        /// It starts as null; PluggedTokenViewModel passes it to the native release call, where
        /// null is reported as -1.
        /// </summary>
        public string Data
        {
            get { return (string)GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }

        /// <summary>
        /// Default values given in metadata are shared by every instance, so each default brush is
        /// one object used by all groups.
        /// </summary>
        public static readonly DependencyProperty IsSelectableProperty = DependencyProperty.Register("IsSelectable", typeof(bool), typeof(TokensGroupModel), new PropertyMetadata(true));
        /// <summary>
        /// Title, SubTitle and SubTitleTooltip start as empty strings rather than null.
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(TokensGroupModel), new PropertyMetadata(""));
        public static readonly DependencyProperty TextColorProperty = DependencyProperty.Register("TextColor", typeof(Brush), typeof(TokensGroupModel), new PropertyMetadata(new SolidColorBrush(Colors.Black)));
        public static readonly DependencyProperty SubTitleProperty = DependencyProperty.Register("SubTitle", typeof(string), typeof(TokensGroupModel), new PropertyMetadata(""));
        public static readonly DependencyProperty SubTitleTooltipProperty = DependencyProperty.Register("SubTitleTooltip", typeof(string), typeof(TokensGroupModel), new PropertyMetadata(""));
        public static readonly DependencyProperty ExpirationTimestampProperty = DependencyProperty.Register("ExpirationTimestamp", typeof(long?), typeof(TokensGroupModel));
        /// <summary>
        /// Both the background and Color default to white, while the text defaults to black.
        /// </summary>
        public static readonly DependencyProperty BackgroundColorProperty = DependencyProperty.Register("BackgroundColor", typeof(Brush), typeof(TokensGroupModel), new PropertyMetadata(new SolidColorBrush(Colors.White)));
        public static readonly DependencyProperty ColorProperty = DependencyProperty.Register("Color", typeof(Brush), typeof(TokensGroupModel), new PropertyMetadata(new SolidColorBrush(Colors.White)));
        /// <summary>
        /// ButtonVisibility starts as Visible, and IsSelectable starts as true.
        /// </summary>
        public static readonly DependencyProperty ButtonVisibilityProperty = DependencyProperty.Register("ButtonVisibility", typeof(Visibility), typeof(TokensGroupModel), new PropertyMetadata(Visibility.Visible));
        public static readonly DependencyProperty DataProperty = DependencyProperty.Register("Data", typeof(string), typeof(TokensGroupModel));
    }
}// namespace company.cad.virtual_licenses.models
