/*
 * Loads OEM-specific strings from the native libraries, using the receiver string as the fallback
 * text.
 */
using System.Text;

namespace company.cad.virtual_licenses.extensions
{
    public static class StringExtensions
    {
        public static string LoadOemString(this string s, int resourceId)
        {
            // A null buffer of size zero queries the needed length; when that length is not
            // positive, the fallback text goes through OEM replacement instead.
            var outputLength = VirtualLicenseGUI_DLL.LoadOemString(resourceId, null, 0);
            if (outputLength > 0)
            {
                var output = new StringBuilder(outputLength);
                var status = VirtualLicenseGUI_DLL.LoadOemString(resourceId, output, (uint)output.Capacity);
                // A nonzero status on the second call returns a copy of the fallback unchanged.
                if (status != 0)
                {
                    return s.Clone() as string;
                }
                return output.ToString();
            }
            return s.ToOemString();
        }

        public static string ToOemString(this string s)
        {
            var outputBuilder = new StringBuilder();
            const int maxLoopCount = 10;
            int outputLength = -1;
            // The call is retried while it returns -1, with the capacity growing by 10 each time:
            // for a 20-character string the tries use 20, 30 and so on up to 110.
            for (int i = 0; i < maxLoopCount && outputLength == -1; ++i)
            {
                outputBuilder = new StringBuilder(s.Length + 10 * i);
                outputLength = Oem_DLL.OEMLookAndReplaceSentence(s, outputBuilder, (uint)outputBuilder.Capacity);
            }
            if (outputLength < 1)
            {
                return s.Clone() as string;
            }
            return outputBuilder.ToString();
        }
    }
}// namespace company.cad.virtual_licenses.extensions
