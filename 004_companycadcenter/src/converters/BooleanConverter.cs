/*
 * Turns a bool binding value into one of two settable brushes, white for true and black for false
 * by default, and supports only one-way conversion to Brush.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace company.cad.center.converters
{
    public class BooleanConverter : IValueConverter
    {
        public BooleanConverter()
        {
            TrueBrush = new SolidColorBrush(Colors.White);
            FalseBrush = new SolidColorBrush(Colors.Black);
        }

        public Brush TrueBrush { get; set; }
        public Brush FalseBrush { get; set; }

        /// <summary>
        /// Only a bool value with a Brush target type converts. A null or non-bool value, or any
        /// other target type, throws NotImplementedException instead of returning a fallback.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && value is bool)
            {
                bool InputValue = (bool)value;

                if (targetType == typeof(Brush))
                {
                    if (InputValue == false)
                    {
                        return FalseBrush;
                    }

                    return TrueBrush;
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
