/*
 * Turns a RemoveStoredBucketResultCodes value into display text. The two failure codes get
 * localized resource strings with English fallbacks, converted to string on return, and success
 * maps to a fixed "OK".
 */
using company.cad.virtual_licenses.extensions;
using company.cad.virtual_licenses.models;
using company.cad.virtual_licenses.localization;
namespace company.cad.virtual_licenses
{
    public static class FlexibleLicenseErrors
    {
        public static string DescribeError(this RemoveStoredBucketResultCodes resultCode)
        {
            switch (resultCode)
            {
                case RemoveStoredBucketResultCodes.rsbInvalidBucketSerialNumber: return new ResourceString(StringResources.IDS_INVALID_SERIAL_NUMBER, "Invalid serial number");
                case RemoveStoredBucketResultCodes.rsbFailedRemoveBucket: return new ResourceString(StringResources.IDS_FAILED_REMOVE_BUCKET_ERROR_DESCRIPTION, "Failed to remove serial number!");
                case RemoveStoredBucketResultCodes.rsbOk: return "OK";
                default:
                    // Any other code, including a value outside the enum, is shown with its
                    // number: a code of 7 yields "Unknown error (7)".
                    return $"Unknown error ({(int)resultCode})";
            }
        }
    }    
}
