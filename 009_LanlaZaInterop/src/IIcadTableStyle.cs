/*
 * Declares the table style's dual COM interface. Each member is reached by its DispId, strings
 * travel as BSTRs, and row-type arguments carry the IcRowType numbers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LanlaZa.Interop {
    /// <summary>
    /// Dual interface of the table style; the members, DispIds and marshalling are those that
    /// TableStyleClass implements.
    /// </summary>
    [ComImport]
    [Guid("0D0F3B52-6E1A-4C47-9B8E-3C51A7E4D2F1")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IIcadTableStyle {
        /// <summary>
        /// The alias marks a pointer-sized handle, read back as a 64-bit long.
        /// </summary>
        [return: ComAliasName("LanlaZa.Interop.LONG_PTR")]
        [DispId(0x60020004)]
        long _handitem();

        /// <summary>
        /// Both arrays are passed by reference as variants, so the call can fill them in for
        /// AppName.
        /// </summary>
        [DispId(0x60020005)]
        void GetXData([In, MarshalAs(UnmanagedType.BStr)] string AppName, [MarshalAs(UnmanagedType.Struct), In, Out] ref object TypeArray, [MarshalAs(UnmanagedType.Struct), In, Out] ref object DataArray);

        [DispId(0x60020006)]
        void SetXData([MarshalAs(UnmanagedType.Struct), In] object TypeArray, [In, MarshalAs(UnmanagedType.Struct)] object DataArray);

        [DispId(0x60020007)]
        void Delete();

        /// <summary>
        /// Comes back as a COM interface pointer, wrapped as the empty Dictionary interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020009)]
        Dictionary GetExtensionDictionary();

        [DispId(0x60040000)]
        double GetTextHeight([In] IcRowType RowType);

        [DispId(0x60040001)]
        void SetTextHeight([In] IcRowType RowType, [In] double Height);

        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60040002)]
        string GetTextStyle([In] IcRowType RowType);
    }
}
