/*
 * Extends TimestampConverter by prepending a localized prefix to the text the base class produces
 * for a Unix timestamp.
 */
using System.Globalization;
using company.cad.virtual_licenses.localization;

namespace company.cad.virtual_licenses.converters
{
    public class ExpirationTimestampConverter : TimestampConverter
    {
        public ExpirationTimestampConverter()
        {
            // The prefix is looked up once per instance and falls back to the English text when
            // the resource fails to load.
            Prefix = LocalizationHelper.TranslateString("Expires on ", StringResources.IDS_PREFIX_OF_EXPIRATION_TIMESTAMP);
        }
        public string Prefix { get; set; }

        protected override string ConvertToString(long unixTimeStamp, object parameter, CultureInfo culture)
        {
            var unixTimeStampToDate = base.ConvertToString(unixTimeStamp, parameter, culture);
            return Prefix + unixTimeStampToDate;
        }
    }
}// namespace company.cad.virtual_licenses.converters
