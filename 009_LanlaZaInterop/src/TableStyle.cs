using System.Runtime.InteropServices;

namespace LanlaZa.Interop {
    /// <summary>
    /// Coclass interface of the table style: it shares the default interface's Guid.
    /// </summary>
    [ComImport]
    [Guid("0D0F3B52-6E1A-4C47-9B8E-3C51A7E4D2F1")]
    [CoClass(typeof(TableStyleClass))]
    public interface TableStyle : IIcadTableStyle {
    }
}
