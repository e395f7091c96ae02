using System.Runtime.InteropServices;

namespace LanlaZa.Interop {
    /// <summary>
    /// COM dictionary object, returned as an interface by GetExtensionDictionary.
    /// </summary>
    [ComImport]
    [Guid("5B2C9E61-0A7D-4F3B-8C2E-91D64A3F7B08")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Dictionary {
    }
}
