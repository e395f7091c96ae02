/*
 * Wraps a native bucket list. The constructor copies all Count items into a managed BucketStruct
 * array at once, the index accessors read from that array with bounds checks, and Dispose hands
 * the native list back to DestroyBucketsList.
 */
using System;
using company.cad.virtual_licenses.extensions;
using company.cad.virtual_licenses.models;

namespace company.cad.virtual_licenses.adapters
{
    internal class BucketListAdapter : IDisposable
    {

        private BucketStructList _list;
        private BucketStruct[] _bucketStructs;

        public BucketListAdapter(BucketStructList list)
        {
            _list = list;
            DeserializeList();
        }

        public int Count
        {
            get { return _bucketStructs.Length; }
        }

        public BucketStruct GetBucketAt(int index)
        {
            // The bounds come from the managed array, so on an empty list every index throws.
            if (index < 0 || index >= _bucketStructs.Length)
            {
                throw new ArgumentOutOfRangeException("index");
            }

            return _bucketStructs[index];
        }

        public BucketModel GetModelAt(int index)
        {
            if (index < 0 || index >= _bucketStructs.Length)
            {
                throw new ArgumentOutOfRangeException("index");
            }

            using (BucketAdapter converter = new BucketAdapter(_bucketStructs[index]))
            {
                return converter.GetModel();
            }
        }

        private void DeserializeList()
        {
            _bucketStructs = _list.ItemsPtr.ToArray<BucketStruct>((int)_list.Count);
        }

        #region IDisposable

        public void Dispose()
        {
            // Passes the list by ref, and makes the call unconditionally, even when ItemsPtr is
            // zero, unlike TokensGroupListAdapter.
            VirtualLicenseGUI_DLL.DestroyBucketsList(ref _list);
        }

        #endregion;
    }
}
