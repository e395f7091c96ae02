/*
 * Turns one native BucketStruct into a BucketModel. The serial number becomes the label, the
 * removal and active flags pick a localized tooltip, and the key is read from native memory into a
 * managed string. BucketListAdapter creates one of these for each item, inside a using block.
 */
using System;
using System.Runtime.InteropServices;
using company.cad.virtual_licenses.extensions;
using company.cad.virtual_licenses.localization;
using company.cad.virtual_licenses.models;

namespace company.cad.virtual_licenses.adapters
{
    public class BucketAdapter : IDisposable
	{
		private BucketStruct _bucketStruct;

		public BucketAdapter(BucketStruct bucketStruct)
		{
			_bucketStruct= bucketStruct;
		}

		public BucketModel GetModel()
		{
			BucketModel model = new BucketModel()
			{
				Label = _bucketStruct.SerialNumber.Clone() as string,
				CanBeRemoved = _bucketStruct.CanBeRemoved,
				RemovalTooltip = GetRemovalTooltip(),
                Key = MarshalBucketKey(),
            };

			return model;
		}

        public string GetRemovalTooltip()
        {
            // Order matters here: CanBeRemoved is checked before IsActive, so a bucket with both
            // flags true gets the "remove" tooltip. Only a bucket that is active but not removable
            // gets the in-use text, and every other case gets the generic refusal.
            if (_bucketStruct.CanBeRemoved)
            {
                return (string)new ResourceString(StringResources.IDS_TOOLTIP_REMOVE_BUCKET, "Remove serial number locally");
            }
            else if(_bucketStruct.IsActive)
            {
                return (string)new ResourceString(StringResources.IDS_TOOLTIP_CANNOT_REMOVE_BUCKET_IN_USE, "Local removal of serial number is not allowed:\nCurrently in use on this PC");
            }

            return (string)new ResourceString(StringResources.IDS_TOOLTIP_CANNOT_REMOVE_BUCKET, "Local removal of serial number is not allowed");
        }

        private string MarshalBucketKey()
        {
            // SizeOfKey is unsigned, so this check is really a test for zero. The size is read as
            // a count of UTF-16 characters, not bytes, and the result is a managed string.
            if (_bucketStruct.KeyPtr == IntPtr.Zero || _bucketStruct.SizeOfKey <= 0)
            {
                return null;
            }
            return Marshal.PtrToStringUni(_bucketStruct.KeyPtr, (int)_bucketStruct.SizeOfKey);
        }

        #region IDisposable

        public void Dispose()
		{
		}

		#endregion;
    }
}
