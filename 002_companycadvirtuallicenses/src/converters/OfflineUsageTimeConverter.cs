/*
 * Turns the remaining offline time, given as int seconds or as a TimeSpan, into a localized
 * string. It shows hours when under a day and whole days otherwise. Both format strings are
 * translated once, in the constructor; the property setters can replace them afterwards.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using company.cad.virtual_licenses.localization;

namespace company.cad.virtual_licenses.converters
{
    class OfflineUsageTimeConverter : IValueConverter
    {
        public OfflineUsageTimeConverter()
        {
            RemainingHoursTextFormat = LocalizationHelper.TranslateString("Offline usage left: < {0} hours", StringResources.IDS_OFFLINE_USAGE_REMAINING_HOURS_TEXTFORMAT);
            RemainingDaysTextFormat = LocalizationHelper.TranslateString("Offline usage left: {0} day(s)", StringResources.IDS_OFFLINE_USAGE_REMAINING_DAYS_TEXTFORMAT);
        }

        public string RemainingHoursTextFormat { get; set; }
        public string RemainingDaysTextFormat { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return null;

            // Other value types reach NotImplementedException, and so does any target type other
            // than string.
            if (value is int)
            {
                int totalSeconds = (int)value;
                return ConvertTimeSpan(TimeSpan.FromSeconds(totalSeconds), targetType, parameter, culture);
            }
            else if (value is TimeSpan)
            {
                TimeSpan timeSpan = (TimeSpan)value;
                return ConvertTimeSpan(timeSpan, targetType, parameter, culture);
            }

            throw new NotImplementedException();
        }

        private object ConvertTimeSpan(TimeSpan timeSpan, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType == typeof(string))
            {
                // Under one hour, including zero or negative input, the hours format is filled
                // with 1, which reads as less than one hour.
                if (timeSpan.TotalHours < 1)
                {
                    return String.Format(RemainingHoursTextFormat, 1);
                }
                else if (timeSpan.TotalDays < 1)
                {
                    // Hours round up. For example, 5400 seconds is 1.5 hours and shows 2, while
                    // exactly 3600 seconds fails the first test and shows 1.
                    return String.Format(RemainingHoursTextFormat, (int)Math.Ceiling(timeSpan.TotalHours));
                }

                // Days round down. For example, 129600 seconds is 1.5 days and shows 1.
                return String.Format(RemainingDaysTextFormat, (int)Math.Floor(timeSpan.TotalDays));
            }

            throw new NotImplementedException();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
