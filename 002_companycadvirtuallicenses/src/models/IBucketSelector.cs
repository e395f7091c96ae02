/*
 * Declares one check that takes a bucket struct and returns a bool.
 */
namespace company.cad.virtual_licenses.models
{
    public interface IBucketSelector
    {
        bool Select(BucketStruct bucketStruct);
    }
}
