/*
 * Turns booleans into Visibility for WPF bindings, and combines several bound values into one
 * logical AND for multi-bindings. The multi-value path reduces its inputs to one bool and then
 * either returns it or hands it to the single-value Convert, so TrueVisibility and FalseVisibility
 * govern both paths. Conversion back throws NotImplementedException in both interfaces.
 */
using System;

namespace company.cad.virtual_licenses.converters
{
    public class BooleanConverter : System.Windows.Data.IValueConverter, System.Windows.Data.IMultiValueConverter
    {
        public BooleanConverter()
        {
            TrueVisibility  = System.Windows.Visibility.Visible;
            FalseVisibility = System.Windows.Visibility.Collapsed;
        }

        public System.Windows.Visibility TrueVisibility { get; set; }

        public System.Windows.Visibility FalseVisibility { get; set; }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only a bool bound to a Visibility or bool target converts; every other value or
            // target type falls through to the throw.
            if (value != null && value is bool)
            {
                if (targetType == typeof(System.Windows.Visibility))
                {
                    return ToVisibility((bool)value);
                }
                else if (targetType == typeof(bool))
                {
                    return value;
                }
            }
            throw new NotImplementedException();
        }
        private System.Windows.Visibility ToVisibility(bool value)
        {
            return (value == false) ? FalseVisibility : TrueVisibility;
        }


        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values != null)
            {
                var allTrue = false;
                // An empty array yields false, because allTrue only starts as true once there is
                // at least one value.
                if (values.Length > 0)
                {
                    allTrue = true;

                    var enumerator = values.GetEnumerator();
                    // The loop stops at the first false value: [true, false, true] stops at the
                    // second item and yields false.
                    while (allTrue && enumerator.MoveNext())
                    {
                        if (enumerator.Current is bool)
                        {
                            allTrue &= (bool)enumerator.Current;
                        }
                        else
                        {
                            bool tmp;
                            // ConvertBack always throws NotImplementedException, so TryConvertBack
                            // returns false here and a non-bool item is skipped without changing
                            // the result: [true, "x"] yields true.
                            if (TryConvertBack(out tmp, enumerator.Current, parameter, culture))
                            {
                                allTrue &= tmp;
                            }
                        }
                    }
                }
                if (targetType == typeof(bool))
                {
                    return allTrue;
                }
                // Any target other than bool goes through the single-value Convert, so a
                // Visibility target maps true to TrueVisibility; other target types throw there.
                return Convert(allTrue, targetType, parameter, culture);
            }
            throw new NotImplementedException();
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Turns NotImplementedException from ConvertBack into a false return; any other exception
        /// propagates to the caller.
        /// </summary>
        private bool TryConvertBack(out bool value, object input, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                value = (bool)ConvertBack(input, typeof(bool), parameter, culture);
                return true;
            }
            catch (NotImplementedException)
            {
                value = false;
                return false;
            }
        }
    }
}// namespace company.cad.virtual_licenses.converters
