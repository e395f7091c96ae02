/*
 * Wraps single Windows Forms grid, menu, message box, string and conversion operations as static
 * methods that take their target as a plain object, cast it to the expected type and forward one
 * property access, indexer or call. Callers holding untyped references walk a DataGridView through
 * them: grid to Rows, Rows to a row by index, row to Cells, then a cell by index or column name,
 * then its Value or the band Tag, with ToString, IsNullOrEmpty and Convert.ToInt32 applied to the
 * result. The class holds no fields of its own, and many members repeat an earlier one under a
 * numbered name with an identical body, so any copy behaves the same. Enumerator helpers split a
 * walk over selected rows or cells into MoveNext, Current and Dispose steps, which must run in
 * that order. A target of the wrong type throws InvalidCastException at the cast, and a null
 * target throws NullReferenceException when its member is used.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using Teigha.DatabaseServices;
using static TMOD.TModule;

namespace TranslationUi
{
    public partial class DesignerForm : Form
    {
        internal partial class CallHelpers
        {
            /// <summary>
            /// Casts to IDisposable and calls Dispose, so an object that does not implement
            /// IDisposable throws InvalidCastException instead of being skipped. DisposeHandle and
            /// the numbered DisposeResource members have the same body.
            /// </summary>
            internal static void DisposeObject(object v) => ((IDisposable)v).Dispose();
            /// <summary>
            /// Advances an untyped enumerator and returns false once it is past the last item. Read
            /// GetEnumeratorCurrent only after this has returned true, because Current is undefined
            /// before the first MoveNext and after the end. For a two-item collection the calls
            /// return true, true, false.
            /// </summary>
            internal static bool MoveNextItem(object v) => ((System.Collections.IEnumerator)v).MoveNext();
            internal static void DisposeResource(object v) => ((IDisposable)v).Dispose();
            /// <summary>
            /// DataGridViewRow.Cells holds one cell per grid column, in column index order; the
            /// numbered GetRowCells members are identical.
            /// </summary>
            internal static DataGridViewCellCollection GetRowCells(object v) => ((DataGridViewRow)v).Cells;
            /// <summary>
            /// Stores w as the cell's Value. Null is accepted, and later reads of that cell then
            /// return null, which the ToStringValue helpers cannot take.
            /// </summary>
            internal static void SetCellValue(object v, object w) => ((DataGridViewCell)v).Value = w;
            /// <summary>
            /// Appends w to a cell collection and returns its new index. A detached row with no
            /// cells gets index 0 for its first added cell, and the row can then go to AddRow.
            /// </summary>
            internal static int AddCell(object v, DataGridViewCell w) => ((DataGridViewCellCollection)v).Add(w);
            /// <summary>
            /// Rows and columns both derive from DataGridViewBand, so one helper sets Tag on
            /// either. Tag is an untyped slot the grid itself never reads. The GetBandTag plus
            /// ToInt32Value pairs read it back, and they only succeed if an integer-convertible
            /// value was stored here.
            /// </summary>
            internal static void SetBandTag(object v, object w) => ((DataGridViewBand)v).Tag = w;
            /// <summary>
            /// Returns the grid's row collection, the start of the chain GetRowAt, GetRowCells,
            /// GetCellAt. The numbered GetGridRows members return the same collection.
            /// </summary>
            internal static DataGridViewRowCollection GetGridRows(object v) => ((DataGridView)v).Rows;
            /// <summary>
            /// Adds a prepared row and returns its index. A row that already belongs to a grid is
            /// rejected with an exception, so each DataGridViewRow instance can be added only once.
            /// </summary>
            internal static int AddRow(object v, DataGridViewRow w) => ((DataGridViewRowCollection)v).Add(w);
            /// <summary>
            /// Closes the connection through the common DbConnection base, so any provider's
            /// connection, SQLite included, fits. Close can run on an already closed connection
            /// without error, but the object is not disposed until a Dispose helper runs on it.
            /// </summary>
            internal static void CloseConnection(object v) => ((System.Data.Common.DbConnection)v).Close();
            internal static void DisposeHandle(object v) => ((IDisposable)v).Dispose();
            /// <summary>
            /// MessageBox.Show takes the message text first and the caption second, so swapped
            /// arguments put the message in the title bar. With no buttons given, the box shows
            /// only OK and returns DialogResult.OK when closed.
            /// </summary>
            internal static DialogResult ShowMessageBox(string v, string w) => MessageBox.Show(v, w);
            /// <summary>
            /// ShowDialog blocks until the form closes and returns its DialogResult. A modal form
            /// is hidden rather than disposed when it closes, so the caller can still read its
            /// fields afterwards and must dispose it.
            /// </summary>
            internal static DialogResult ShowFormDialog(object v) => ((Form)v).ShowDialog();
            internal static DataGridViewRowCollection GetGridRows2(object v) => ((DataGridView)v).Rows;
            /// <summary>
            /// Add with no arguments appends one row built from the RowTemplate and returns its
            /// index. A grid that keeps a new-row placeholder inserts the row before that
            /// placeholder. Example: with 3 data rows plus the placeholder, Count is 4. Add returns
            /// 3, and Count becomes 5.
            /// </summary>
            internal static int AddNewRow(object v) => ((DataGridViewRowCollection)v).Add();
            internal static DataGridViewRowCollection GetGridRows3(object v) => ((DataGridView)v).Rows;
            /// <summary>
            /// Rows are indexed from 0. An index of −1, which grid events report for header cells,
            /// or one at or beyond Count throws ArgumentOutOfRangeException, so check event indexes
            /// before passing them here.
            /// </summary>
            internal static DataGridViewRow GetRowAt(object v, int w) => ((DataGridViewRowCollection)v)[w];
            internal static DataGridViewCellCollection GetRowCells2(object v) => ((DataGridViewRow)v).Cells;
            internal static DataGridViewCell GetCellAt(object v, int w) => ((DataGridViewCellCollection)v)[w];
            /// <summary>
            /// Setting CurrentCell moves focus and selection to that cell and scrolls it into view,
            /// and it can trigger validation of the cell being left. Null clears the current cell.
            /// A cell in a hidden row or column is rejected with an exception.
            /// </summary>
            internal static void SetCurrentCell(object v, DataGridViewCell w) => ((DataGridView)v).CurrentCell = w;
            /// <summary>
            /// Sets Text on any Control, so one helper serves labels, text boxes and a form's
            /// caption alike.
            /// </summary>
            internal static void SetControlText(object v, string w) => ((Control)v).Text = w;
            internal static DataGridViewCellCollection GetRowCells3(object v) => ((DataGridViewRow)v).Cells;
            internal static DataGridViewCell GetCellAt2(object v, int w) => ((DataGridViewCellCollection)v)[w];
            /// <summary>
            /// Returns Value as stored, which is null for a cell that was never assigned. Check for
            /// null before handing the result to a ToStringValue helper.
            /// </summary>
            internal static object GetCellValue(object v) => ((DataGridViewCell)v).Value;
            /// <summary>
            /// Calls ToString with no null guard, so a null cell value throws
            /// NullReferenceException. An empty-string value comes back empty, and
            /// IsNullOrEmptyText then catches it. The numbered ToStringValue members are identical.
            /// </summary>
            internal static string ToStringValue(object v) => v.ToString();
            /// <summary>
            /// True only for null or the empty string. A single space returns false, so a cell
            /// holding only whitespace counts as filled.
            /// </summary>
            internal static bool IsNullOrEmptyText(string v) => string.IsNullOrEmpty(v);
            internal static object GetBandTag(object v) => ((DataGridViewBand)v).Tag;
            /// <summary>
            /// Convert.ToInt32 takes boxed numbers and numeric strings. A Tag of "42" gives 42 and
            /// a null Tag gives 0. A double 2.5 rounds to the even value 2, and 3.5 rounds to 4.
            /// "abc" throws FormatException, and a value above Int32.MaxValue throws
            /// OverflowException.
            /// </summary>
            internal static int ToInt32Value(object v) => Convert.ToInt32(v);
            internal static DataGridViewRowCollection GetGridRows4(object v) => ((DataGridView)v).Rows;
            /// <summary>
            /// Removes the given row. The grid's new-row placeholder cannot be removed and throws
            /// InvalidOperationException, so test IsNewRow before passing a row taken from a
            /// selection walk.
            /// </summary>
            internal static void RemoveRow(object v, DataGridViewRow w) => ((DataGridViewRowCollection)v).Remove(w);
            internal static DialogResult ShowMessageBox2(string v, string w) => MessageBox.Show(v, w);
            internal static DataGridViewRowCollection GetGridRows5(object v) => ((DataGridView)v).Rows;
            internal static void RemoveRow2(object v, DataGridViewRow w) => ((DataGridViewRowCollection)v).Remove(w);
            internal static DataGridViewRowCollection GetGridRows6(object v) => ((DataGridView)v).Rows;
            internal static void RemoveRow3(object v, DataGridViewRow w) => ((DataGridViewRowCollection)v).Remove(w);
            /// <summary>
            /// SelectedRows lists only whole selected rows. Cells selected one by one do not appear
            /// here, and a selected new-row placeholder can, which IsNewRow detects.
            /// </summary>
            internal static DataGridViewSelectedRowCollection GetSelectedRows(object v) => ((DataGridView)v).SelectedRows;
            /// <summary>
            /// The selected-rows and selected-cells collections both derive from BaseCollection, so
            /// one Count helper serves either. A count of 0 means nothing of that kind is selected.
            /// </summary>
            internal static int GetBaseCount(object v) => ((BaseCollection)v).Count;
            internal static DialogResult ShowMessage(string v) => MessageBox.Show(v);
            /// <summary>
            /// Formats with exactly one argument: "{0} rows removed" with 3 gives "3 rows removed".
            /// A format that refers to {1} throws FormatException. Because w is typed object, an
            /// array passed here is inserted as one value rather than spread.
            /// </summary>
            internal static string FormatText(string v, object w) => string.Format(v, w);
            /// <summary>
            /// Returns a non-generic enumerator over a selected-rows or selected-cells collection.
            /// Walk it by calling MoveNextItem, then GetEnumeratorCurrent, until MoveNextItem
            /// returns false. Items come back as object and need a cast.
            /// </summary>
            internal static System.Collections.IEnumerator GetBaseEnumerator(object v) => ((BaseCollection)v).GetEnumerator();
            /// <summary>
            /// Current keeps returning the same item until the next MoveNext and is valid only
            /// after MoveNext returned true.
            /// </summary>
            internal static object GetEnumeratorCurrent(object v) => ((System.Collections.IEnumerator)v).Current;
            /// <summary>
            /// True only for the trailing placeholder row used to enter a new record, which a grid
            /// has only while users may add rows.
            /// </summary>
            internal static bool IsNewRow(object v) => ((DataGridViewRow)v).IsNewRow;
            internal static bool MoveNextItem2(object v) => ((System.Collections.IEnumerator)v).MoveNext();
            internal static void DisposeResource2(object v) => ((IDisposable)v).Dispose();
            /// <summary>
            /// RowIndex is −1 when the event comes from a column header, and ColumnIndex is −1 for
            /// a row header. Both need a non-negative check before they index rows or cells.
            /// </summary>
            internal static int GetEventRowIndex(object v) => ((DataGridViewCellEventArgs)v).RowIndex;
            internal static int GetEventColumnIndex(object v) => ((DataGridViewCellEventArgs)v).ColumnIndex;
            internal static DataGridViewRowCollection GetGridRows7(object v) => ((DataGridView)v).Rows;
            internal static DataGridViewRow GetRowAt2(object v, int w) => ((DataGridViewRowCollection)v)[w];
            internal static object GetBandTag2(object v) => ((DataGridViewBand)v).Tag;
            internal static DataGridViewCellCollection GetRowCells4(object v) => ((DataGridViewRow)v).Cells;
            /// <summary>
            /// Looks a cell up by its column's Name rather than its index. A name that matches no
            /// column throws ArgumentException.
            /// </summary>
            internal static DataGridViewCell GetCellByName(object v, string w) => ((DataGridViewCellCollection)v)[w];
            internal static object GetCellValue2(object v) => ((DataGridViewCell)v).Value;
            internal static string ToStringValue2(object v) => v.ToString();
            internal static bool IsNullOrEmptyText2(string v) => string.IsNullOrEmpty(v);
            internal static string ToStringValue3(object v) => v.ToString();
            internal static string ToStringValue4(object v) => v.ToString();
            internal static void SetBandTag2(object v, object w) => ((DataGridViewBand)v).Tag = w;
            internal static DialogResult ShowMessageBox3(string v, string w) => MessageBox.Show(v, w);
            internal static DataGridViewCellCollection GetRowCells5(object v) => ((DataGridViewRow)v).Cells;
            internal static DataGridViewCell GetCellByName2(object v, string w) => ((DataGridViewCellCollection)v)[w];
            internal static void SetCellValue2(object v, object w) => ((DataGridViewCell)v).Value = w;
            internal static object GetBandTag3(object v) => ((DataGridViewBand)v).Tag;
            internal static int ToInt32Value2(object v) => Convert.ToInt32(v);
            internal static DataGridViewCellCollection GetRowCells6(object v) => ((DataGridViewRow)v).Cells;
            internal static DataGridViewCell GetCellByName3(object v, string w) => ((DataGridViewCellCollection)v)[w];
            internal static object GetCellValue3(object v) => ((DataGridViewCell)v).Value;
            internal static string ToStringValue5(object v) => v.ToString();
            internal static bool IsNullOrEmptyText3(string v) => string.IsNullOrEmpty(v);
            internal static string FormatText2(string v, object w) => string.Format(v, w);
            internal static DataGridViewRowCollection GetGridRows8(object v) => ((DataGridView)v).Rows;
            internal static void RemoveRow4(object v, DataGridViewRow w) => ((DataGridViewRowCollection)v).Remove(w);
            internal static DialogResult ShowMessageBox4(string v, string w) => MessageBox.Show(v, w);
            internal static DataGridViewCellCollection GetRowCells7(object v) => ((DataGridViewRow)v).Cells;
            internal static DataGridViewCell GetCellByName4(object v, string w) => ((DataGridViewCellCollection)v)[w];
            internal static void SetCellValue3(object v, object w) => ((DataGridViewCell)v).Value = w;
            internal static string ToStringValue6(object v) => v.ToString();
            internal static string ToStringValue7(object v) => v.ToString();
            internal static DialogResult ShowMessageBox5(string v, string w) => MessageBox.Show(v, w);
            internal static DialogResult ShowMessageBox6(string v, string w) => MessageBox.Show(v, w);
            internal static DataGridViewCellCollection GetRowCells8(object v) => ((DataGridViewRow)v).Cells;
            internal static DataGridViewCell GetCellByName5(object v, string w) => ((DataGridViewCellCollection)v)[w];
            internal static void SetCellValue4(object v, object w) => ((DataGridViewCell)v).Value = w;
            internal static DataGridViewRowCollection GetGridRows9(object v) => ((DataGridView)v).Rows;
            internal static DataGridViewRow GetRowAt3(object v, int w) => ((DataGridViewRowCollection)v)[w];
            internal static DataGridViewCellCollection GetRowCells9(object v) => ((DataGridViewRow)v).Cells;
            internal static DataGridViewCell GetCellAt3(object v, int w) => ((DataGridViewCellCollection)v)[w];
            internal static object GetCellValue4(object v) => ((DataGridViewCell)v).Value;
            internal static string ToStringValue8(object v) => v.ToString();
            internal static bool IsNullOrEmptyText4(string v) => string.IsNullOrEmpty(v);
            internal static object GetBandTag4(object v) => ((DataGridViewBand)v).Tag;
            internal static int ToInt32Value3(object v) => Convert.ToInt32(v);
            /// <summary>
            /// GetColumnAt followed by GetColumnName turns a numeric column index, such as one
            /// taken from a cell event, into the Name that the GetCellByName helpers accept.
            /// </summary>
            internal static DataGridViewColumnCollection GetColumns(object v) => ((DataGridView)v).Columns;
            internal static DataGridViewColumn GetColumnAt(object v, int w) => ((DataGridViewColumnCollection)v)[w];
            internal static string GetColumnName(object v) => ((DataGridViewColumn)v).Name;
            internal static object GetBandTag5(object v) => ((DataGridViewBand)v).Tag;
            internal static int ToInt32Value4(object v) => Convert.ToInt32(v);
            internal static DialogResult ShowMessageBox7(string v, string w) => MessageBox.Show(v, w);
            internal static DataGridViewCellCollection GetRowCells10(object v) => ((DataGridViewRow)v).Cells;
            internal static DataGridViewCell GetCellByName6(object v, string w) => ((DataGridViewCellCollection)v)[w];
            internal static object GetCellValue5(object v) => ((DataGridViewCell)v).Value;
            internal static string ToStringValue9(object v) => v.ToString();
            internal static bool IsNullOrEmptyText5(string v) => string.IsNullOrEmpty(v);
            internal static string ToStringValue10(object v) => v.ToString();
            internal static object GetBandTag6(object v) => ((DataGridViewBand)v).Tag;
            internal static int ToInt32Value5(object v) => Convert.ToInt32(v);
            internal static DataGridViewColumnCollection GetColumns2(object v) => ((DataGridView)v).Columns;
            internal static DataGridViewColumn GetColumnAt2(object v, int w) => ((DataGridViewColumnCollection)v)[w];
            internal static string GetColumnName2(object v) => ((DataGridViewColumn)v).Name;
            internal static DataGridViewRowCollection GetGridRows10(object v) => ((DataGridView)v).Rows;
            internal static DataGridViewRow GetRowAt4(object v, int w) => ((DataGridViewRowCollection)v)[w];
            internal static DataGridViewCellCollection GetRowCells11(object v) => ((DataGridViewRow)v).Cells;
            internal static DataGridViewCell GetCellAt4(object v, int w) => ((DataGridViewCellCollection)v)[w];
            internal static object GetCellValue6(object v) => ((DataGridViewCell)v).Value;
            internal static string ToStringValue11(object v) => v.ToString();
            internal static bool IsNullOrEmptyText6(string v) => string.IsNullOrEmpty(v);
            internal static string ToStringValue12(object v) => v.ToString();
            internal static DialogResult ShowMessageBox8(string v, string w) => MessageBox.Show(v, w);
            internal static DialogResult ShowMessageBox9(string v, string w) => MessageBox.Show(v, w);
            /// <summary>
            /// ColumnIndex of a cancellable cell event. It is read with GetCancelRowIndex to find
            /// the cell whose pending action may be vetoed through SetCancelFlag.
            /// </summary>
            internal static int GetCancelColumnIndex(object v) => ((DataGridViewCellCancelEventArgs)v).ColumnIndex;
            internal static DataGridViewRowCollection GetGridRows11(object v) => ((DataGridView)v).Rows;
            internal static int GetCancelRowIndex(object v) => ((DataGridViewCellCancelEventArgs)v).RowIndex;
            internal static DataGridViewRow GetRowAt5(object v, int w) => ((DataGridViewRowCollection)v)[w];
            internal static DataGridViewCellCollection GetRowCells12(object v) => ((DataGridViewRow)v).Cells;
            internal static DataGridViewCell GetCellAt5(object v, int w) => ((DataGridViewCellCollection)v)[w];
            internal static object GetCellValue7(object v) => ((DataGridViewCell)v).Value;
            internal static string ToStringValue13(object v) => v.ToString();
            internal static bool IsNullOrEmptyText7(string v) => string.IsNullOrEmpty(v);
            internal static DialogResult ShowMessageBox10(string v, string w) => MessageBox.Show(v, w);
            /// <summary>
            /// Sets Cancel on any CancelEventArgs. Inside a handler for a cancellable grid event,
            /// true stops the pending action once the handler returns, for example a row deletion
            /// or the start of an edit.
            /// </summary>
            internal static void SetCancelFlag(object v, bool w) => ((System.ComponentModel.CancelEventArgs)v).Cancel = w;
            /// <summary>
            /// The row the pending action applies to, so its cells and Tag can be inspected before
            /// deciding whether to set Cancel.
            /// </summary>
            internal static DataGridViewRow GetCancelRow(object v) => ((DataGridViewRowCancelEventArgs)v).Row;
            internal static DataGridViewCellCollection GetRowCells13(object v) => ((DataGridViewRow)v).Cells;
            internal static DataGridViewCell GetCellAt6(object v, int w) => ((DataGridViewCellCollection)v)[w];
            internal static object GetCellValue8(object v) => ((DataGridViewCell)v).Value;
            internal static string ToStringValue14(object v) => v.ToString();
            internal static bool IsNullOrEmptyText8(string v) => string.IsNullOrEmpty(v);
            internal static string FormatText3(string v, object w) => string.Format(v, w);
            /// <summary>
            /// The four-argument form adds a button set and an icon. The returned DialogResult
            /// names the button that closed the box, for example Yes or No for a YesNo set, and the
            /// caller branches on it.
            /// </summary>
            internal static DialogResult ShowMessageBoxWithIcon(string v, string w, MessageBoxButtons x, MessageBoxIcon y) => MessageBox.Show(v, w, x, y);
            internal static void SetCancelFlag2(object v, bool w) => ((System.ComponentModel.CancelEventArgs)v).Cancel = w;
            internal static DataGridViewRow GetCancelRow2(object v) => ((DataGridViewRowCancelEventArgs)v).Row;
            internal static object GetBandTag7(object v) => ((DataGridViewBand)v).Tag;
            internal static int ToInt32Value6(object v) => Convert.ToInt32(v);
            internal static DataGridViewRowCollection GetGridRows12(object v) => ((DataGridView)v).Rows;
            internal static DataGridViewRow GetCancelRow3(object v) => ((DataGridViewRowCancelEventArgs)v).Row;
            internal static void RemoveRow5(object v, DataGridViewRow w) => ((DataGridViewRowCollection)v).Remove(w);
            internal static void SetCancelFlag3(object v, bool w) => ((System.ComponentModel.CancelEventArgs)v).Cancel = w;
            internal static DialogResult ShowMessageBox11(string v, string w) => MessageBox.Show(v, w);
            internal static DataGridViewRowCollection GetGridRows13(object v) => ((DataGridView)v).Rows;
            internal static DataGridViewRow GetRowAt6(object v, int w) => ((DataGridViewRowCollection)v)[w];
            internal static object GetBandTag8(object v) => ((DataGridViewBand)v).Tag;
            internal static int ToInt32Value7(object v) => Convert.ToInt32(v);
            internal static DataGridViewCellCollection GetRowCells14(object v) => ((DataGridViewRow)v).Cells;
            internal static DataGridViewCell GetCellByName7(object v, string w) => ((DataGridViewCellCollection)v)[w];
            internal static object GetCellValue9(object v) => ((DataGridViewCell)v).Value;
            internal static string ToStringValue15(object v) => v.ToString();
            internal static DataGridViewColumnCollection GetColumns3(object v) => ((DataGridView)v).Columns;
            internal static DataGridViewColumn GetColumnAt3(object v, int w) => ((DataGridViewColumnCollection)v)[w];
            internal static string GetColumnName3(object v) => ((DataGridViewColumn)v).Name;
            internal static DataGridViewRowCollection GetGridRows14(object v) => ((DataGridView)v).Rows;
            internal static DataGridViewRow GetRowAt7(object v, int w) => ((DataGridViewRowCollection)v)[w];
            internal static DataGridViewCellCollection GetRowCells15(object v) => ((DataGridViewRow)v).Cells;
            internal static DataGridViewCell GetCellAt7(object v, int w) => ((DataGridViewCellCollection)v)[w];
            internal static object GetCellValue10(object v) => ((DataGridViewCell)v).Value;
            internal static string ToStringValue16(object v) => v.ToString();
            internal static bool IsNullOrEmptyText9(string v) => string.IsNullOrEmpty(v);
            /// <summary>
            /// Passes its three strings unchanged, in the same order, to TMOD.TModule.doTranslation
            /// and returns that method's string. TranslateText2 is identical.
            /// </summary>
            internal static string TranslateText(string v, string w, string x) => TMOD.TModule.doTranslation(v, w, x);
            internal static DataGridViewRowCollection GetGridRows15(object v) => ((DataGridView)v).Rows;
            internal static DataGridViewRow GetRowAt8(object v, int w) => ((DataGridViewRowCollection)v)[w];
            internal static DataGridViewCellCollection GetRowCells16(object v) => ((DataGridViewRow)v).Cells;
            internal static DataGridViewCell GetCellAt8(object v, int w) => ((DataGridViewCellCollection)v)[w];
            internal static void SetCellValue5(object v, object w) => ((DataGridViewCell)v).Value = w;
            internal static DialogResult ShowMessageBox12(string v, string w) => MessageBox.Show(v, w);
            internal static string FormatText4(string v, object w) => string.Format(v, w);
            internal static string TranslateText2(string v, string w, string x) => TMOD.TModule.doTranslation(v, w, x);
            internal static DataGridViewRowCollection GetGridRows16(object v) => ((DataGridView)v).Rows;
            internal static DataGridViewRow GetRowAt9(object v, int w) => ((DataGridViewRowCollection)v)[w];
            internal static DataGridViewCellCollection GetRowCells17(object v) => ((DataGridViewRow)v).Cells;
            internal static DataGridViewCell GetCellAt9(object v, int w) => ((DataGridViewCellCollection)v)[w];
            internal static void SetCellValue6(object v, object w) => ((DataGridViewCell)v).Value = w;
            internal static DialogResult ShowMessageBox13(string v, string w) => MessageBox.Show(v, w);
            /// <summary>
            /// DataGridViewCellMouseEventArgs derives from MouseEventArgs, so this also reads the
            /// button from grid cell mouse events. Compare the result with MouseButtons.Right or
            /// Left to tell clicks apart.
            /// </summary>
            internal static MouseButtons GetMouseButton(object v) => ((MouseEventArgs)v).Button;
            internal static int GetEventRowIndex2(object v) => ((DataGridViewCellMouseEventArgs)v).RowIndex;
            internal static int GetEventColumnIndex2(object v) => ((DataGridViewCellMouseEventArgs)v).ColumnIndex;
            /// <summary>
            /// SelectedCells holds every selected cell, including the cells of fully selected rows.
            /// Walk it with GetBaseEnumerator2, then read each cell's RowIndex and ColumnIndex to
            /// locate it.
            /// </summary>
            internal static DataGridViewSelectedCellCollection GetSelectedCells(object v) => ((DataGridView)v).SelectedCells;
            internal static System.Collections.IEnumerator GetBaseEnumerator2(object v) => ((BaseCollection)v).GetEnumerator();
            internal static object GetEnumeratorCurrent2(object v) => ((System.Collections.IEnumerator)v).Current;
            /// <summary>
            /// A cell's own indexes locate it inside the grid. A cell not yet attached to a row
            /// reports RowIndex −1, and one not tied to a column reports ColumnIndex −1.
            /// </summary>
            internal static int GetCellColumnIndex(object v) => ((DataGridViewCell)v).ColumnIndex;
            internal static int GetCellRowIndex(object v) => ((DataGridViewCell)v).RowIndex;
            internal static int GetCellColumnIndex2(object v) => ((DataGridViewCell)v).ColumnIndex;
            internal static int GetEventColumnIndex3(object v) => ((DataGridViewCellMouseEventArgs)v).ColumnIndex;
            internal static int GetCellRowIndex2(object v) => ((DataGridViewCell)v).RowIndex;
            internal static int GetEventRowIndex3(object v) => ((DataGridViewCellMouseEventArgs)v).RowIndex;
            internal static bool MoveNextItem3(object v) => ((System.Collections.IEnumerator)v).MoveNext();
            internal static void DisposeResource3(object v) => ((IDisposable)v).Dispose();
            internal static int GetBaseCount2(object v) => ((BaseCollection)v).Count;
            internal static int GetBaseCount3(object v) => ((BaseCollection)v).Count;
            internal static int GetEventColumnIndex4(object v) => ((DataGridViewCellMouseEventArgs)v).ColumnIndex;
            internal static int GetEventRowIndex4(object v) => ((DataGridViewCellMouseEventArgs)v).RowIndex;
            /// <summary>
            /// The grid indexer takes the column first and the row second, so w is the column index
            /// and x the row index. grid[2, 5] is column 2 of row 5, and either index out of range
            /// throws ArgumentOutOfRangeException.
            /// </summary>
            internal static DataGridViewCell GetCellAtPosition(object v, int w, int x) => ((DataGridView)v)[w, x];
            internal static void SetCurrentCell2(object v, DataGridViewCell w) => ((DataGridView)v).CurrentCell = w;
            /// <summary>
            /// Each call adds one more subscription. Subscribing the same handler twice to one item
            /// makes it run twice per click, so wire each item only once.
            /// </summary>
            internal static void AddClickHandler(object v, EventHandler w) => ((ToolStripItem)v).Click += w;
            internal static ToolStripItemCollection GetToolStripItems(object v) => ((ToolStrip)v).Items;
            /// <summary>
            /// Appends an item to a tool strip or drop-down menu and returns its index. Items
            /// appear in the order they were added.
            /// </summary>
            internal static int AddToolStripItem(object v, ToolStripItem w) => ((ToolStripItemCollection)v).Add(w);
            internal static void AddClickHandler2(object v, EventHandler w) => ((ToolStripItem)v).Click += w;
            internal static ToolStripItemCollection GetToolStripItems2(object v) => ((ToolStrip)v).Items;
            internal static int AddToolStripItem2(object v, ToolStripItem w) => ((ToolStripItemCollection)v).Add(w);
            internal static DataGridViewRowCollection GetGridRows17(object v) => ((DataGridView)v).Rows;
            internal static int GetEventRowIndex5(object v) => ((DataGridViewCellMouseEventArgs)v).RowIndex;
            internal static DataGridViewRow GetRowAt10(object v, int w) => ((DataGridViewRowCollection)v)[w];
            internal static DataGridViewCellCollection GetRowCells18(object v) => ((DataGridViewRow)v).Cells;
            internal static DataGridViewCell GetCellAt10(object v, int w) => ((DataGridViewCellCollection)v)[w];
            internal static object GetCellValue11(object v) => ((DataGridViewCell)v).Value;
            internal static void AddClickHandler3(object v, EventHandler w) => ((ToolStripItem)v).Click += w;
            internal static ToolStripItemCollection GetToolStripItems3(object v) => ((ToolStrip)v).Items;
            internal static int AddToolStripItem3(object v, ToolStripItem w) => ((ToolStripItemCollection)v).Add(w);
            internal static int GetEventColumnIndex5(object v) => ((DataGridViewCellMouseEventArgs)v).ColumnIndex;
            internal static int GetEventColumnIndex6(object v) => ((DataGridViewCellMouseEventArgs)v).ColumnIndex;
            internal static DataGridViewColumnCollection GetColumns4(object v) => ((DataGridView)v).Columns;
            internal static int GetBaseCount4(object v) => ((BaseCollection)v).Count;
            internal static void AddClickHandler4(object v, EventHandler w) => ((ToolStripItem)v).Click += w;
            internal static ToolStripItemCollection GetToolStripItems4(object v) => ((ToolStrip)v).Items;
            internal static int AddToolStripItem4(object v, ToolStripItem w) => ((ToolStripItemCollection)v).Add(w);
            internal static void AddClickHandler5(object v, EventHandler w) => ((ToolStripItem)v).Click += w;
            internal static ToolStripItemCollection GetToolStripItems5(object v) => ((ToolStrip)v).Items;
            internal static int AddToolStripItem5(object v, ToolStripItem w) => ((ToolStripItemCollection)v).Add(w);
            /// <summary>
            /// Cursor.Position is in screen coordinates, the same space
            /// ToolStripDropDown.Show(Point) expects. Together the two open a menu at the mouse
            /// pointer with no conversion from grid coordinates.
            /// </summary>
            internal static Point GetCursorPosition() => Cursor.Position;
            internal static void ShowDropDown(object v, Point w) => ((ToolStripDropDown)v).Show(w);
            /// <summary>
            /// "12" sets w to 12 and returns true. "abc", null or an out-of-range number return
            /// false and set w to 0, so check the bool before using w.
            /// </summary>
            internal static bool TryParseInt(string v, out int w) => int.TryParse(v, out w);
            /// <summary>
            /// Reads the database that the Teigha host services currently mark as working. The
            /// value comes from shared host state rather than from the form, so it can differ
            /// between calls.
            /// </summary>
            internal static Database GetWorkingDatabase() => HostApplicationServices.WorkingDatabase;
            /// <summary>
            /// Hide and ShowControl only toggle visibility. The control keeps its contents and
            /// children between the two calls.
            /// </summary>
            internal static void HideControl(object v) => ((Control)v).Hide();
            /// <summary>
            /// Environment.NewLine is "\r\n" on Windows. The numbered GetNewLine members return the
            /// same string, which can serve as the separator for SplitText.
            /// </summary>
            internal static string GetNewLine() => Environment.NewLine;
            internal static void ShowControl(object v) => ((Control)v).Show();
            internal static string GetNewLine2() => Environment.NewLine;
            internal static string FormatText5(string v, object w) => string.Format(v, w);
            internal static string GetNewLine3() => Environment.NewLine;
            internal static string FormatText6(string v, object w) => string.Format(v, w);
            internal static string GetNewLine4() => Environment.NewLine;
            internal static string FormatText7(string v, object w) => string.Format(v, w);
            /// <summary>
            /// Casts v to string and splits on any of the given separators. Splitting "a\r\n\r\nb"
            /// on NewLine gives "a", "", "b" with StringSplitOptions.None and "a", "b" with
            /// RemoveEmptyEntries. A non-string v throws InvalidCastException, and null throws
            /// NullReferenceException.
            /// </summary>
            internal static string[] SplitText(object v, string[] w, StringSplitOptions x) => ((string)v).Split(w, x);
            internal static bool IsNullOrEmptyText10(string v) => string.IsNullOrEmpty(v);
            /// <summary>
            /// Length after a cast to string, which fails on a null or non-string value just as
            /// SplitText does.
            /// </summary>
            internal static int GetStringLength(object v) => ((string)v).Length;
            internal static DataGridViewRowCollection GetGridRows18(object v) => ((DataGridView)v).Rows;
            /// <summary>
            /// Adds a row filled from the array in column order: values[0] goes to column 0,
            /// values[1] to column 1, and so on. An array with more values than the grid has
            /// columns is rejected. The returned index locates the new row for GetRowAt11 and
            /// SetBandTag3.
            /// </summary>
            internal static int AddRowValues(object v, object[] w) => ((DataGridViewRowCollection)v).Add(w);
            internal static DataGridViewRowCollection GetGridRows19(object v) => ((DataGridView)v).Rows;
            internal static DataGridViewRow GetRowAt11(object v, int w) => ((DataGridViewRowCollection)v)[w];
            internal static void SetBandTag3(object v, object w) => ((DataGridViewBand)v).Tag = w;
            internal static DataGridViewCellCollection GetRowCells19(object v) => ((DataGridViewRow)v).Cells;
            internal static DataGridViewCell GetCellAt11(object v, int w) => ((DataGridViewCellCollection)v)[w];
            internal static void SetCurrentCell3(object v, DataGridViewCell w) => ((DataGridView)v).CurrentCell = w;
            internal static DialogResult ShowMessageBox14(string v, string w) => MessageBox.Show(v, w);
            internal static void DisposeResource4(object v) => ((IDisposable)v).Dispose();
            internal static int GetEventRowIndex6(object v) => ((DataGridViewCellEventArgs)v).RowIndex;
            internal static int GetEventColumnIndex7(object v) => ((DataGridViewCellEventArgs)v).ColumnIndex;
            internal static int GetEventColumnIndex8(object v) => ((DataGridViewCellEventArgs)v).ColumnIndex;
            internal static DataGridViewRowCollection GetGridRows20(object v) => ((DataGridView)v).Rows;
            internal static int GetEventRowIndex7(object v) => ((DataGridViewCellEventArgs)v).RowIndex;
            internal static DataGridViewRow GetRowAt12(object v, int w) => ((DataGridViewRowCollection)v)[w];
            internal static object GetBandTag9(object v) => ((DataGridViewBand)v).Tag;
            internal static int GetEventRowIndex8(object v) => ((DataGridViewCellEventArgs)v).RowIndex;
            /// <summary>
            /// Grid indexer by column name and row index, in that order. An unknown name or a row
            /// index outside the grid throws.
            /// </summary>
            internal static DataGridViewCell GetCellByNameIndex(object v, string w, int x) => ((DataGridView)v)[w, x];
            internal static object GetCellValue12(object v) => ((DataGridViewCell)v).Value;
            internal static string ToStringValue17(object v) => v.ToString();
            internal static DialogResult ShowFormDialog2(object v) => ((Form)v).ShowDialog();
            internal static int GetEventRowIndex9(object v) => ((DataGridViewCellEventArgs)v).RowIndex;
            internal static DataGridViewCell GetCellByNameIndex2(object v, string w, int x) => ((DataGridView)v)[w, x];
            internal static void SetCellValue7(object v, object w) => ((DataGridViewCell)v).Value = w;
            internal static int GetEventColumnIndex9(object v) => ((DataGridViewCellEventArgs)v).ColumnIndex;
            internal static int GetEventRowIndex10(object v) => ((DataGridViewCellEventArgs)v).RowIndex;
            internal static DataGridViewRowCollection GetGridRows21(object v) => ((DataGridView)v).Rows;
            internal static int GetEventRowIndex11(object v) => ((DataGridViewCellEventArgs)v).RowIndex;
            internal static DataGridViewRow GetRowAt13(object v, int w) => ((DataGridViewRowCollection)v)[w];
            internal static DataGridViewCellCollection GetRowCells20(object v) => ((DataGridViewRow)v).Cells;
            internal static DataGridViewCell GetCellAt12(object v, int w) => ((DataGridViewCellCollection)v)[w];
            internal static object GetCellValue13(object v) => ((DataGridViewCell)v).Value;
            internal static string ToStringValue18(object v) => v.ToString();
            internal static bool IsNullOrEmptyText11(string v) => string.IsNullOrEmpty(v);
            internal static DialogResult ShowMessageBox15(string v, string w) => MessageBox.Show(v, w);
            /// <summary>
            /// Another copy of the RowIndex reader for plain cell events. As with the others, −1
            /// signals a header row, so the value cannot be used as a row index as it stands.
            /// </summary>
            internal static int GetEventRowIndex12(object v) => ((DataGridViewCellEventArgs)v).RowIndex;
        }
    }
}
