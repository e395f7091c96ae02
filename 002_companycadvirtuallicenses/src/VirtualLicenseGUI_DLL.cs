/*
 * Declares the P/Invoke entry points into VirtualLicense.dll that the license screens call to list
 * buckets and token groups, select, plug and release tokens, and read or write prompt and
 * selection options. Each call returns an int code, and the view models treat 0 as success. Where
 * SetLastError is true, the caller can read the native error with Marshal.GetLastWin32Error right
 * after the call. Lists and token data filled by the native side come back in structs, which are
 * handed back through the matching Destroy or Free call that takes the same struct by ref.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using company.cad.virtual_licenses.adapters;

namespace company.cad.virtual_licenses
{
    public class VirtualLicenseGUI_DLL
    {
        /// <summary>
        /// SetLastError = true makes the marshaller keep the native last-error value, so
        /// Marshal.GetLastWin32Error must be read immediately after this call, before another
        /// native call overwrites it.
        /// </summary>
        [DllImport("VirtualLicense.dll", EntryPoint = "GetBuckets", SetLastError = true)]
        public static extern int GetBuckets([Out] out BucketStructList bucketList);

        [DllImport("VirtualLicense.dll", EntryPoint = "DestroyBucketsList")]
        public static extern int DestroyBucketsList([In, Out] ref BucketStructList bucketList);

        /// <summary>
        /// CharSet.Unicode passes bucketKey as a UTF-16 string, matching how keys are read back
        /// with Marshal.PtrToStringUni.
        /// </summary>
        [DllImport("VirtualLicense.dll", EntryPoint = "GetTokenGroups", CharSet = CharSet.Unicode)]
        public static extern int GetTokenGroups([In] string bucketKey, [Out] out TokensGroupStructList groupsList);

        [DllImport("VirtualLicense.dll", EntryPoint = "DestroyTokenGroupsList")]
        public static extern int DestroyTokenGroupsList([In, Out] ref TokensGroupStructList groupsList);

        [DllImport("VirtualLicense.dll", EntryPoint = "UserSelectVirtualLicense", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int UserSelectVirtualLicense([In] string selectedGroupData);

        [DllImport("VirtualLicense.dll", EntryPoint = "GetPluggedToken")]
        public static extern int GetPluggedToken(out TokensGroupStruct pluggedToken);

        [DllImport("VirtualLicense.dll", EntryPoint = "FreeTokensGroupData")]
        public static extern int FreeTokensGroupData([In, Out] ref TokensGroupStruct tokensGroup);

        [DllImport("VirtualLicense.dll", EntryPoint = "ReleaseToken", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int ReleaseToken([In] string authorizationToken);

        [DllImport("VirtualLicense.dll", EntryPoint = "ReleasePluggedToken", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int ReleasePluggedToken();

        /// <summary>
        /// UnmanagedType.Bool marshals the flag as a 4-byte Win32 BOOL rather than a single byte.
        /// </summary>
        [DllImport("VirtualLicense.dll", EntryPoint = "SaveOnExitChoice")]
        public static extern int SaveOnExitChoice([In, MarshalAs(UnmanagedType.Bool)] bool shouldAlwaysReleaseToken);

        /// <summary>
        /// hwndParent is a native window handle passed through as a raw IntPtr.
        /// </summary>
        [DllImport("VirtualLicense.dll", EntryPoint = "PromptBucketPassword", CharSet = CharSet.Unicode)]
        public static extern int PromptBucketPassword(string key, IntPtr hwndParent);

        [DllImport("VirtualLicense.dll", EntryPoint = "GetVirtualLicenseStatus", SetLastError = true)]
        public static extern int GetVirtualLicenseStatus(out int status);

        [DllImport("VirtualLicense.dll", EntryPoint = "IsFlexibleLicenseManagerAvailable", SetLastError = true)]
        public static extern int IsFlexibleLicenseManagerAvailable();

        /// <summary>
        /// The managed name drops the WinApi suffix of the exported EntryPoint, so looking this up
        /// among the DLL exports needs the EntryPoint string, not the method name.
        /// </summary>
        [DllImport("VirtualLicense.dll", EntryPoint = "SetTokenPlugOutPromptOptionWinApi")]
        public static extern int SetTokenPlugOutPromptOption(int optionValue);

        [DllImport("VirtualLicense.dll", EntryPoint = "SetPluggedTokenDialogOptionWinApi")]
        public static extern int SetPluggedTokenDialogOption(int optionValue);

        [DllImport("VirtualLicense.dll", EntryPoint = "GetTokenPlugOutPromptOptionWinApi")]
        public static extern int GetTokenPlugOutPromptOption(out int optionValue);

        [DllImport("VirtualLicense.dll", EntryPoint = "GetPluggedTokenDialogOptionWinApi")]
        public static extern int GetPluggedTokenDialogOption(out int optionValue);

        [DllImport("VirtualLicense.dll", EntryPoint = "GetFlexibleLicenseSelectionPreferences")]
        public static extern int GetFlexibleLicenseSelectionPreferences(out int preferences);

        [DllImport("VirtualLicense.dll", EntryPoint = "SetFlexibleLicenseSelectionPreferences")]
        public static extern int SetFlexibleLicenseSelectionPreferences(int preferences);

        /// <summary>
        /// sizeOfBuffer is passed alongside the StringBuilder, so give a builder whose Capacity
        /// matches the size passed.
        /// </summary>
        [DllImport("VirtualLicense.dll", EntryPoint = "LoadOemStringWinApi", CharSet = CharSet.Unicode)]
        public static extern int LoadOemString([In] int resourceId, StringBuilder buffer, [In] uint sizeOfBuffer);

        [DllImport("VirtualLicense.dll", EntryPoint = "RemoveStoredBucket", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int RemoveStoredBucket(string key);

        [DllImport("VirtualLicense.dll", EntryPoint = "ResetSettingsAndPreferences")]
        public static extern int ResetSettingsAndPreferences();

        /// <summary>
        /// Exported as GetUserGuideUrl; like LoadOemString, it fills a caller-sized StringBuilder.
        /// </summary>
        [DllImport("VirtualLicense.dll", EntryPoint = "GetUserGuideUrl", CharSet = CharSet.Unicode)]
        public static extern int GetFlexibleLicenseUserGuideUrl(StringBuilder buffer, [In] uint sizeOfBuffer);
    }
}
