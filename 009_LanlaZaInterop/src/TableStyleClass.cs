/*
 * Exposes a COM coclass for a table style, where every member is an extern call dispatched by
 * DispId into the native object rather than implemented in managed code. Text height can be read
 * and written per IcRowType, and text style read per IcRowType, alongside item-level operations
 * for extended data, deletion and the extension dictionary.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LanlaZa.Interop {
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so calls bind through the
    /// implemented interfaces.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8011C155-7E36-11D1-BC5A-0060089608A4")]
    [DefaultMember("Handle")]
    public class TableStyleClass : TableStyle, IIcadTableStyle {
        /// <summary>
        /// Returns the native handle as a 64-bit long, following the LONG_PTR alias.
        /// </summary>
        [return: ComAliasName("LanlaZa.Interop.LONG_PTR")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020004)]
        public virtual extern long _handitem();

        /// <summary>
        /// Both arrays are ref VARIANTs marked In and Out, so the native side can hand back their
        /// contents.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020005)]
        public virtual extern void GetXData([In, MarshalAs(UnmanagedType.BStr)] string AppName, [MarshalAs(UnmanagedType.Struct), In, Out] ref object TypeArray, [MarshalAs(UnmanagedType.Struct), In, Out] ref object DataArray);

        /// <summary>
        /// Takes the arrays as plain VARIANTs, the input-only counterpart of GetXData.
        /// </summary>
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetXData([MarshalAs(UnmanagedType.Struct), In] object TypeArray, [In, MarshalAs(UnmanagedType.Struct)] object DataArray);

        [DispId(0x60020007)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020009)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Dictionary GetExtensionDictionary();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60040000)]
        public virtual extern double GetTextHeight([In] IcRowType RowType);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60040001)]
        public virtual extern void SetTextHeight([In] IcRowType RowType, [In] double Height);

        /// <summary>
        /// The style name comes back as a BSTR and arrives as a .NET string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60040002)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetTextStyle([In] IcRowType RowType);
    }
}
