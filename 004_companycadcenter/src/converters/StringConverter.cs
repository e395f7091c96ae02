/*
 * Maps strings to Visibility so that text, such as a localized setting, can switch UI items on or
 * off. A settable keyword collapses, null and blank text each have their own setting, and any
 * other text gets the fallback.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace company.cad.center.converters
{
    public class StringConverter : IValueConverter
    {
        /// <summary>
        /// By default "no" in any case (current culture) collapses, null shows, blank text
        /// collapses and any other text shows.
        /// </summary>
        public StringConverter()
        {
            CollapsedVisibilityString = "no";
            FallbackVisibility = Visibility.Visible;
            NullValueVisibility = Visibility.Visible;
            EmptyStringVisibility = Visibility.Collapsed;
            StringComparison = StringComparison.CurrentCultureIgnoreCase;
        }

        public string CollapsedVisibilityString { get; set; }
        public Visibility FallbackVisibility { get; set; }
        public Visibility EmptyStringVisibility { get; set; }
        public Visibility NullValueVisibility { get; set; }
        public StringComparison StringComparison { get; set; }

        /// <summary>
        /// The keyword test runs before the blank test. For example, "No" gives Collapsed, "  "
        /// gives EmptyStringVisibility and "yes" gives FallbackVisibility. Convert handles null
        /// before calling here, but a direct call with null throws NullReferenceException.
        /// </summary>
        public Visibility ToVisibility(string s)
        {
            if (s.Equals(CollapsedVisibilityString, StringComparison))
            {
                return Visibility.Collapsed;
            }
            else if (s.Trim() == "")
            {
                return EmptyStringVisibility;
            }

            return FallbackVisibility;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType == typeof(Visibility))
            {
                if (value == null)
                {
                    return NullValueVisibility;
                }
                else if (value is string)
                {
                    return ToVisibility((string)value);
                }
            }

            throw new NotImplementedException();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
