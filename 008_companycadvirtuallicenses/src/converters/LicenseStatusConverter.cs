/*
 * Maps a VirtualLicenseStatus to a bool or a Visibility for WPF bindings by testing whether the
 * status is in one of two status sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;

using company.cad.virtual_licenses.models;

namespace company.cad.virtual_licenses.converters
{
    class LicenseStatusConverter : IValueConverter
    {
        /// <summary>
        /// Both sets default to Plugged alone. They have public setters, so they can be replaced,
        /// for example from XAML, to widen or change what counts as positive or visible.
        /// </summary>
        public LicenseStatusConverter()
        {
            this.PositiveStatuses = new VirtualLicenseStatusCollection()
            {
                VirtualLicenseStatus.Plugged
            };
            this.VisibileStatuses = new VirtualLicenseStatusCollection()
            {
                VirtualLicenseStatus.Plugged
            };
        }

        public IEnumerable<VirtualLicenseStatus> PositiveStatuses { get; set; }
        public IEnumerable<VirtualLicenseStatus> VisibileStatuses { get; set; }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A non-status value, or any target type other than bool or Visibility, falls through
            // to the throw. Example: UnPlugged with target Visibility gives Collapsed, and Plugged
            // gives Visible, with the default sets.
            if (null != value && value is VirtualLicenseStatus)
            {
                var status = (VirtualLicenseStatus)value;

                if (targetType == typeof(bool))
                    return (PositiveStatuses.Contains(status));

                if (targetType == typeof(Visibility))
                    return (VisibileStatuses.Contains(status)) ? Visibility.Visible : Visibility.Collapsed;
            }
            throw new NotImplementedException();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
