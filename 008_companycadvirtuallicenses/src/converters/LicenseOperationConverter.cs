/*
 * Combines several bound values into one bool for a WPF multi-binding. Each value is either a
 * bool, used as is, or a VirtualLicenseStatus, turned into a bool by the inherited single-value
 * Convert, and the results are ANDed, so the target is true only when every input is.
 */
using System;
using System.Collections;
using System.Windows.Data;

using company.cad.virtual_licenses.models;

namespace company.cad.virtual_licenses.converters
{
    class LicenseOperationConverter : LicenseStatusConverter, IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only bool targets with at least one value are handled, and anything else throws
            // rather than returning a default; an empty array never reaches the loop, where it
            // would yield true.
            if (null == values || values.Length == 0 || targetType != typeof(bool))
                throw new NotImplementedException();

            return ToBoolean(values, parameter, culture);
        }

        private bool ToBoolean(object[] values, object parameter, System.Globalization.CultureInfo culture)
        {
            bool result = true;

            IEnumerator iterator = values.GetEnumerator();

            // The loop stops at the first false, because an AND cannot recover from it; null or
            // any type other than bool or status counts as false. Example: {true, Plugged} gives
            // true, while {true, UnPlugged} gives false with the default PositiveStatuses.
            while (iterator.MoveNext() && result)
            {
                if(null == iterator.Current)
                {
                    result = false;
                }
                else
                {
                    if(iterator.Current is bool)
                    {
                        bool v = (bool)iterator.Current;
                        result &= v;

                        continue;
                    }

                    if (iterator.Current is VirtualLicenseStatus)
                    {
                        // Passing typeof(bool) makes the base converter return PositiveStatuses
                        // membership, so the unboxing cast to bool holds.
                        bool v = (bool)base.Convert((VirtualLicenseStatus)iterator.Current, typeof(bool), parameter, culture);
                        result &= v;

                        continue;
                    }

                    result = false;
                }
            }

            return result;
        }


        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
