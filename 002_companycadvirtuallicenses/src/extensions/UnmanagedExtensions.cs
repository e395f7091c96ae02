/*
 * Copies a native array into a managed one by reading length consecutive structures of
 * Marshal.SizeOf(T) bytes each.
 */
using System;
using System.Runtime.InteropServices;

namespace company.cad.virtual_licenses.extensions
{
    static class UnmanagedExtensions
    {
        internal static T[] ToArray<T>(this IntPtr arrayPtr, int length)
        {
            var sizeOfT = Marshal.SizeOf(typeof(T));
            T[] output  = new T[length];
            for (int i = 0; i < length; ++i)
            {
                // For a 16-byte T, element 2 starts 32 bytes past arrayPtr; the native memory is
                // not freed here.
                var iStructPtr = new IntPtr(arrayPtr.ToInt64() + i * sizeOfT);
                output[i] = Marshal.PtrToStructure<T>(iStructPtr);
            }
            return output;
        }
    }
}// namespace company.cad.virtual_licenses.extensions
