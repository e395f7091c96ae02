/*
 * Integer codes for a table running top-to-bottom (0) or bottom-to-top (1).
 */
namespace LanlaZa.Interop {
    public enum TableDirection {
        vicTableTopToBottom = 0,
        vicTableBottomToTop = 1
    }
}
