using System;
using System.Globalization;
using System.Windows.Data;

namespace company.cad.virtual_licenses.converters
{
    /// <summary>
    /// Turns Unix seconds (long?) into date text; subclasses shape the text in ConvertToString. A
    /// null value yields null, which leaves the bound text empty.
    /// </summary>
    public class TimestampConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return null;

            return ConvertToString(System.Convert.ToInt64(value), parameter, culture);
        }

        /// <summary>
        /// The local date in the culture's short date pattern.
        /// </summary>
        protected virtual string ConvertToString(long unixTimeStamp, object parameter, CultureInfo culture)
        {
            return DateTimeOffset.FromUnixTimeSeconds(unixTimeStamp).LocalDateTime.ToString("d", culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}// namespace company.cad.virtual_licenses.converters
