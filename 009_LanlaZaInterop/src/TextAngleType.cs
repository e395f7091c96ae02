/*
 * Codes 0 to 2 choosing how a text angle is determined.
 */
namespace LanlaZa.Interop {
    public enum TextAngleType {
        vicInsertAngle = 0,
        vicHorizontalAngle = 1,
        vicAlwaysRightReadingAngle = 2
    }
}
