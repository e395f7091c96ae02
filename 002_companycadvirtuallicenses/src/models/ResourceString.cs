/*
 * Pairs a resource id with English fallback text and resolves the text again each time it is
 * converted to string.
 */
using company.cad.virtual_licenses.extensions;

namespace company.cad.virtual_licenses.models
{
    public class ResourceString
    {
        public ResourceString(int resourceId, string fallbackValue)
        {
            ResourceId    = resourceId;
            FallbackValue = fallbackValue;
        }

        public int    ResourceId    { get; set; }
        public string FallbackValue { get; set; }

        public string GetString()
        {
            // The fallback is the receiver of LoadOemString: when the resource cannot be loaded,
            // it is returned as is or with OEM replacement.
            return FallbackValue.LoadOemString(ResourceId);
        }

        public static implicit operator string(ResourceString resource)
        {
            return resource.GetString();
        }
    }
}// namespace company.cad.virtual_licenses.models
