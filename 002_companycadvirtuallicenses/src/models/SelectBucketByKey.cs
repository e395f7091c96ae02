/*
 * Matches a native bucket whose key equals the given key.
 */
using System;
using System.Runtime.InteropServices;

namespace company.cad.virtual_licenses.models
{
    public class SelectBucketByKey : IBucketSelector
    {
        private string _key;

        public SelectBucketByKey(string key)
        {
            _key = key;
        }

        public bool Select(BucketStruct bucketStruct)
        {
            // Copies SizeOfKey UTF-16 characters from KeyPtr and compares them ordinally, so case
            // matters.
            return Marshal.PtrToStringUni(bucketStruct.KeyPtr, (int) bucketStruct.SizeOfKey).Equals(_key);
        }
    }
}
