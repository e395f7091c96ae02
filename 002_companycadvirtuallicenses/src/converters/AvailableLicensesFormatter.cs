/*
 * Converts an integer license count into either display text or a text brush for WPF bindings,
 * depending on the binding's target type. The brush colour starts from DefaultTextColor and is
 * then overridden by each entry of QuantityThresholdColors that the count reaches, in ascending
 * key order. An int bound to anything other than string or Brush throws, as does any other value,
 * and converting back is not supported.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Media;

namespace company.cad.virtual_licenses.converters
{
    class AvailableLicensesFormatter : IValueConverter
    {
        public AvailableLicensesFormatter()
        {
            DefaultTextColor = Colors.Red;
            // With these defaults, a count of 0 stays red and any count of 1 or more turns black.
            QuantityThresholdColors = new SortedList<int, Color>
            {
                { 1, Colors.Black },
            };
        }
        public Color DefaultTextColor { get; set; }

        public SortedList<int, Color> QuantityThresholdColors { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is int)
            {
                int numOfLicenses = (int)value;
                if (targetType == typeof(string))
                {
                    return Format(numOfLicenses);
                }
                else if (targetType == typeof(Brush))
                {
                    return new SolidColorBrush(GetQuantityTextColor(numOfLicenses));
                }
            }
            throw new NotImplementedException();
        }
        private Color GetQuantityTextColor(int quantity)
        {
            var quantityTextColor = DefaultTextColor;
            // SortedList enumerates keys in ascending order, so the last threshold not above the
            // quantity wins: with thresholds 1 and 10, a count of 12 passes both and takes the
            // colour of 10.
            foreach (var keyValuePair in QuantityThresholdColors)
            {
                var threshold = keyValuePair.Key;
                var color = keyValuePair.Value;
                if (quantity >= threshold)
                {
                    quantityTextColor = color;
                }
            }
            return quantityTextColor;
        }
        private string Format(int numOfLicenses)
        {
            // Counts above 99 drop the space, so 5 gives "x 5" and 100 gives "x100".
            if (numOfLicenses > 99)
            {
                return string.Format("x{0}", numOfLicenses);
            }
            return string.Format("x {0}", numOfLicenses);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}// namespace company.cad.virtual_licenses.converters
