/*
 * Pairs a string resource id with fallback text so that a localized, OEM-converted string is built
 * on demand.
 */
using company.cad.center.extensions;

namespace company.cad.center.localization
{
    public class ResourceString
    {
        public ResourceString(int resourceId, string fallbackValue)
        {
            ResourceId = resourceId;
            FallbackValue = fallbackValue;
        }

        public int ResourceId { get; set; }
        public string FallbackValue { get; set; }

        /// <summary>
        /// Loads on every call, with no caching, so each use of a ResourceString, including the
        /// implicit string conversion, calls the native code again.
        /// </summary>
        public string GetString()
        {
            return FallbackValue.LoadOemString(ResourceId);
        }

        /// <summary>
        /// Changes ResourceString into a String
        /// </summary>
        public static implicit operator string(ResourceString resource) => resource.GetString();
    }
}
