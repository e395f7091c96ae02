/*
 * Horizontal text alignment codes: left 0, center 1, right 2.
 */
namespace LanlaZa.Interop {
    public enum TextAlignmentType {
        vicLeftAlignment = 0,
        vicCenterAlignment = 1,
        vicRightAlignment = 2
    }
}
