using company.cad.virtual_licenses.extensions;
using company.cad.virtual_licenses.models;
namespace company.cad.virtual_licenses
{
    public static class FlexibleLicenseErrors
    {
        /// <summary>
        /// Maps a removal result to display text; codes outside the known set still yield a message
        /// carrying their numeric value.
        /// </summary>
        public static string DescribeError(this RemoveStoredBucketResultCodes resultCode)
        {
            switch (resultCode)
            {
                // Returning ResourceString as string relies on its conversion to string, which
                // localizes by id and falls back to the given text.
                case RemoveStoredBucketResultCodes.rsbInvalidBucketSerialNumber: return new ResourceString(9070, "Invalid serial number");
                case RemoveStoredBucketResultCodes.rsbFailedRemoveBucket: return new ResourceString(9069, "Failed to remove serial number!");
                case RemoveStoredBucketResultCodes.rsbOk: return "OK";
                default:
                    return $"Unknown error ({(int)resultCode})";
            }
        }
    }    
}
