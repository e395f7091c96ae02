/*
 * Loads a localized string by resource id through the native resource library, falling back to the
 * given text. The result then goes through the native OEM sentence replacement, which retries with
 * growing buffers and returns the input unchanged when it fails.
 */
using System;
using System.Text;
using company.cad.center.localization;

namespace company.cad.center.extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// The first call, with a null buffer and zero size, gets the needed capacity. A result of
        /// zero or less means there is no resource, so the fallback s is converted directly; a null
        /// s throws once it is used.
        /// </summary>
        public static string LoadOemString(this string s, int resourceId)
        {
            int capacity = CenterResources.LoadString(resourceId, null, 0);

            if (capacity > 0) {
                var resource = new StringBuilder(capacity);
                int result = CenterResources.LoadString(resourceId, resource, (uint)resource.Capacity);
                // A zero result (nothing loaded) returns the fallback, and a nonzero character
                // count uses the loaded text.
                if (result == 0) {
                    var stringCopy = s.Clone() as string;
                    if (stringCopy == null) {
                        throw new OutOfMemoryException();
                    }

                    return stringCopy.ToOemString();
                } else {
                    return resource.ToString().ToOemString();
                }
            } else {
                return s.ToOemString();
            }
        }

        public static string ToOemString(this string s)
        {
            var output = new StringBuilder();
            int retCode = -1;

            // Makes up to ten tries while the native call returns -1, each with a buffer ten
            // characters larger. For a 20-character input the capacities are 20, 30 and so on up
            // to 110.
            for (int i = 0; i < 10 && retCode == -1; i++) {
                output = new StringBuilder(s.Length + 10 * i);
                retCode = Oem_DLL.OEMLookAndReplaceSentence(s, output, (uint)output.Capacity);
            }

            // If there was an error converting, we return s.
            if (retCode < 1) {
                var stringCopy = s.Clone() as string;
                if (stringCopy == null) {
                    throw new OutOfMemoryException();
                }

                return stringCopy;
            }

            return output.ToString();
        }
    }
}
