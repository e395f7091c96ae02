/*
 * Gathers one-line static helpers that each perform a single step, usually by casting an
 * object-typed argument to a concrete type (Transaction, Database, BlockReference, Table,
 * Dimension, RXClass, Exception, string, Task and others) and calling one member on it. The class
 * keeps no state of its own. Each result depends only on the arguments or on process-wide services
 * such as HostApplicationServices.WorkingDatabase, MessageBox, Monitor and the WinForms
 * Application. Many helpers repeat the same operation under different names, so the drawing-edit
 * path can be assembled from several equivalent sets of methods: working database,
 * TransactionManager, StartTransaction, GetObject, edit, Commit, then Dispose. Because every cast
 * is unchecked, a wrong-typed argument throws InvalidCastException, and a null receiver throws
 * NullReferenceException at the member access.
 */
using System;
using System.ComponentModel;
using System.Security.Principal;
using TMOD.Helpers;
using Teigha.DatabaseServices;
using Teigha.Runtime;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data;
using System.Linq.Expressions;
using System.Collections.Generic;
using DataTable = System.Data.DataTable;
using System.Text.RegularExpressions;
using System.Linq;
using System.ComponentModel.Design;
using Application_Paths = TMOD.Util.Application_Paths;
using System.Net.Http;
using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using ComboBox = System.Windows.Forms.ComboBox;
using System.IO.MemoryMappedFiles;
using System.Threading.Tasks;
using System.Threading;
using AttributeCollection = Teigha.DatabaseServices.AttributeCollection;
using Cell = Teigha.DatabaseServices.Cell;
using Exception = System.Exception;
using TMOD.Models;

namespace TranslationUi
{
    public partial class CadExtension : IExtensionApplication
    {
        internal partial class CallHelpers
        {
            /// <summary>
            /// Advances the enumerator and reports whether Current now holds an item. A loop built
            /// on it reads Current only after a true result, and false marks the end of the
            /// sequence. AdvanceEnumerator, StepEnumerator, MoveCursorNext and the other MoveNext
            /// helpers below behave the same way.
            /// </summary>
            internal static bool MoveNextEnumerator(object d) => ((System.Collections.IEnumerator)d).MoveNext();
            /// <summary>
            /// Disposes through the IDisposable interface, so it accepts any disposable object,
            /// such as a transaction, an enumerator or a wrapper. A null argument passes the cast
            /// and then throws NullReferenceException at the Dispose call instead of being skipped.
            /// </summary>
            internal static void DisposeResource2(object d) => ((IDisposable)d).Dispose();
            /// <summary>
            /// Commit makes the transaction's edits permanent. A Teigha transaction that is
            /// disposed without Commit is aborted and its changes are rolled back, so the commit
            /// has to come before the matching dispose helper.
            /// </summary>
            internal static void CommitTransaction2(object d) => ((Transaction)d).Commit();
            /// <summary>
            /// Reads only Message, not InnerException or the stack trace. When the exception is an
            /// AggregateException raised by Task.Wait, the underlying failure sits on
            /// InnerException, which GetInnerException returns.
            /// </summary>
            internal static string ExceptionMessageOf(object d) => ((Exception)d).Message;
            /// <summary>
            /// Plain string concatenation treats a null operand as an empty string, so
            /// ConcatStrings2(null, "x") yields "x" and never throws. The same holds for every d +
            /// e and d + e + f helper below.
            /// </summary>
            internal static string ConcatStrings2(string d, string e) => d + e;
            /// <summary>
            /// Calls Dispose through the DisposableWrapper type rather than the interface, so any
            /// object that does not derive from DisposableWrapper fails the cast with
            /// InvalidCastException.
            /// </summary>
            internal static void DisposeWrapper2(object d) => ((DisposableWrapper)d).Dispose();
            internal static void DisposeObject2(object d) => ((IDisposable)d).Dispose();
            /// <summary>
            /// Returns the host's working database at the moment of the call. Nothing is cached
            /// here, so if the active drawing changes between two calls, they can return different
            /// databases.
            /// </summary>
            internal static Database GetWorkingDatabase() => HostApplicationServices.WorkingDatabase;
            /// <summary>
            /// First link of the edit path: the database's TransactionManager, from which
            /// StartTransaction is called.
            /// </summary>
            internal static TransactionManager GetTransactionManager2(object d) => ((Database)d).TransactionManager;
            /// <summary>
            /// Each call starts a new transaction. A transaction started while another is open
            /// nests inside it, and the inner one has to be committed or disposed before the outer
            /// one is finished.
            /// </summary>
            internal static Transaction BeginTransaction2(object d) => ((TransactionManager)d).StartTransaction();
            /// <summary>
            /// Opens the object with id e inside transaction d. ForRead gives a read-only object
            /// that needs UpgradeObject before any edit, while ForWrite allows edits at once. The
            /// opened object belongs to the transaction and is closed when the transaction ends.
            /// </summary>
            internal static DBObject OpenDbObject(object d, ObjectId e, OpenMode f) => ((Transaction)d).GetObject(e, f);
            /// <summary>
            /// The collection holds ObjectIds of the reference's attribute references, not the
            /// attributes themselves. Each item from its enumerator therefore has to be opened
            /// through the transaction before its text can be read or changed.
            /// </summary>
            internal static AttributeCollection GetAttributeCollection(object d) => ((BlockReference)d).AttributeCollection;
            internal static System.Collections.IEnumerator GetAttributeEnumerator2(object d) => ((AttributeCollection)d).GetEnumerator();
            /// <summary>
            /// Current is typed object. For an attribute-collection enumerator it holds a boxed
            /// ObjectId that must be unboxed before it is passed to OpenDbObject or a similar
            /// helper.
            /// </summary>
            internal static object GetEnumeratorCurrent2(object d) => ((System.Collections.IEnumerator)d).Current;
            internal static bool AdvanceEnumerator(object d) => ((System.Collections.IEnumerator)d).MoveNext();
            internal static void DisposeHandle2(object d) => ((IDisposable)d).Dispose();
            internal static void CommitChanges(object d) => ((Transaction)d).Commit();
            internal static string GetErrorMessage2(object d) => ((Exception)d).Message;
            internal static string JoinText(string d, string e) => d + e;
            internal static void ReleaseWrapper2(object d) => ((DisposableWrapper)d).Dispose();
            internal static void ReleaseDisposable2(object d) => ((IDisposable)d).Dispose();
            internal static void ReleaseStream(object d) => ((IDisposable)d).Dispose();
            internal static Database GetActiveDatabase2() => HostApplicationServices.WorkingDatabase;
            /// <summary>
            /// Environment.NewLine is "\r\n" on Windows, and all the other NewLine helpers in this
            /// class return the same value.
            /// </summary>
            internal static string GetNewLine2() => Environment.NewLine;
            /// <summary>
            /// string.Format with one argument fills placeholder {0}, so FormatText("Error: {0}",
            /// "x") gives "Error: x". A format containing {1} or higher throws FormatException
            /// because only one argument is supplied, and a null format throws
            /// ArgumentNullException.
            /// </summary>
            internal static string FormatText(string d, object e) => string.Format(d, e);
            internal static string GetLineBreak2() => Environment.NewLine;
            internal static string FormatMessage2(string d, object e) => string.Format(d, e);
            /// <summary>
            /// DxfName is the class's DXF record name, which identifies an object's kind as a
            /// string. The equality helpers that pair with it (IsDifferentText, IsSameTag and
            /// others) compare ordinally and case-sensitively, so an expected name must match
            /// exactly, including case.
            /// </summary>
            internal static string GetDxfName(object d) => ((RXClass)d).DxfName;
            /// <summary>
            /// String != compares values, not references, and treats null and "" as different, so
            /// IsDifferentText(null, "") is true.
            /// </summary>
            internal static bool IsDifferentText(string d, string e) => d != e;
            internal static string GetClassDxfName(object d) => ((RXClass)d).DxfName;
            internal static bool IsNotSameText(string d, string e) => d != e;
            internal static void DisposeItem(object d) => ((IDisposable)d).Dispose();
            internal static Database GetDatabaseInstance() => HostApplicationServices.WorkingDatabase;
            internal static string GetLineSeparator2() => Environment.NewLine;
            internal static string FormatLine(string d, object e) => string.Format(d, e);
            internal static string AppendText2(string d, string e) => d + e;
            internal static void DisposeEntry(object d) => ((IDisposable)d).Dispose();
            internal static Database GetCurrentDatabase2() => HostApplicationServices.WorkingDatabase;
            internal static TransactionManager GetDbTransactions(object d) => ((Database)d).TransactionManager;
            internal static Transaction OpenTransaction(object d) => ((TransactionManager)d).StartTransaction();
            internal static DBObject FetchObject(object d, ObjectId e, OpenMode f) => ((Transaction)d).GetObject(e, f);
            /// <summary>
            /// Returns the extended data stored under application name e. The result can be null
            /// when the object carries none for that application, which IsDifferentBuffer can test
            /// for before the buffer is used.
            /// </summary>
            internal static ResultBuffer GetXDataByApp(object d, string e) => ((DBObject)d).GetXDataForApplication(e);
            internal static bool IsDifferentBuffer(ResultBuffer d, ResultBuffer e) => d != e;
            /// <summary>
            /// Switches an object opened ForRead to write mode. Setting XData or any other property
            /// on a read-only object fails, so this call has to come before SetXData.
            /// </summary>
            internal static void UpgradeObject(object d) => ((DBObject)d).UpgradeOpen();
            /// <summary>
            /// Assigning XData writes the buffer's entries onto the object, which must already be
            /// open for write through ForWrite or UpgradeObject.
            /// </summary>
            internal static void SetXData(object d, ResultBuffer e) => ((DBObject)d).XData = e;
            internal static void DisposeGuard(object d) => ((DisposableWrapper)d).Dispose();
            internal static void CommitWork(object d) => ((Transaction)d).Commit();
            internal static string ReadErrorMessage(object d) => ((Exception)d).Message;
            internal static string MergeText(string d, string e) => d + e;
            internal static void CloseWrapper2(object d) => ((DisposableWrapper)d).Dispose();
            internal static void CloseDisposable(object d) => ((IDisposable)d).Dispose();
            internal static string GetNewLineText() => Environment.NewLine;
            internal static string FormatArgs(string d, object e) => string.Format(d, e);
            /// <summary>
            /// Blocks until the user closes the box and returns the button that closed it. With the
            /// default single OK button the result is DialogResult.OK.
            /// </summary>
            internal static DialogResult ShowMessage(string d) => MessageBox.Show(d);
            /// <summary>
            /// ShowDialog runs the form modally and returns its DialogResult once the form closes.
            /// A modal form is hidden rather than disposed on close, so the caller still owns it
            /// and must dispose it.
            /// </summary>
            internal static DialogResult ShowFormDialog2(object d) => ((Form)d).ShowDialog();
            /// <summary>
            /// Value equality is ordinal and case-sensitive: null equals null, but null does not
            /// equal "", and "Tag" does not equal "tag".
            /// </summary>
            internal static bool IsSameText(string d, string e) => d == e;
            /// <summary>
            /// True for null and "", but false for whitespace such as " ". IsBlankText3,
            /// IsEmptyCell and the other IsNullOrEmpty helpers follow the same rule.
            /// </summary>
            internal static bool IsTextEmpty(string d) => string.IsNullOrEmpty(d);
            internal static Database GetOpenDatabase2() => HostApplicationServices.WorkingDatabase;
            /// <summary>
            /// Fills placeholders {0}, {1} and {2}, so FormatThreeValues("{0}-{1}-{2}", 1, 2, 3)
            /// gives "1-2-3". A placeholder above {2} throws FormatException.
            /// </summary>
            internal static string FormatThreeValues(string d, object e, object f, object g) => string.Format(d, e, f, g);
            internal static string FormatTriple(string d, object e, object f, object g) => string.Format(d, e, f, g);
            /// <summary>
            /// Regex.Replace calls evaluator f once for each match of pattern e in d and
            /// substitutes its return value. With no match, d comes back unchanged, and an invalid
            /// pattern throws ArgumentException.
            /// </summary>
            internal static string ReplacePattern2(string d, string e, MatchEvaluator f) => Regex.Replace(d, e, f);
            internal static bool MatchesText(string d, string e) => d == e;
            internal static bool CompareTextEqual(string d, string e) => d == e;
            internal static bool EqualsText2(string d, string e) => d == e;
            /// <summary>
            /// Returns the smaller value, so MinOf(5, 3) is 3. This suits clamping a count or
            /// length to what is available before CopyArray or GetSubstring.
            /// </summary>
            internal static int MinOf(int d, int e) => Math.Min(d, e);
            /// <summary>
            /// Copies h elements from d, starting at index e, into f, starting at index g.
            /// Overlapping ranges in the same array are copied correctly, and a range past either
            /// array's end throws ArgumentException.
            /// </summary>
            internal static void CopyArray(Array d, int e, Array f, int g, int h) => Array.Copy(d, e, f, g, h);
            internal static bool DiffersText(string d, string e) => d != e;
            /// <summary>
            /// Returns the assembly that contains this code, so GetAssemblyPath yields the path of
            /// this extension's own file rather than the host's.
            /// </summary>
            internal static System.Reflection.Assembly GetRunningAssembly() => System.Reflection.Assembly.GetExecutingAssembly();
            internal static string GetAssemblyPath(object d) => ((System.Reflection.Assembly)d).Location;
            /// <summary>
            /// Strips the last path segment, so "dir\ext.dll" becomes "dir". Together with
            /// GetAssemblyPath, this locates files that sit beside the extension.
            /// </summary>
            internal static string GetFolderOfPath(string d) => System.IO.Path.GetDirectoryName(d);
            /// <summary>
            /// Combines three parts and inserts separators as needed, so "a", "b" and "c.txt" give
            /// a\b\c.txt. If a later part is rooted, the earlier parts are dropped.
            /// </summary>
            internal static string CombinePaths(string d, string e, string f) => System.IO.Path.Combine(d, e, f);
            /// <summary>
            /// File.Exists returns false, without throwing, for null, empty or invalid paths and
            /// for files the process cannot access. A false result therefore does not prove the
            /// file is absent.
            /// </summary>
            internal static bool FileExists2(string d) => System.IO.File.Exists(d);
            internal static string FormatValue2(string d, object e) => string.Format(d, e);
            internal static DialogResult ShowMessageWithTitle(string d, string e) => MessageBox.Show(d, e);
            internal static System.Diagnostics.Process GetCurrentProcessInfo() => System.Diagnostics.Process.GetCurrentProcess();
            internal static int GetProcessId(object d) => ((System.Diagnostics.Process)d).Id;
            /// <summary>
            /// Throws ArgumentException when no running process has id d. Looking up the current
            /// process's own id, taken from GetProcessId, always succeeds.
            /// </summary>
            internal static System.Diagnostics.Process GetProcessById(int d) => System.Diagnostics.Process.GetProcessById(d);
            /// <summary>
            /// Process.Handle opens a native handle to the process, which needs sufficient access
            /// rights for that process.
            /// </summary>
            internal static IntPtr GetProcessHandle(object d) => ((System.Diagnostics.Process)d).Handle;
            internal static string FormatOutput(string d, object e) => string.Format(d, e);
            internal static DialogResult ShowTitledMessage(string d, string e) => MessageBox.Show(d, e);
            /// <summary>
            /// Splits on whole-string separators. Splitting "a\r\n\r\nb" on NewLine with
            /// RemoveEmptyEntries gives ["a","b"], while with None it gives ["a","","b"].
            /// </summary>
            internal static string[] SplitWithOptions(object d, string[] e, StringSplitOptions f) => ((string)d).Split(e, f);
            internal static bool IsBlankText3(string d) => string.IsNullOrEmpty(d);
            /// <summary>
            /// The ordinal comparer compares raw character codes, so it is case-sensitive and
            /// independent of the current culture.
            /// </summary>
            internal static StringComparer GetOrdinalComparer() => StringComparer.Ordinal;
            internal static bool IsNullText2(string d) => string.IsNullOrEmpty(d);
            internal static int MinValue(int d, int e) => Math.Min(d, e);
            /// <summary>
            /// Monitor.Enter sets flag e to true only once the lock is held, so a finally block can
            /// call ExitLock only when e is true. The flag must be false on entry, otherwise
            /// ArgumentException is thrown. The same thread may enter again and must then exit once
            /// per entry.
            /// </summary>
            internal static void EnterLock(object d, ref bool e) => Monitor.Enter(d, ref e);
            /// <summary>
            /// Must run on the thread that entered the lock, otherwise SynchronizationLockException
            /// is thrown. The EnterGate/ExitGate, EnterSection/ExitSection and the other Enter/Exit
            /// pairs below work the same way.
            /// </summary>
            internal static void ExitLock(object d) => Monitor.Exit(d);
            internal static TransactionManager GetManagerOfDb(object d) => ((Database)d).TransactionManager;
            internal static Transaction BeginDbTransaction(object d) => ((TransactionManager)d).StartTransaction();
            internal static string GetRecordDxfName(object d) => ((RXClass)d).DxfName;
            internal static bool IsEqualText(string d, string e) => d == e;
            internal static void EnterMonitor(object d, ref bool e) => Monitor.Enter(d, ref e);
            internal static void ExitMonitor2(object d) => Monitor.Exit(d);
            internal static string ReadDxfName(object d) => ((RXClass)d).DxfName;
            internal static bool TextMatches2(string d, string e) => d == e;
            internal static void EnterGate(object d, ref bool e) => Monitor.Enter(d, ref e);
            internal static void ExitGate(object d) => Monitor.Exit(d);
            internal static void EnterSection(object d, ref bool e) => Monitor.Enter(d, ref e);
            internal static void ExitSection(object d) => Monitor.Exit(d);
            internal static void EnterRegion(object d, ref bool e) => Monitor.Enter(d, ref e);
            internal static void ExitRegion(object d) => Monitor.Exit(d);
            internal static void CommitOperation(object d) => ((Transaction)d).Commit();
            internal static string ReadMessage(object d) => ((Exception)d).Message;
            internal static string ConcatText2(string d, string e) => d + e;
            internal static void DisposeRecord(object d) => ((DisposableWrapper)d).Dispose();
            internal static void DisposeStream2(object d) => ((IDisposable)d).Dispose();
            /// <summary>
            /// Installs the filter on the calling thread's message loop, so it sees only that
            /// thread's messages. It stays installed until RemoveMessageFilter receives the same
            /// instance, which each Unregister helper below passes through.
            /// </summary>
            internal static void RegisterMessageFilter(IMessageFilter d) => System.Windows.Forms.Application.AddMessageFilter(d);
            internal static string GetNewLineSymbol2() => Environment.NewLine;
            internal static string FormatCaption(string d, object e) => string.Format(d, e);
            internal static void UnregisterMessageFilter(IMessageFilter d) => System.Windows.Forms.Application.RemoveMessageFilter(d);
            internal static DialogResult ShowTextAndTitle(string d, string e) => MessageBox.Show(d, e);
            internal static void UnregisterFilter(IMessageFilter d) => System.Windows.Forms.Application.RemoveMessageFilter(d);
            internal static bool IsSameValue(string d, string e) => d == e;
            internal static bool IsSameName(string d, string e) => d == e;
            internal static bool IsSameKey(string d, string e) => d == e;
            internal static string GetNewLineMark() => Environment.NewLine;
            internal static string FormatWithPair2(string d, object e, object f) => string.Format(d, e, f);
            /// <summary>
            /// The returned value names the pressed button, for example DialogResult.Yes or
            /// DialogResult.No for MessageBoxButtons.YesNo. This lets the caller branch on the
            /// user's choice.
            /// </summary>
            internal static DialogResult ShowMessageWithButtons(string d, string e, MessageBoxButtons f) => MessageBox.Show(d, e, f);
            internal static void UnregisterTheFilter(IMessageFilter d) => System.Windows.Forms.Application.RemoveMessageFilter(d);
            internal static string FormatSummary(string d, object e) => string.Format(d, e);
            /// <summary>
            /// Rounds toward zero, so 3.7 gives 3 and -3.7 gives -3, unlike Math.Floor, which would
            /// give -4.
            /// </summary>
            internal static double TruncateValue(double d) => Math.Truncate(d);
            internal static string JoinThreeParts2(string d, string e, string f) => d + e + f;
            /// <summary>
            /// Queues the action on the thread pool and returns at once. An exception thrown by the
            /// action is stored in the returned Task and surfaces only through WaitForTask.
            /// </summary>
            internal static Task RunTask(Action d) => Task.Run(d);
            /// <summary>
            /// Blocks the calling thread for d milliseconds. On the UI thread, no window messages
            /// are processed during that time, and a value of 0 only gives up the rest of the time
            /// slice.
            /// </summary>
            internal static void PauseThread(int d) => Thread.Sleep(d);
            internal static void EnterBlock(object d, ref bool e) => Monitor.Enter(d, ref e);
            /// <summary>
            /// Processes every queued window message and then returns. Event handlers can run
            /// re-entrantly inside this call, for example a second click on the same button, so
            /// state that such a handler touches may change across the call.
            /// </summary>
            internal static void ProcessPendingEvents() => System.Windows.Forms.Application.DoEvents();
            internal static void ExitBlock(object d) => Monitor.Exit(d);
            internal static void EnterScope(object d, ref bool e) => Monitor.Enter(d, ref e);
            internal static void ExitScope(object d) => Monitor.Exit(d);
            /// <summary>
            /// True once the task has ended by success, fault or cancellation alike. Combined with
            /// PauseThread and ProcessPendingEvents, it can poll a background task while the UI
            /// keeps responding.
            /// </summary>
            internal static bool IsTaskCompleted(object d) => ((Task)d).IsCompleted;
            /// <summary>
            /// Blocks until the task ends and rethrows an action's failure wrapped in
            /// AggregateException, whose InnerException GetInnerException can read.
            /// </summary>
            internal static void WaitForTask(object d) => ((Task)d).Wait();
            /// <summary>
            /// Returns null when the exception wraps nothing, so calling Message on that result
            /// would throw.
            /// </summary>
            internal static Exception GetInnerException(object d) => ((Exception)d).InnerException;
            internal static string GetExceptionText2(object d) => ((Exception)d).Message;
            internal static string ConcatValues(string d, string e) => d + e;
            internal static DialogResult ShowInfoMessage(string d) => MessageBox.Show(d);
            internal static string GetNewLineChars() => Environment.NewLine;
            internal static string FormatDetail2(string d, object e) => string.Format(d, e);
            internal static string GetNewLineCode() => Environment.NewLine;
            internal static string FormatNote(string d, object e) => string.Format(d, e);
            internal static void PumpMessages() => System.Windows.Forms.Application.DoEvents();
            internal static void DisposeCache(object d) => ((IDisposable)d).Dispose();
            internal static void UnregisterHandler(IMessageFilter d) => System.Windows.Forms.Application.RemoveMessageFilter(d);
            internal static Database GetDefaultDatabase2() => HostApplicationServices.WorkingDatabase;
            internal static string GetDxfTag(object d) => ((RXClass)d).DxfName;
            internal static bool IsSameTag(string d, string e) => d == e;
            internal static TransactionManager GetTransactionsOf(object d) => ((Database)d).TransactionManager;
            internal static Transaction StartDbTransaction(object d) => ((TransactionManager)d).StartTransaction();
            internal static DBObject ReadDbObject(object d, ObjectId e, OpenMode f) => ((Transaction)d).GetObject(e, f);
            internal static AttributeCollection GetBlockAttributes2(object d) => ((BlockReference)d).AttributeCollection;
            internal static System.Collections.IEnumerator GetAttributeIterator(object d) => ((AttributeCollection)d).GetEnumerator();
            internal static object GetIteratorCurrent(object d) => ((System.Collections.IEnumerator)d).Current;
            internal static bool IsDifferentName(string d, string e) => d != e;
            internal static bool StepEnumerator(object d) => ((System.Collections.IEnumerator)d).MoveNext();
            internal static void DisposeCursor(object d) => ((IDisposable)d).Dispose();
            internal static void CommitPending(object d) => ((Transaction)d).Commit();
            internal static string GetFailureMessage(object d) => ((Exception)d).Message;
            internal static string JoinNames(string d, string e) => d + e;
            internal static void CloseHandle(object d) => ((DisposableWrapper)d).Dispose();
            internal static void DisposeFile(object d) => ((IDisposable)d).Dispose();
            internal static string ReadRecordName(object d) => ((RXClass)d).DxfName;
            internal static bool IsSameRecord(string d, string e) => d == e;
            internal static bool IsOtherName(string d, string e) => d != e;
            internal static void DisposeSession(object d) => ((IDisposable)d).Dispose();
            internal static Database GetActiveDb() => HostApplicationServices.WorkingDatabase;
            internal static string GetNewLineString() => Environment.NewLine;
            internal static string FormatMarker(string d, object e) => string.Format(d, e);
            internal static string GetEntityName(object d) => ((RXClass)d).DxfName;
            internal static bool IsSameEntity(string d, string e) => d == e;
            internal static string GetEntityTag(object d) => ((RXClass)d).DxfName;
            internal static bool IsSameTagName(string d, string e) => d == e;
            internal static bool IsEmptyText3(string d) => string.IsNullOrEmpty(d);
            internal static Database GetDefaultDbInstance() => HostApplicationServices.WorkingDatabase;
            internal static bool IsSameLabel(string d, string e) => d == e;
            internal static DialogResult ShowLabelMessage(string d, string e) => MessageBox.Show(d, e);
            internal static DialogResult ShowNoticeMessage(string d, string e) => MessageBox.Show(d, e);
            internal static void DisposeReader2(object d) => ((IDisposable)d).Dispose();
            internal static Database GetSessionDatabase2() => HostApplicationServices.WorkingDatabase;
            /// <summary>
            /// Each char in e is a separate delimiter, so "a;b,c" split on ';' and ',' gives
            /// ["a","b","c"]. Adjacent delimiters produce empty strings, as "a;;b" gives
            /// ["a","","b"].
            /// </summary>
            internal static string[] SplitByChars(object d, char[] e) => ((string)d).Split(e);
            internal static string GetNewLineMarker2() => Environment.NewLine;
            internal static Database GetCurrentDb() => HostApplicationServices.WorkingDatabase;
            internal static string GetLineEnding2() => Environment.NewLine;
            internal static string FormatEntry(string d, object e) => string.Format(d, e);
            internal static string AppendLabel(string d, string e) => d + e;
            internal static string[] SplitByDelimiters(object d, char[] e) => ((string)d).Split(e);
            internal static string JoinThreeLabels(string d, string e, string f) => d + e + f;
            /// <summary>
            /// Length counts UTF-16 code units, so a character outside the Basic Multilingual Plane
            /// counts as 2.
            /// </summary>
            internal static int GetTextLength(object d) => ((string)d).Length;
            /// <summary>
            /// Takes f characters starting at index e, so "abcdef" with 2 and 3 gives "cde". If e +
            /// f exceeds the length, ArgumentOutOfRangeException is thrown, which is why the count
            /// is kept within GetTextLength minus e.
            /// </summary>
            internal static string GetSubstring(object d, int e, int f) => ((string)d).Substring(e, f);
            internal static string ConcatLabel(string d, string e) => d + e;
            internal static string ConcatSuffix(string d, string e) => d + e;
            internal static bool IsDifferentLabel(string d, string e) => d != e;
            internal static bool IsEmptyLabel(string d) => string.IsNullOrEmpty(d);
            internal static bool IsSameLabelText(string d, string e) => d == e;
            internal static string[] SplitLines(object d, char[] e) => ((string)d).Split(e);
            internal static bool IsSameTitle(string d, string e) => d == e;
            internal static bool IsSameCaption(string d, string e) => d == e;
            internal static bool IsSameHeading(string d, string e) => d == e;
            internal static string FormatHeading(string d, object e) => string.Format(d, e);
            internal static DialogResult ShowHeadingMessage(string d, string e) => MessageBox.Show(d, e);
            internal static string GetNewLineSeq() => Environment.NewLine;
            internal static Database GetDatabaseContext() => HostApplicationServices.WorkingDatabase;
            internal static string GetLineFeed2() => Environment.NewLine;
            internal static string FormatDescription(string d, object e) => string.Format(d, e);
            internal static string JoinDescription(string d, string e, string f) => d + e + f;
            internal static string[] SplitSegments(object d, char[] e) => ((string)d).Split(e);
            internal static string JoinSegments2(string d, string e, string f) => d + e + f;
            internal static int GetStringLength2(object d) => ((string)d).Length;
            internal static string GetSegmentText(object d, int e, int f) => ((string)d).Substring(e, f);
            internal static string ConcatSegment(string d, string e) => d + e;
            internal static string AppendSegment(string d, string e) => d + e;
            internal static bool IsSameSegment(string d, string e) => d == e;
            internal static bool IsSameSection(string d, string e) => d == e;
            /// <summary>
            /// Lower-cases using the current culture's rules, so the result can differ between
            /// machines with different culture settings.
            /// </summary>
            internal static string GetLowerText(object d) => ((string)d).ToLower();
            internal static string[] SplitSections(object d, char[] e) => ((string)d).Split(e);
            internal static bool IsSameNode(string d, string e) => d == e;
            internal static bool IsSameItem(string d, string e) => d == e;
            internal static bool IsSameGroup(string d, string e) => d == e;
            internal static string FormatGroup(string d, object e) => string.Format(d, e);
            internal static DialogResult ShowGroupMessage(string d, string e) => MessageBox.Show(d, e);
            internal static string GetNewLineToken() => Environment.NewLine;
            internal static Database GetPrimaryDatabase2() => HostApplicationServices.WorkingDatabase;
            internal static TransactionManager GetTransactionMgr(object d) => ((Database)d).TransactionManager;
            internal static Transaction StartTransactionOp(object d) => ((TransactionManager)d).StartTransaction();
            internal static DBObject LoadDbObject(object d, ObjectId e, OpenMode f) => ((Transaction)d).GetObject(e, f);
            internal static AttributeCollection GetAttributeSet(object d) => ((BlockReference)d).AttributeCollection;
            internal static System.Collections.IEnumerator GetAttributeCursor(object d) => ((AttributeCollection)d).GetEnumerator();
            internal static object GetCursorCurrent(object d) => ((System.Collections.IEnumerator)d).Current;
            internal static bool MoveCursorNext(object d) => ((System.Collections.IEnumerator)d).MoveNext();
            internal static void DisposeIterator(object d) => ((IDisposable)d).Dispose();
            internal static void CommitUpdate(object d) => ((Transaction)d).Commit();
            internal static string GetErrorText(object d) => ((Exception)d).Message;
            internal static string JoinRecords(string d, string e) => d + e;
            internal static void ReleaseRecord(object d) => ((DisposableWrapper)d).Dispose();
            internal static void ReleaseResource(object d) => ((IDisposable)d).Dispose();
            internal static string GetDxfLabel(object d) => ((RXClass)d).DxfName;
            internal static string FormatWithThree(string d, object e, object f) => string.Format(d, e, f);
            internal static string GetNewLineMode() => Environment.NewLine;
            internal static Database GetCoreDatabase() => HostApplicationServices.WorkingDatabase;
            internal static TransactionManager GetTxManager(object d) => ((Database)d).TransactionManager;
            internal static Transaction OpenTxOperation(object d) => ((TransactionManager)d).StartTransaction();
            internal static DBObject FetchDbObject(object d, ObjectId e, OpenMode f) => ((Transaction)d).GetObject(e, f);
            /// <summary>
            /// GetObjectType returns the object's runtime type and GetTypeFromHandle turns a
            /// RuntimeTypeHandle into its Type. AreTypesEqual is an exact match, so an object of a
            /// class derived from the target type compares unequal, unlike an is check.
            /// </summary>
            internal static Type GetObjectType(object d) => d.GetType();
            internal static Type GetTypeFromHandle(RuntimeTypeHandle d) => Type.GetTypeFromHandle(d);
            internal static bool AreTypesEqual(Type d, Type e) => d == e;
            /// <summary>
            /// The Table helpers take a zero-based row e and column f. Content-level calls add a
            /// zero-based content index g.
            /// </summary>
            internal static CellRange GetTableCells2(object d) => ((Table)d).Cells;
            internal static bool IsCellEditable(object d, int e, int f) => ((Table)d).IsContentEditable(e, f);
            internal static TableCellType GetCellType(object d, int e, int f) => ((Table)d).CellType(e, f);
            /// <summary>
            /// A cell can hold several contents, so valid content indexes run from 0 to this count
            /// minus 1 and are passed as g to GetCellContentTypes or to GetContentAt.
            /// </summary>
            internal static int CountCellContents(object d, int e, int f) => ((Table)d).GetNumberOfContents(e, f);
            /// <summary>
            /// Returns flags describing content g of cell (e, f), which lets the caller decide
            /// whether that content holds text before writing to it.
            /// </summary>
            internal static CellContentTypes GetCellContentTypes(object d, int e, int f, int g) => ((Table)d).GetContentTypes(e, f, g);
            internal static CellContentTypes ReadCellContentTypes(object d, int e, int f, int g) => ((Table)d).GetContentTypes(e, f, g);
            internal static CellContentsCollection GetCellContents(object d) => ((Cell)d).Contents;
            internal static CellContent GetContentAt(object d, int e) => ((CellContentsCollection)d)[e];
            internal static bool IsEmptyCell(string d) => string.IsNullOrEmpty(d);
            /// <summary>
            /// Setting TextString replaces the text of that content, and the owning table must be
            /// open for write for the change to be accepted.
            /// </summary>
            internal static void SetCellText(object d, string e) => ((CellContent)d).TextString = e;
            internal static string FormatCellInfo(string d, object e, object f) => string.Format(d, e, f);
            internal static string GetNewLineEnding() => Environment.NewLine;
            internal static bool AdvanceCellEnumerator(object d) => ((System.Collections.IEnumerator)d).MoveNext();
            internal static void DisposeCellResource(object d) => ((IDisposable)d).Dispose();
            internal static void CommitCellChange(object d) => ((Transaction)d).Commit();
            internal static string GetCellErrorMessage(object d) => ((Exception)d).Message;
            internal static string JoinCellText(string d, string e) => d + e;
            internal static void DisposeCellWrapper(object d) => ((DisposableWrapper)d).Dispose();
            internal static void DisposeCellStream(object d) => ((IDisposable)d).Dispose();
            /// <summary>
            /// A second set of the same database, transaction, attribute-enumeration, commit and
            /// dispose steps, and it follows the same order and ownership rules as the first set.
            /// </summary>
            internal static Database GetCellDatabase() => HostApplicationServices.WorkingDatabase;
            internal static TransactionManager GetCellTransactions(object d) => ((Database)d).TransactionManager;
            internal static Transaction BeginCellTransaction(object d) => ((TransactionManager)d).StartTransaction();
            internal static DBObject OpenCellObject(object d, ObjectId e, OpenMode f) => ((Transaction)d).GetObject(e, f);
            internal static AttributeCollection GetCellAttributes(object d) => ((BlockReference)d).AttributeCollection;
            internal static System.Collections.IEnumerator GetCellAttributeEnum(object d) => ((AttributeCollection)d).GetEnumerator();
            internal static object GetCellCurrent(object d) => ((System.Collections.IEnumerator)d).Current;
            internal static bool StepCellEnumerator(object d) => ((System.Collections.IEnumerator)d).MoveNext();
            internal static void DisposeCellHandle(object d) => ((IDisposable)d).Dispose();
            internal static void CommitCellWork(object d) => ((Transaction)d).Commit();
            internal static string GetCellFailure(object d) => ((Exception)d).Message;
            internal static string JoinCellLabel(string d, string e) => d + e;
            internal static void CloseCellWrapper(object d) => ((DisposableWrapper)d).Dispose();
            internal static void CloseCellStream(object d) => ((IDisposable)d).Dispose();
            internal static bool IsSameCellText(string d, string e) => d == e;
            internal static string GetCellDxfName(object d) => ((RXClass)d).DxfName;
            internal static string FormatCellValue(string d, object e, object f) => string.Format(d, e, f);
            internal static string GetCellNewLine() => Environment.NewLine;
            internal static Database GetCellDb() => HostApplicationServices.WorkingDatabase;
            internal static TransactionManager GetCellTxManager(object d) => ((Database)d).TransactionManager;
            internal static Transaction OpenCellTx(object d) => ((TransactionManager)d).StartTransaction();
            internal static DBObject FetchCellObject(object d, ObjectId e, OpenMode f) => ((Transaction)d).GetObject(e, f);
            internal static bool IsBlankCell(string d) => string.IsNullOrEmpty(d);
            internal static Type GetRuntimeType(object d) => d.GetType();
            internal static Type TypeFromHandle(RuntimeTypeHandle d) => Type.GetTypeFromHandle(d);
            internal static bool AreTypesSame(Type d, Type e) => d == e;
            /// <summary>
            /// Contents holds MText's formatted string, including inline format codes, so assigning
            /// plain text also replaces any formatting the previous contents carried.
            /// </summary>
            internal static void SetMTextContents(object d, string e) => ((MText)d).Contents = e;
            internal static Type GetInstanceType(object d) => d.GetType();
            internal static Type ResolveTypeHandle(RuntimeTypeHandle d) => Type.GetTypeFromHandle(d);
            internal static bool AreTypesIdentical(Type d, Type e) => d == e;
            /// <summary>
            /// DBText holds a single line of text. The entity must be open for write before
            /// TextString is assigned.
            /// </summary>
            internal static void SetDbTextString(object d, string e) => ((DBText)d).TextString = e;
            internal static Type GetRuntimeKind(object d) => d.GetType();
            internal static Type ReadTypeHandle(RuntimeTypeHandle d) => Type.GetTypeFromHandle(d);
            internal static bool AreTypesMatching(Type d, Type e) => d == e;
            /// <summary>
            /// GetLeaderMText, SetLeaderContents and SetLeaderMText form a read, edit and assign
            /// sequence. The final assignment is the step that stores an MText on the leader.
            /// </summary>
            internal static MText GetLeaderMText(object d) => ((MLeader)d).MText;
            internal static void SetLeaderContents(object d, string e) => ((MText)d).Contents = e;
            internal static void SetLeaderMText(object d, MText e) => ((MLeader)d).MText = e;
            internal static Type GetObjectKind(object d) => d.GetType();
            internal static Type TypeHandleToType(RuntimeTypeHandle d) => Type.GetTypeFromHandle(d);
            internal static bool AreTypesEquivalent(Type d, Type e) => d == e;
            internal static void SetTextValue(object d, string e) => ((DBText)d).TextString = e;
            internal static Type GetTypeOfObject(object d) => d.GetType();
            internal static Type ConvertTypeHandle(RuntimeTypeHandle d) => Type.GetTypeFromHandle(d);
            internal static bool AreTypesCompatible(Type d, Type e) => d == e;
            internal static void SetDbTextValue(object d, string e) => ((DBText)d).TextString = e;
            internal static Type GetObjectClass(object d) => d.GetType();
            internal static Type ResolveTypeFromHandle(RuntimeTypeHandle d) => Type.GetTypeFromHandle(d);
            internal static bool AreTypesSameKind(Type d, Type e) => d == e;
            /// <summary>
            /// DimensionText replaces the text the dimension displays. The dimension must be open
            /// for write, and the several SetDimension helpers below all assign this same property.
            /// </summary>
            internal static void SetDimensionText(object d, string e) => ((Dimension)d).DimensionText = e;
            internal static Type GetDimensionType(object d) => d.GetType();
            internal static Type ReadDimensionType(RuntimeTypeHandle d) => Type.GetTypeFromHandle(d);
            internal static bool AreDimensionTypesEqual(Type d, Type e) => d == e;
            internal static void SetDimensionLabel(object d, string e) => ((Dimension)d).DimensionText = e;
            internal static Type GetDimensionKind(object d) => d.GetType();
            internal static Type ConvertDimensionHandle(RuntimeTypeHandle d) => Type.GetTypeFromHandle(d);
            internal static bool AreDimTypesEqual(Type d, Type e) => d == e;
            internal static void SetDimensionValue(object d, string e) => ((Dimension)d).DimensionText = e;
            internal static Type GetDimensionClass(object d) => d.GetType();
            internal static Type TypeOfDimensionHandle(RuntimeTypeHandle d) => Type.GetTypeFromHandle(d);
            internal static bool AreDimensionsSameType(Type d, Type e) => d == e;
            internal static void SetDimensionOutput(object d, string e) => ((Dimension)d).DimensionText = e;
            internal static Type GetDimensionInfoType(object d) => d.GetType();
            internal static Type DimensionTypeFromHandle(RuntimeTypeHandle d) => Type.GetTypeFromHandle(d);
            internal static bool AreDimensionTypesSame2(Type d, Type e) => d == e;
            internal static void SetDimensionCaption(object d, string e) => ((Dimension)d).DimensionText = e;
            internal static Type GetDimensionRuntime(object d) => d.GetType();
            internal static Type ReadDimensionHandle(RuntimeTypeHandle d) => Type.GetTypeFromHandle(d);
            internal static bool IsDimensionTypeMatch(Type d, Type e) => d == e;
            internal static void SetDimensionNote(object d, string e) => ((Dimension)d).DimensionText = e;
            internal static Type GetDimensionTypeName(object d) => d.GetType();
            internal static Type GetDimensionTypeFromHandle(RuntimeTypeHandle d) => Type.GetTypeFromHandle(d);
            internal static bool AreDimensionKindsSame(Type d, Type e) => d == e;
            internal static void SetDimensionDescription(object d, string e) => ((Dimension)d).DimensionText = e;
            internal static Type GetDimensionMetadata(object d) => d.GetType();
            internal static Type ConvertHandleToDimensionType(RuntimeTypeHandle d) => Type.GetTypeFromHandle(d);
            internal static bool AreDimensionMetaSame(Type d, Type e) => d == e;
            internal static void SetDimensionLabelText(object d, string e) => ((Dimension)d).DimensionText = e;
            internal static string GetFeatureDxfName(object d) => ((RXClass)d).DxfName;
            internal static bool IsSameFeatureName(string d, string e) => d == e;
            internal static void SetDimensionTextValue(object d, string e) => ((Dimension)d).DimensionText = e;
            internal static Type GetFeatureType(object d) => d.GetType();
            internal static Type FeatureTypeFromHandle(RuntimeTypeHandle d) => Type.GetTypeFromHandle(d);
            internal static bool AreFeatureTypesSame(Type d, Type e) => d == e;
            /// <summary>
            /// FeatureControlFrame.Text holds the frame's tolerance string, and the frame must be
            /// open for write before it is assigned.
            /// </summary>
            internal static void SetFeatureFrameText(object d, string e) => ((FeatureControlFrame)d).Text = e;
            /// <summary>
            /// Ends the feature-frame edit path. Commit has to run before the dispose helpers
            /// below, because a transaction disposed without Commit is aborted and the text changes
            /// are lost.
            /// </summary>
            internal static void CommitFeature(object d) => ((Transaction)d).Commit();
            internal static string GetFeatureError(object d) => ((Exception)d).Message;
            internal static string JoinFeatureName(string d, string e) => d + e;
            internal static void DisposeFeatureWrapper(object d) => ((DisposableWrapper)d).Dispose();
            internal static void DisposeFeatureStream(object d) => ((IDisposable)d).Dispose();
        }
    }
}
