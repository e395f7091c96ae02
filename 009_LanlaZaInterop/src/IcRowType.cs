namespace LanlaZa.Interop {
    /// <summary>
    /// Row types of a table; numeric values are passed straight through COM.
    /// </summary>
    public enum IcRowType {
        vicUnknownRow = 0,
        vicDataRow = 1,
        vicTitleRow = 2,
        vicHeaderRow = 4
    }
}
