/*
 * Reports whether a bound PageIds value equals the PageIds given as the converter parameter,
 * producing a bool for the binding.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using company.cad.center.attributes;

namespace company.cad.center.converters
{
    public class PageIdConverter : IValueConverter
    {
        /// <summary>
        /// Value and parameter must both be PageIds and the target type must be bool, or
        /// NotImplementedException is thrown. For example, SupportToolsPageId checked against the
        /// parameter SupportToolsPageId gives true.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && value is PageIds)
            {
                var pageId = (PageIds)value;

                if (targetType == typeof(bool) && parameter != null && parameter is PageIds)
                {
                    var targetPageId = (PageIds)parameter;

                    return pageId == targetPageId;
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
