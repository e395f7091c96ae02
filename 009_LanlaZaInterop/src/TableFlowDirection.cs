/*
 * Table flow codes; the values 1, 2 and 4 are each a single bit.
 */
namespace LanlaZa.Interop {
    public enum TableFlowDirection {
        vicTableFlowRight = 1,
        vicTableFlowDownOrUp = 2,
        vicTableFlowLeft = 4
    }
}
