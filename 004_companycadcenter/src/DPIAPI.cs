/*
 * Declares native entry points: one group binds exports of an OEM library loaded from the relative
 * path "..\\OEM.dll", and one binds SetProcessDpiAwarenessContext from user32 along with the DPI
 * awareness context values it accepts. Most OEM calls write a string into a caller-supplied
 * StringBuilder sized by the length argument. Several managed names differ from the exports they
 * bind, so a search by one name will not find the other. The library is resolved on the first call
 * to any of its methods, not when the class is loaded.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace company.cad.center
{
    /// <summary>
    /// Each buffer call needs a StringBuilder whose capacity is at least the size passed, since the
    /// native side writes up to that length; what the int result means is not defined here.
    /// </summary>
    internal static class Oem_DLL
    {
        [DllImport("..\\OEM.dll", EntryPoint = "GetProgramDescriptionA", CharSet = CharSet.Ansi)]
        public static extern int GetProgramDescription(StringBuilder buffer, [In] uint sizeOfBuffer);

        [DllImport("..\\OEM.dll", EntryPoint = "GetProgramName", CharSet = CharSet.Ansi)]
        public static extern int GetProgramName(StringBuilder buffer, [In] uint sizeOfBuffer);

        [DllImport("..\\OEM.dll", EntryPoint = "GetProgramYear", CharSet = CharSet.Ansi)]
        public static extern int GetProgramYear(StringBuilder buffer, [In] uint sizeOfBuffer);

        /// <summary>
        /// The managed name GetProgramType binds the export GetLicenceStatus.
        /// </summary>
        [DllImport("..\\OEM.dll", EntryPoint = "GetLicenceStatus", CharSet = CharSet.Ansi)]
        public static extern int GetProgramType(StringBuilder buffer, [In] uint sizeOfBuffer);

        /// <summary>
        /// This is the only import marshalled as Unicode and bound to a W export; the other OEM
        /// imports use ANSI.
        /// </summary>
        [DllImport("..\\OEM.dll", EntryPoint = "OEMLookAndReplaceBufferW", CharSet = CharSet.Unicode)]
        public static extern int OEMLookAndReplaceSentence([In] string sentence, StringBuilder buffer, [In] uint sizeOfBuffer);

        [DllImport("..\\OEM.dll", EntryPoint = "GetProductRegistryKeyBuffer", CharSet = CharSet.Ansi)]
        public static extern int GetProductRegistryKey(StringBuilder buffer, [In] uint sizeOfBuffer);

        /// <summary>
        /// From here the size parameter is int rather than uint, so callers pass the capacity
        /// without a cast.
        /// </summary>
        [DllImport("..\\OEM.dll", EntryPoint = "GetProductAppDataBuffer", CharSet = CharSet.Ansi)]
        public static extern int GetProductAppDataBuffer(StringBuilder buffer, [In] int sizeOfBuffer);

        /// <summary>
        /// The managed name GetRescueLink binds the export GetDonutZelda.
        /// </summary>
        [DllImport("..\\OEM.dll", EntryPoint = "GetDonutZelda", CharSet = CharSet.Ansi)]
        public static extern int GetRescueLink(StringBuilder buffer, [In] int sizeOfBuffer);

        /// <summary>
        /// The managed name GetSupportLink binds the export GetWebsatUrl.
        /// </summary>
        [DllImport("..\\OEM.dll", EntryPoint = "GetWebsatUrl", CharSet = CharSet.Ansi)]
        public static extern int GetSupportLink(StringBuilder stringBuilder, [In] int sizeOfBuffer);

        [DllImport("..\\OEM.dll", EntryPoint = "GetRegisteredSupportCodeBuffer", CharSet = CharSet.Ansi)]
        public static extern int GetRegisteredSupportCodeBuffer(StringBuilder stringBuilder, [In] int sizeOfBuffer);
    }

    internal static class WindowsApi
    {
        /// <summary>
        /// These are the pseudo-handle values of the Win32 DPI_AWARENESS_CONTEXT constants; they
        /// are passed as a pointer-sized handle, sign-extended from int.
        /// </summary>
        public const int DPI_AWARENESS_CONTEXT_UNAWARE = -1;
        public const int DPI_AWARENESS_CONTEXT_SYSTEM_AWARE = -2;
        public const int DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE = -3;
        public const int DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE_V2 = -4;
        public const int DPI_AWARENESS_CONTEXT_UNAWARE_GDISCALED = -5;

        /// <summary>
        /// Callers wrap a constant as new IntPtr(value). SetLastError is not set, so
        /// Marshal.GetLastWin32Error is not reliable after a false result. The call fails once the
        /// process awareness has already been set.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool SetProcessDpiAwarenessContext(IntPtr value);
    }
}
