/*
 * Matches the bucket the native side flags as default.
 */
namespace company.cad.virtual_licenses.models
{
    public class SelectDefaultBucket : IBucketSelector
    {
        public bool Select(BucketStruct bucketStruct)
        {
            return bucketStruct.IsDefaultBucket;
        }
    }
}
