/*
 * Declares a P/Invoke binding to the Unicode export OEMLookAndReplaceBufferW of OEM.dll, which
 * takes a sentence, a caller-allocated StringBuilder and its size, and returns an int.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace company.cad.virtual_licenses
{
    class Oem_DLL
    {
        [DllImport("OEM.dll", EntryPoint = "OEMLookAndReplaceBufferW", CharSet = CharSet.Unicode)]
        public static extern int OEMLookAndReplaceSentence(
            [In]
            string sentence,
            StringBuilder buffer,
            [In]
            UInt32 sizeOfBuffer);
    }
}
