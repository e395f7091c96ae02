/*
 * Looks up a localized string by resource id through the native GUI library and returns the given
 * source text when the call reports a nonzero status. Unlike ResourceString, it uses a fixed
 * 1024-character buffer and applies no OEM replacement to the fallback.
 */
using System.Text;

namespace company.cad.virtual_licenses.localization
{
    public static class LocalizationHelper
    {
        private const int LOCALIZED_STRING_BUFFER_SIZE = 1024;

        public static string TranslateString(string sourceText, int resourceId)
        {
            var localizedText = new StringBuilder(LOCALIZED_STRING_BUFFER_SIZE);
            var status = VirtualLicenseGUI_DLL.LoadOemString(resourceId, localizedText, (uint)localizedText.Capacity);
            if (status == 0)
            {
                return localizedText.ToString();
            }
            return sourceText;
        }
    }
}// namespace company.cad.virtual_licenses.localization
