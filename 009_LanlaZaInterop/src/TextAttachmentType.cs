/*
 * Nine text attachment positions numbered 0 to 8, naming reference points on the top line, the
 * middle, the bottom line, or all lines.
 */
using System;
using System.Runtime.InteropServices;

namespace LanlaZa.Interop {
    [Guid("8011C0C5-7E36-11D1-BC5A-0060089608A4")]
    public enum TextAttachmentType {
        vicAttachmentTopOfTop = 0,
        vicAttachmentMiddleOfTop = 1,
        vicAttachmentBottomOfTop = 2,
        vicAttachmentBottomOfTopLine = 3,
        vicAttachmentMiddle = 4,
        vicAttachmentMiddleOfBottom = 5,
        vicAttachmentBottomOfBottom = 6,
        vicAttachmentBottomLine = 7,
        vicAttachmentAllLine = 8
    }
}
