/*
 * Combines several WPF binding values into one. Visibility inputs yield the least visible value,
 * and bool inputs yield their logical AND. The type of the first value decides which merge runs,
 * the target type must match that type exactly, and conversion only works one way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace company.cad.virtual_licenses.converters
{
    class MergeMultiValueConveter : IMultiValueConverter
    {
        public MergeMultiValueConveter()
        {
            // The ranks order visibilities from least to most visible, and MergeVisibilities keeps
            // the lowest one. For example, {Visible, Hidden, Visible} gives Hidden.
            VisiblityRanking = new Dictionary<Visibility, int>()
            {
                { Visibility.Collapsed, 0 },
                { Visibility.Hidden, 1 },
                { Visibility.Visible, 2 }
            };
        }

        public Dictionary<Visibility, int> VisiblityRanking { get; private set; }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values.Length > 0)
            {
                // Only the exact type of the first element is checked; Cast then unboxes every
                // element, so a mixed array throws InvalidCastException. An empty array, or any
                // other first type such as DependencyProperty.UnsetValue, reaches
                // NotImplementedException.
                if (values[0].GetType() == typeof(Visibility))
                {
                    IEnumerable<Visibility> visibilities = values.Cast<Visibility>();
                    return MergeVisibilities(visibilities, targetType, parameter, culture);
                }
                else if (values[0].GetType() == typeof(bool))
                {
                    IEnumerable<bool> booleans = values.Cast<bool>();
                    return MergeBooleans(booleans, targetType, parameter, culture);
                }
            }

            throw new NotImplementedException();
        }

        private object MergeBooleans(IEnumerable<bool> booleans, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (targetType == typeof(bool))
            {
                bool merge = true;
                foreach (bool b in booleans)
                {
                    // The loop stops once a false has been seen, because the AND can no longer
                    // become true. The sequence is never empty here, since Convert has already
                    // required at least one value.
                    if (!merge)
                        break;

                    merge &= b;
                }

                return merge;
            }

            throw new NotImplementedException();
        }
        
        private object MergeVisibilities(IEnumerable<Visibility> visibilities, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (targetType == typeof(Visibility))
            {
                // Starts from the first element, which the loop then compares against itself with
                // no effect.
                Visibility lowestVisibility = visibilities.First();
                foreach (Visibility visibility in visibilities)
                {
                    int lowestVisValue = VisiblityRanking[lowestVisibility];
                    if (VisiblityRanking[visibility] < lowestVisValue)
                    {
                        lowestVisibility = visibility;
                    }
                }

                return lowestVisibility;
            }

            throw new NotImplementedException();
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
