/*
 * Declares the LoadStringWinApi entry point of CenterRes.dll with Unicode string marshalling;
 * StringExtensions calls it first to size a buffer and then to fill it.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace company.cad.center.localization
{
    class CenterResources
    {
        [DllImport("CenterRes.dll", EntryPoint = "LoadStringWinApi", CharSet = CharSet.Unicode)]
        public static extern int LoadString([In] int resourceId, StringBuilder buffer, [In] uint sizeOfBuffer);
    }
}
