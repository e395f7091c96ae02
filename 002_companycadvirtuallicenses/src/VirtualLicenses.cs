using System;
using System.Runtime.InteropServices;

namespace company.cad.virtual_licenses
{
    #region Structures

    /// <summary>
    /// Layout and CharSet must match the native struct exactly; field order, sizes and string
    /// lengths are part of the interop contract.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet =CharSet.Unicode)]
    public struct BucketStruct
    {
        /// <summary>
        /// 41 UTF-16 chars including the terminator, so at most 40 visible characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        public string SerialNumber;

        /// <summary>
        /// UnmanagedType.Bool marshals as a 4-byte Win32 BOOL, not a 1-byte bool.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool IsDefaultBucket;

        [MarshalAs(UnmanagedType.Bool)]
        public bool IsActive;

        [MarshalAs(UnmanagedType.Bool)]
        public bool CanBeRemoved;

        /// <summary>
        /// Points into memory owned by the native bucket list; it is valid only until that list is
        /// destroyed.
        /// </summary>
        public IntPtr KeyPtr;
        public UInt32 SizeOfKey;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct TokensGroupStruct
    {
        /// <summary>
        /// Inline buffer sizes include the terminating null: 100, 200 and 100 usable chars.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 101)]
        public string Title;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 201)]
        public string SubTitle;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 101)]
        public string SubTitleTooltip;

        /// <summary>
        /// Each channel is expected to lie in 0-255; the adapters cast to byte.
        /// </summary>
        public TokensGroupColor Color;

        public Int32 NumOfAvailableLicenses;

        /// <summary>
        /// Meaningful only when HasExpiration is true.
        /// </summary>
        public Int32 ExpirationTimestamp;

        [MarshalAs(UnmanagedType.Bool)]
        public bool HasExpiration;

        public Int32 RemainingOfflineUsageSeconds;

        /// <summary>
        /// The length fields count UTF-16 characters, not bytes.
        /// </summary>
        public IntPtr TooltipPtr;
        public UInt32 LengthOfTooltip;

        public IntPtr DataPtr;
        public UInt32 SizeOfData;
    }

    /// <summary>
    /// A native list of buckets filled by GetBuckets: the item count, then the pointer to the
    /// first BucketStruct; DestroyBucketsList frees it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct BucketStructList
    {
        public UInt32 Count;
        public IntPtr ItemsPtr;
    }

    /// <summary>
    /// A native list of token groups filled by GetTokenGroups, laid out like BucketStructList;
    /// DestroyTokenGroupsList frees it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TokensGroupStructList
    {
        public UInt32 Count;
        public IntPtr ItemsPtr;
    }

    /// <summary>
    /// Three 32-bit ints laid out in order, matching the native colour struct.
    /// </summary>
    public struct TokensGroupColor
    {
        public Int32 red;
        public Int32 green;
        public Int32 blue;
    }
    #endregion
}
