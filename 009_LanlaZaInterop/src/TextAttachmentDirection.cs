/*
 * Two attachment directions, horizontal 0 and vertical 1, under a fixed COM GUID.
 */
using System;
using System.Runtime.InteropServices;

namespace LanlaZa.Interop {
    [Guid("8011C0C4-7E36-11D1-BC5A-0060089608A4")]
    public enum TextAttachmentDirection {
        vicAttachmentHorizontal = 0,
        vicAttachmentVertical = 1
    }
}
