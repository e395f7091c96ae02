/*
 * Gives the rest of CadExtension one place to reach Teigha drawing-database calls, .NET file,
 * path, string, format and regex helpers, and WinForms dialogs. Every forwarder takes its receiver
 * as object and casts it to the concrete type. A receiver of the wrong type therefore fails with
 * InvalidCastException at the cast, and a null receiver fails at the member access. Many members
 * have identical bodies under numbered names and can be used interchangeably. The database groups
 * follow one order: working database, transaction manager, StartTransaction, GetObject, read or
 * write, Commit, then Dispose. InitializeOnce and ShutdownSharedInstance create and delete the
 * shared ProgressSink.
 */
using Teigha.Runtime;
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Net.Http;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Windows;
namespace TranslationUi{
public partial class CadExtension:IExtensionApplication{
internal partial class Interop {internal static Teigha.DatabaseServices.Database GetWorkingDatabase2()=>Teigha.DatabaseServices.HostApplicationServices.WorkingDatabase;
/// <summary>
/// The manager belongs to the database it is read from, so transactions started on it see that
/// database's objects only.
/// </summary>
internal static Teigha.DatabaseServices.TransactionManager GetDatabaseTransactionManager2(object target)=>((Teigha.DatabaseServices.Database)target).TransactionManager;
/// <summary>
/// If a transaction is already open on the same manager, StartTransaction nests the new one inside
/// it. The returned Transaction has to be committed before it is disposed, because disposing it
/// uncommitted aborts it and rolls back every change made through it.
/// </summary>
internal static Teigha.DatabaseServices.Transaction StartManagerTransaction(object target)=>((Teigha.DatabaseServices.TransactionManager)target).StartTransaction();
/// <summary>
/// DxfName is the class's DXF record name, for example "MTEXT", "TEXT", "INSERT" or "DIMENSION", so
/// comparing it with StringsEqual picks an entity kind without opening the object.
/// </summary>
internal static string GetClassDxfName2(object target)=>((Teigha.Runtime.RXClass)target).DxfName;
/// <summary>
/// String == is ordinal and case-sensitive, so "mtext" does not equal "MTEXT". Two nulls are equal,
/// but null and "" are not.
/// </summary>
internal static bool StringsEqual(string first,string second)=>first==second;
/// <summary>
/// GetObject opens the entity for the given id inside this transaction, and the object stays usable
/// only until the transaction ends. It returns the base DBObject, and the text forwarders below
/// cast it to the concrete entity type. Opening a read-opened object for write later needs
/// UpgradeOpen.
/// </summary>
internal static Teigha.DatabaseServices.DBObject GetTransactionObject(object target,Teigha.DatabaseServices.ObjectId id,Teigha.DatabaseServices.OpenMode mode)=>((Teigha.DatabaseServices.Transaction)target).GetObject(id,mode);
/// <summary>
/// Cells is the range covering the whole table, so it spans every row and column at once.
/// </summary>
internal static Teigha.DatabaseServices.CellRange GetTableCellRange2(object target)=>((Teigha.DatabaseServices.Table)target).Cells;
/// <summary>
/// Row and column are zero-based indices into the table. The returned CellType tells whether the
/// cell holds text or another kind of content before its contents are read.
/// </summary>
internal static Teigha.DatabaseServices.TableCellType GetTableCellType(object target,int row,int column)=>((Teigha.DatabaseServices.Table)target).CellType(row,column);
/// <summary>
/// The count bounds the valid content index: for a cell with 2 contents, GetContentTypes accepts 0
/// and 1.
/// </summary>
internal static int GetTableContentCount(object target,int row,int column)=>((Teigha.DatabaseServices.Table)target).GetNumberOfContents(row,column);
/// <summary>
/// CellContentTypes is a flags value, so a content item's kind is tested bit by bit rather than
/// with a single equality.
/// </summary>
internal static Teigha.DatabaseServices.CellContentTypes GetTableContentTypes(object target,int row,int column,int index)=>((Teigha.DatabaseServices.Table)target).GetContentTypes(row,column,index);
/// <summary>
/// Same body as GetTableContentTypes, so either name gives the same result.
/// </summary>
internal static Teigha.DatabaseServices.CellContentTypes GetTableContentTypesAlt(object target,int row,int column,int index)=>((Teigha.DatabaseServices.Table)target).GetContentTypes(row,column,index);
/// <summary>
/// Contents is the collection of content items of a single Cell; items are read from it by index
/// through GetCellContentAt.
/// </summary>
internal static Teigha.DatabaseServices.CellContentsCollection GetCellContents2(object target)=>((Teigha.DatabaseServices.Cell)target).Contents;
internal static Teigha.DatabaseServices.CellContent GetCellContentAt(object target,int index)=>((Teigha.DatabaseServices.CellContentsCollection)target)[index];
/// <summary>
/// TextString is the text of this one content item, not of the whole cell when the cell holds
/// several items.
/// </summary>
internal static string GetCellContentText(object target)=>((Teigha.DatabaseServices.CellContent)target).TextString;
/// <summary>
/// MoveNext has to return true before Current is read. It returns false once the sequence is
/// exhausted, which ends the loop.
/// </summary>
internal static bool MoveEnumeratorNext2(object target)=>((System.Collections.IEnumerator)target).MoveNext();
/// <summary>
/// Disposal goes through IDisposable, so it works for enumerators, transactions and any other
/// disposable receiver alike.
/// </summary>
internal static void DisposeObject3(object target)=>((System.IDisposable)target).Dispose();
/// <summary>
/// Commit makes the transaction's changes permanent. The transaction still has to be disposed
/// afterwards.
/// </summary>
internal static void CommitTransaction3(object target)=>((Teigha.DatabaseServices.Transaction)target).Commit();
/// <summary>
/// Message is used to build a readable error text from a caught exception.
/// </summary>
internal static string GetExceptionMessage2(object target)=>((System.Exception)target).Message;
/// <summary>
/// The + operator treats null as empty, so ConcatStrings3(null, "x") returns "x" instead of
/// throwing.
/// </summary>
internal static string ConcatStrings3(string first,string second)=>first+second;
/// <summary>
/// DisposableWrapper is the Teigha managed wrapper around a native object; Dispose releases that
/// native object.
/// </summary>
internal static void DisposeWrapper3(object target)=>((Teigha.Runtime.DisposableWrapper)target).Dispose();
internal static void DisposeDisposable2(object target)=>((System.IDisposable)target).Dispose();
/// <summary>
/// Same body as GetWorkingDatabase2; HostApplicationServices.WorkingDatabase is the database that
/// commands currently act on.
/// </summary>
internal static Teigha.DatabaseServices.Database GetWorkingDatabase22()=>Teigha.DatabaseServices.HostApplicationServices.WorkingDatabase;
internal static Teigha.DatabaseServices.TransactionManager GetDatabaseTransactionManager22(object target)=>((Teigha.DatabaseServices.Database)target).TransactionManager;
internal static Teigha.DatabaseServices.Transaction StartManagerTransaction2(object target)=>((Teigha.DatabaseServices.TransactionManager)target).StartTransaction();
internal static string GetClassDxfName22(object target)=>((Teigha.Runtime.RXClass)target).DxfName;
/// <summary>
/// StringsEqual2 through StringsEqual10 share the ordinal, case-sensitive comparison of
/// StringsEqual.
/// </summary>
internal static bool StringsEqual2(string first,string second)=>first==second;
internal static bool StringsEqual3(string first,string second)=>first==second;
internal static bool StringsEqual4(string first,string second)=>first==second;
internal static bool StringsEqual5(string first,string second)=>first==second;
internal static bool StringsEqual6(string first,string second)=>first==second;
internal static bool StringsEqual7(string first,string second)=>first==second;
internal static bool StringsEqual8(string first,string second)=>first==second;
internal static bool StringsEqual9(string first,string second)=>first==second;
internal static bool StringsEqual10(string first,string second)=>first==second;
internal static Teigha.DatabaseServices.DBObject GetTransactionObject2(object target,Teigha.DatabaseServices.ObjectId id,Teigha.DatabaseServices.OpenMode mode)=>((Teigha.DatabaseServices.Transaction)target).GetObject(id,mode);
/// <summary>
/// MText.Contents keeps inline formatting codes such as the \P paragraph break, so the text is raw
/// markup rather than plain visible text.
/// </summary>
internal static string GetMTextContents(object target)=>((Teigha.DatabaseServices.MText)target).Contents;
internal static Teigha.DatabaseServices.DBObject GetTransactionObject3(object target,Teigha.DatabaseServices.ObjectId id,Teigha.DatabaseServices.OpenMode mode)=>((Teigha.DatabaseServices.Transaction)target).GetObject(id,mode);
/// <summary>
/// DBText holds a single line, so TextString carries no paragraph codes.
/// </summary>
internal static string GetDbTextString(object target)=>((Teigha.DatabaseServices.DBText)target).TextString;
internal static Teigha.DatabaseServices.DBObject GetTransactionObject4(object target,Teigha.DatabaseServices.ObjectId id,Teigha.DatabaseServices.OpenMode mode)=>((Teigha.DatabaseServices.Transaction)target).GetObject(id,mode);
/// <summary>
/// Same body as GetDbTextString.
/// </summary>
internal static string GetDbTextString2(object target)=>((Teigha.DatabaseServices.DBText)target).TextString;
internal static Teigha.DatabaseServices.DBObject GetTransactionObject5(object target,Teigha.DatabaseServices.ObjectId id,Teigha.DatabaseServices.OpenMode mode)=>((Teigha.DatabaseServices.Transaction)target).GetObject(id,mode);
internal static string GetDbTextString3(object target)=>((Teigha.DatabaseServices.DBText)target).TextString;
internal static Teigha.DatabaseServices.DBObject GetTransactionObject6(object target,Teigha.DatabaseServices.ObjectId id,Teigha.DatabaseServices.OpenMode mode)=>((Teigha.DatabaseServices.Transaction)target).GetObject(id,mode);
/// <summary>
/// MLeader exposes its text content as an MText; GetMTextContents2 then reads the Contents of that
/// MText.
/// </summary>
internal static Teigha.DatabaseServices.MText GetMLeaderText(object target)=>((Teigha.DatabaseServices.MLeader)target).MText;
internal static string GetMTextContents2(object target)=>((Teigha.DatabaseServices.MText)target).Contents;
internal static Teigha.DatabaseServices.DBObject GetTransactionObject7(object target,Teigha.DatabaseServices.ObjectId id,Teigha.DatabaseServices.OpenMode mode)=>((Teigha.DatabaseServices.Transaction)target).GetObject(id,mode);
/// <summary>
/// An empty DimensionText means the measured value is shown as is. A "&lt;&gt;" inside an override
/// marks where the measured value is placed.
/// </summary>
internal static string GetDimensionText(object target)=>((Teigha.DatabaseServices.Dimension)target).DimensionText;
internal static Teigha.DatabaseServices.DBObject GetTransactionObject8(object target,Teigha.DatabaseServices.ObjectId id,Teigha.DatabaseServices.OpenMode mode)=>((Teigha.DatabaseServices.Transaction)target).GetObject(id,mode);
internal static string GetDimensionText2(object target)=>((Teigha.DatabaseServices.Dimension)target).DimensionText;
internal static Teigha.DatabaseServices.DBObject GetTransactionObject9(object target,Teigha.DatabaseServices.ObjectId id,Teigha.DatabaseServices.OpenMode mode)=>((Teigha.DatabaseServices.Transaction)target).GetObject(id,mode);
internal static string GetDimensionText3(object target)=>((Teigha.DatabaseServices.Dimension)target).DimensionText;
internal static Teigha.DatabaseServices.DBObject GetTransactionObject10(object target,Teigha.DatabaseServices.ObjectId id,Teigha.DatabaseServices.OpenMode mode)=>((Teigha.DatabaseServices.Transaction)target).GetObject(id,mode);
/// <summary>
/// Text is the content string of the feature control frame.
/// </summary>
internal static string GetFeatureControlText(object target)=>((Teigha.DatabaseServices.FeatureControlFrame)target).Text;
/// <summary>
/// Same commit as CommitTransaction3. It belongs to the sequence that starts with
/// GetWorkingDatabase22.
/// </summary>
internal static void CommitTransaction22(object target)=>((Teigha.DatabaseServices.Transaction)target).Commit();
internal static string GetExceptionMessage22(object target)=>((System.Exception)target).Message;
internal static string ConcatStrings22(string first,string second)=>first+second;
/// <summary>
/// Same release of the native object as DisposeWrapper3.
/// </summary>
internal static void DisposeWrapper22(object target)=>((Teigha.Runtime.DisposableWrapper)target).Dispose();
internal static void DisposeDisposable22(object target)=>((System.IDisposable)target).Dispose();
/// <summary>
/// GetExecutingAssembly returns the assembly that contains this code, that is the extension itself
/// and not the host program.
/// </summary>
internal static System.Reflection.Assembly GetExecutingAssembly2()=>System.Reflection.Assembly.GetExecutingAssembly();
/// <summary>
/// Location is the full path of the loaded assembly file. It is an empty string when the assembly
/// was loaded from bytes rather than from a file.
/// </summary>
internal static string GetAssemblyLocation2(object target)=>((System.Reflection.Assembly)target).Location;
/// <summary>
/// Path.GetDirectoryName drops the last segment, so "dir\\sub\\ext.dll" gives "dir\\sub". It
/// returns null for a root path.
/// </summary>
internal static string GetDirectoryPath(string path)=>System.IO.Path.GetDirectoryName(path);
/// <summary>
/// Directory.GetParent returns null for a root directory. Passing that null on to ObjectToString
/// would throw NullReferenceException.
/// </summary>
internal static System.IO.DirectoryInfo GetParentDirectory2(string path)=>System.IO.Directory.GetParent(path);
/// <summary>
/// ToString is called directly on the receiver, so a null receiver throws instead of giving an
/// empty string.
/// </summary>
internal static string ObjectToString(object target)=>target.ToString();
/// <summary>
/// Path.Combine inserts separators as needed. If a later argument is rooted, the earlier arguments
/// are dropped, so Combine("a", "\\b", "c") gives "\\b\\c".
/// </summary>
internal static string CombinePathThree(string first,string second,string third)=>System.IO.Path.Combine(first,second,third);
/// <summary>
/// File.Exists never throws. It returns false for a null or invalid path and when the caller lacks
/// permission, as well as when the file is absent.
/// </summary>
internal static bool FileExists3(string path)=>System.IO.File.Exists(path);
internal static string CombinePathThree2(string first,string second,string third)=>System.IO.Path.Combine(first,second,third);
internal static string CombinePathTwo(string first,string second)=>System.IO.Path.Combine(first,second);
/// <summary>
/// With overwrite false, File.Copy throws IOException when the destination already exists. The
/// destination directory must already exist in either case.
/// </summary>
internal static void CopyFile(string source,string destination,bool overwrite)=>System.IO.File.Copy(source,destination,overwrite);
internal static string CombinePathTwo2(string first,string second)=>System.IO.Path.Combine(first,second);
/// <summary>
/// IsNullOrEmpty treats a whitespace-only string such as "  " as non-empty.
/// </summary>
internal static bool IsStringEmpty(string value)=>System.String.IsNullOrEmpty(value);
/// <summary>
/// Split(char[]) keeps empty entries, so "a,,b" split on ',' gives "a", "" and "b". A null or empty
/// separator array splits on whitespace instead.
/// </summary>
internal static string[] SplitByChars2(object target,char[] separators)=>((string)target).Split(separators);
internal static string[] SplitByChars22(object target,char[] separators)=>((string)target).Split(separators);
/// <summary>
/// Same end-of-sequence rule as MoveEnumeratorNext2: false means no further Current may be read.
/// </summary>
internal static bool MoveEnumeratorNext22(object target)=>((System.Collections.IEnumerator)target).MoveNext();
internal static void DisposeObject22(object target)=>((System.IDisposable)target).Dispose();
internal static string GetExceptionMessage3(object target)=>((System.Exception)target).Message;
internal static string ConcatStrings32(string first,string second)=>first+second;
/// <summary>
/// Same combining rule as CombinePathTwo, including the case where a rooted second argument
/// replaces the first.
/// </summary>
internal static string CombinePathTwo3(string first,string second)=>System.IO.Path.Combine(first,second);
internal static bool IsStringEmpty2(string value)=>System.String.IsNullOrEmpty(value);
internal static string[] SplitByChars3(object target,char[] separators)=>((string)target).Split(separators);
internal static string[] SplitByChars4(object target,char[] separators)=>((string)target).Split(separators);
internal static bool MoveEnumeratorNext3(object target)=>((System.Collections.IEnumerator)target).MoveNext();
internal static void DisposeObject32(object target)=>((System.IDisposable)target).Dispose();
/// <summary>
/// Same body as GetExecutingAssembly2, so it also resolves to the extension's own assembly.
/// </summary>
internal static System.Reflection.Assembly GetExecutingAssembly22()=>System.Reflection.Assembly.GetExecutingAssembly();
internal static string GetAssemblyLocation22(object target)=>((System.Reflection.Assembly)target).Location;
internal static string GetDirectoryPath2(string path)=>System.IO.Path.GetDirectoryName(path);
internal static string CombinePathTwo4(string first,string second)=>System.IO.Path.Combine(first,second);
/// <summary>
/// Same null-or-empty test as IsStringEmpty; whitespace still counts as content.
/// </summary>
internal static bool IsStringEmpty3(string value)=>System.String.IsNullOrEmpty(value);
internal static string[] SplitByChars5(object target,char[] separators)=>((string)target).Split(separators);
internal static string[] SplitByChars6(object target,char[] separators)=>((string)target).Split(separators);
internal static bool MoveEnumeratorNext4(object target)=>((System.Collections.IEnumerator)target).MoveNext();
internal static void DisposeObject4(object target)=>((System.IDisposable)target).Dispose();
internal static string CombinePathTwo5(string first,string second)=>System.IO.Path.Combine(first,second);
/// <summary>
/// AppendText creates the file when it is missing and writes UTF-8 at its end. Lines only reach the
/// file reliably once the writer is disposed, which flushes it.
/// </summary>
internal static System.IO.StreamWriter OpenAppendText(string path)=>System.IO.File.AppendText(path);
internal static string ConcatStrings4(string first,string second)=>first+second;
/// <summary>
/// WriteLine adds Environment.NewLine after the line, so callers pass the line without a
/// terminator.
/// </summary>
internal static void WriteLineToWriter(object target,string line)=>((System.IO.TextWriter)target).WriteLine(line);
internal static void DisposeObject5(object target)=>((System.IDisposable)target).Dispose();
/// <summary>
/// ReadAllText reads the whole file at once and picks the encoding from a byte-order mark if one is
/// present. A missing file throws FileNotFoundException.
/// </summary>
internal static string ReadFileText(string path)=>System.IO.File.ReadAllText(path);
/// <summary>
/// On Windows NewLine is the two characters "\r\n".
/// </summary>
internal static string GetNewLine3()=>System.Environment.NewLine;
/// <summary>
/// Each character becomes a separate entry, so a two-character string such as "\r\n" becomes two
/// independent trim or split characters rather than one sequence.
/// </summary>
internal static char[] StringToCharArray(object target)=>((string)target).ToCharArray();
/// <summary>
/// TrimEnd removes any run of the given characters in any order from the end: "a\n\r\n" trimmed
/// with '\r' and '\n' gives "a". A null or empty array trims whitespace.
/// </summary>
internal static string TrimEndChars(object target,char[] trimChars)=>((string)target).TrimEnd(trimChars);
/// <summary>
/// WriteAllText replaces the file's whole content, or creates the file, writing UTF-8 without a
/// byte-order mark.
/// </summary>
internal static void WriteFileText(string path,string contents)=>System.IO.File.WriteAllText(path,contents);
/// <summary>
/// Same splitting rule as SplitByChars2, so empty entries between adjacent separators are kept.
/// </summary>
internal static string[] SplitByChars7(object target,char[] separators)=>((string)target).Split(separators);
/// <summary>
/// Same DXF name lookup as GetClassDxfName2; the result is compared against fixed names with
/// StringsEqual11 through StringsEqual19.
/// </summary>
internal static string GetClassDxfName3(object target)=>((Teigha.Runtime.RXClass)target).DxfName;
internal static Teigha.DatabaseServices.Database GetWorkingDatabase3()=>Teigha.DatabaseServices.HostApplicationServices.WorkingDatabase;
/// <summary>
/// Convert.ToInt32 returns 0 for null and parses strings with the current culture. It rounds halves
/// to even, so 2.5 gives 2 and 3.5 gives 4, and it throws OverflowException outside the Int32
/// range.
/// </summary>
internal static int ConvertToInt(object target)=>System.Convert.ToInt32(target);
internal static void DisposeObject6(object target)=>((System.IDisposable)target).Dispose();
internal static string GetClassDxfName4(object target)=>((Teigha.Runtime.RXClass)target).DxfName;
internal static bool StringsEqual11(string first,string second)=>first==second;
internal static bool StringsEqual12(string first,string second)=>first==second;
internal static bool StringsEqual13(string first,string second)=>first==second;
internal static bool StringsEqual14(string first,string second)=>first==second;
internal static bool StringsEqual15(string first,string second)=>first==second;
internal static bool StringsEqual16(string first,string second)=>first==second;
internal static bool StringsEqual17(string first,string second)=>first==second;
internal static bool StringsEqual18(string first,string second)=>first==second;
internal static bool StringsEqual19(string first,string second)=>first==second;
/// <summary>
/// With RemoveEmptyEntries, "a\r\n\r\nb" split on "\r\n" gives "a" and "b". With None, the empty
/// piece between the two separators is kept.
/// </summary>
internal static string[] SplitWithOptions2(object target,string[] separators,System.StringSplitOptions options)=>((string)target).Split(separators,options);
internal static string GetClassDxfName5(object target)=>((Teigha.Runtime.RXClass)target).DxfName;
internal static bool StringsEqual20(string first,string second)=>first==second;
internal static bool StringsEqual21(string first,string second)=>first==second;
internal static bool StringsEqual22(string first,string second)=>first==second;
internal static bool StringsEqual23(string first,string second)=>first==second;
internal static bool StringsEqual24(string first,string second)=>first==second;
internal static bool StringsEqual25(string first,string second)=>first==second;
internal static bool StringsEqual26(string first,string second)=>first==second;
internal static bool StringsEqual27(string first,string second)=>first==second;
internal static bool StringsEqual28(string first,string second)=>first==second;
internal static string[] SplitWithOptions22(object target,string[] separators,System.StringSplitOptions options)=>((string)target).Split(separators,options);
/// <summary>
/// Start of another database sequence: the working database is fetched fresh on each call, so it
/// follows whichever drawing is current at that moment.
/// </summary>
internal static Teigha.DatabaseServices.Database GetWorkingDatabase4()=>Teigha.DatabaseServices.HostApplicationServices.WorkingDatabase;
internal static string GetClassDxfName6(object target)=>((Teigha.Runtime.RXClass)target).DxfName;
internal static bool StringsEqual29(string first,string second)=>first==second;
internal static Teigha.DatabaseServices.TransactionManager GetDatabaseTransactionManager3(object target)=>((Teigha.DatabaseServices.Database)target).TransactionManager;
internal static Teigha.DatabaseServices.Transaction StartManagerTransaction3(object target)=>((Teigha.DatabaseServices.TransactionManager)target).StartTransaction();
internal static Teigha.DatabaseServices.DBObject GetTransactionObject11(object target,Teigha.DatabaseServices.ObjectId id,Teigha.DatabaseServices.OpenMode mode)=>((Teigha.DatabaseServices.Transaction)target).GetObject(id,mode);
/// <summary>
/// The AttributeCollection holds the ids of the block reference's attribute references, not the
/// opened attributes themselves.
/// </summary>
internal static Teigha.DatabaseServices.AttributeCollection GetBlockAttributeCollection(object target)=>((Teigha.DatabaseServices.BlockReference)target).AttributeCollection;
/// <summary>
/// Enumerating the collection yields ObjectId values, which are boxed into object through the
/// non-generic enumerator.
/// </summary>
internal static System.Collections.IEnumerator GetAttributeEnumerator3(object target)=>((Teigha.DatabaseServices.AttributeCollection)target).GetEnumerator();
/// <summary>
/// Current is only defined after a MoveNext that returned true. The boxed ObjectId has to be
/// unboxed before it is passed to GetObject.
/// </summary>
internal static object GetEnumeratorCurrent3(object target)=>((System.Collections.IEnumerator)target).Current;
internal static bool MoveEnumeratorNext5(object target)=>((System.Collections.IEnumerator)target).MoveNext();
internal static void DisposeObject7(object target)=>((System.IDisposable)target).Dispose();
/// <summary>
/// Commit for the attribute sequence; the transaction is disposed afterwards through
/// DisposeWrapper32 or DisposeDisposable3.
/// </summary>
internal static void CommitTransaction32(object target)=>((Teigha.DatabaseServices.Transaction)target).Commit();
internal static string GetExceptionMessage4(object target)=>((System.Exception)target).Message;
internal static string ConcatStrings5(string first,string second)=>first+second;
internal static void DisposeWrapper32(object target)=>((Teigha.Runtime.DisposableWrapper)target).Dispose();
internal static void DisposeDisposable3(object target)=>((System.IDisposable)target).Dispose();
/// <summary>
/// Composite formatting: "{0}:{1}" with "a" and 1 gives "a:1". A literal brace has to be doubled,
/// and an index past the two arguments throws FormatException.
/// </summary>
internal static string FormatTwoArgs(string format,object arg0,object arg1)=>System.String.Format(format,arg0,arg1);
internal static string FormatTwoArgs2(string format,object arg0,object arg1)=>System.String.Format(format,arg0,arg1);
/// <summary>
/// Regex.Replace calls the evaluator once for each match and puts the evaluator's returned string
/// in place of that match. An invalid pattern throws ArgumentException.
/// </summary>
internal static string RegexReplaceEvaluator(string input,string pattern,System.Text.RegularExpressions.MatchEvaluator evaluator)=>System.Text.RegularExpressions.Regex.Replace(input,pattern,evaluator);
internal static bool StringsEqual30(string first,string second)=>first==second;
internal static bool StringsEqual31(string first,string second)=>first==second;
internal static string GetClassDxfName7(object target)=>((Teigha.Runtime.RXClass)target).DxfName;
internal static bool StringsEqual32(string first,string second)=>first==second;
/// <summary>
/// Same working-database read as the other GetWorkingDatabase forwarders, so every copy sees the
/// same current drawing.
/// </summary>
internal static Teigha.DatabaseServices.Database GetWorkingDatabase5()=>Teigha.DatabaseServices.HostApplicationServices.WorkingDatabase;
internal static string GetNewLine22()=>System.Environment.NewLine;
/// <summary>
/// One-argument composite format: "{0} items" with 3 gives "3 items".
/// </summary>
internal static string FormatOneArg(string format,object arg0)=>System.String.Format(format,arg0);
internal static string GetNewLine32()=>System.Environment.NewLine;
internal static string FormatOneArg2(string format,object arg0)=>System.String.Format(format,arg0);
internal static void DisposeObject8(object target)=>((System.IDisposable)target).Dispose();
internal static string FormatTwoArgs3(string format,object arg0,object arg1)=>System.String.Format(format,arg0,arg1);
internal static string FormatTwoArgs4(string format,object arg0,object arg1)=>System.String.Format(format,arg0,arg1);
internal static string RegexReplaceEvaluator2(string input,string pattern,System.Text.RegularExpressions.MatchEvaluator evaluator)=>System.Text.RegularExpressions.Regex.Replace(input,pattern,evaluator);
internal static bool StringsEqual33(string first,string second)=>first==second;
internal static bool StringsEqual34(string first,string second)=>first==second;
internal static Teigha.DatabaseServices.Database GetWorkingDatabase6()=>Teigha.DatabaseServices.HostApplicationServices.WorkingDatabase;
internal static string GetNewLine4()=>System.Environment.NewLine;
internal static string FormatOneArg3(string format,object arg0)=>System.String.Format(format,arg0);
internal static string GetNewLine5()=>System.Environment.NewLine;
internal static string FormatOneArg4(string format,object arg0)=>System.String.Format(format,arg0);
internal static string GetClassDxfName8(object target)=>((Teigha.Runtime.RXClass)target).DxfName;
internal static bool StringsEqual35(string first,string second)=>first==second;
internal static void DisposeObject9(object target)=>((System.IDisposable)target).Dispose();
internal static string GetNewLine6()=>System.Environment.NewLine;
internal static string FormatOneArg5(string format,object arg0)=>System.String.Format(format,arg0);
/// <summary>
/// MessageBox.Show blocks until the user closes the box. With only an OK button it returns
/// DialogResult.OK.
/// </summary>
internal static System.Windows.Forms.DialogResult ShowMessageBox2(string text,string caption)=>System.Windows.Forms.MessageBox.Show(text,caption);
internal static void DisposeObject10(object target)=>((System.IDisposable)target).Dispose();
internal static string GetNewLine7()=>System.Environment.NewLine;
internal static string FormatOneArg6(string format,object arg0)=>System.String.Format(format,arg0);
internal static void DisposeObject11(object target)=>((System.IDisposable)target).Dispose();
internal static void DisposeObject12(object target)=>((System.IDisposable)target).Dispose();
/// <summary>
/// Start of the xdata-writing sequence, which runs through SetXDataBuffer and then commits with
/// CommitTransaction4.
/// </summary>
internal static Teigha.DatabaseServices.Database GetWorkingDatabase7()=>Teigha.DatabaseServices.HostApplicationServices.WorkingDatabase;
internal static Teigha.DatabaseServices.TransactionManager GetDatabaseTransactionManager4(object target)=>((Teigha.DatabaseServices.Database)target).TransactionManager;
internal static Teigha.DatabaseServices.Transaction StartManagerTransaction4(object target)=>((Teigha.DatabaseServices.TransactionManager)target).StartTransaction();
internal static Teigha.DatabaseServices.DBObject GetTransactionObject12(object target,Teigha.DatabaseServices.ObjectId id,Teigha.DatabaseServices.OpenMode mode)=>((Teigha.DatabaseServices.Transaction)target).GetObject(id,mode);
/// <summary>
/// GetXDataForApplication returns only the entries registered under appName, or null when the
/// object has no xdata for that name.
/// </summary>
internal static Teigha.DatabaseServices.ResultBuffer GetXDataBuffer(object target,string appName)=>((Teigha.DatabaseServices.DBObject)target).GetXDataForApplication(appName);
/// <summary>
/// This uses the ResultBuffer inequality operator, so comparing a fetched buffer with null shows
/// whether xdata for the application is present.
/// </summary>
internal static bool ResultBufferNotEqual(Teigha.DatabaseServices.ResultBuffer first,Teigha.DatabaseServices.ResultBuffer second)=>first!=second;
/// <summary>
/// UpgradeOpen turns a read-opened object into a write-opened one. Assigning XData to an object
/// still opened for read fails, so this must run first.
/// </summary>
internal static void UpgradeDbObject(object target)=>((Teigha.DatabaseServices.DBObject)target).UpgradeOpen();
/// <summary>
/// In an xdata buffer the first TypedValue has to be the application name with DXF code 1001, and
/// that application must be registered in the drawing.
/// </summary>
internal static void AddTypedValue(object target,Teigha.DatabaseServices.TypedValue value)=>((Teigha.DatabaseServices.ResultBuffer)target).Add(value);
/// <summary>
/// Assigning XData replaces the xdata of the applications named in the buffer; xdata under other
/// application names stays on the object.
/// </summary>
internal static void SetXDataBuffer(object target,Teigha.DatabaseServices.ResultBuffer buffer)=>((Teigha.DatabaseServices.DBObject)target).XData=buffer;
/// <summary>
/// ResultBuffer is a DisposableWrapper, so its native buffer is released through this forwarder.
/// </summary>
internal static void DisposeWrapper4(object target)=>((Teigha.Runtime.DisposableWrapper)target).Dispose();
internal static void CommitTransaction4(object target)=>((Teigha.DatabaseServices.Transaction)target).Commit();
internal static string GetExceptionMessage5(object target)=>((System.Exception)target).Message;
internal static string ConcatStrings6(string first,string second)=>first+second;
internal static void DisposeWrapper5(object target)=>((Teigha.Runtime.DisposableWrapper)target).Dispose();
internal static void DisposeDisposable4(object target)=>((System.IDisposable)target).Dispose();
/// <summary>
/// Start of a second attribute-enumeration sequence with the same steps as the one beginning at
/// GetWorkingDatabase4.
/// </summary>
internal static Teigha.DatabaseServices.Database GetWorkingDatabase8()=>Teigha.DatabaseServices.HostApplicationServices.WorkingDatabase;
internal static Teigha.DatabaseServices.TransactionManager GetDatabaseTransactionManager5(object target)=>((Teigha.DatabaseServices.Database)target).TransactionManager;
internal static Teigha.DatabaseServices.Transaction StartManagerTransaction5(object target)=>((Teigha.DatabaseServices.TransactionManager)target).StartTransaction();
internal static Teigha.DatabaseServices.DBObject GetTransactionObject13(object target,Teigha.DatabaseServices.ObjectId id,Teigha.DatabaseServices.OpenMode mode)=>((Teigha.DatabaseServices.Transaction)target).GetObject(id,mode);
internal static Teigha.DatabaseServices.AttributeCollection GetBlockAttributeCollection2(object target)=>((Teigha.DatabaseServices.BlockReference)target).AttributeCollection;
internal static System.Collections.IEnumerator GetAttributeEnumerator22(object target)=>((Teigha.DatabaseServices.AttributeCollection)target).GetEnumerator();
internal static object GetEnumeratorCurrent22(object target)=>((System.Collections.IEnumerator)target).Current;
internal static bool MoveEnumeratorNext6(object target)=>((System.Collections.IEnumerator)target).MoveNext();
internal static void DisposeObject13(object target)=>((System.IDisposable)target).Dispose();
internal static void CommitTransaction5(object target)=>((Teigha.DatabaseServices.Transaction)target).Commit();
internal static string GetExceptionMessage6(object target)=>((System.Exception)target).Message;
internal static string ConcatStrings7(string first,string second)=>first+second;
internal static void DisposeWrapper6(object target)=>((Teigha.Runtime.DisposableWrapper)target).Dispose();
internal static void DisposeDisposable5(object target)=>((System.IDisposable)target).Dispose();
/// <summary>
/// Start of a second xdata-writing sequence. It has no AddTypedValue step, so it assigns a buffer
/// that was built elsewhere.
/// </summary>
internal static Teigha.DatabaseServices.Database GetWorkingDatabase9()=>Teigha.DatabaseServices.HostApplicationServices.WorkingDatabase;
internal static Teigha.DatabaseServices.TransactionManager GetDatabaseTransactionManager6(object target)=>((Teigha.DatabaseServices.Database)target).TransactionManager;
internal static Teigha.DatabaseServices.Transaction StartManagerTransaction6(object target)=>((Teigha.DatabaseServices.TransactionManager)target).StartTransaction();
internal static Teigha.DatabaseServices.DBObject GetTransactionObject14(object target,Teigha.DatabaseServices.ObjectId id,Teigha.DatabaseServices.OpenMode mode)=>((Teigha.DatabaseServices.Transaction)target).GetObject(id,mode);
internal static Teigha.DatabaseServices.ResultBuffer GetXDataBuffer2(object target,string appName)=>((Teigha.DatabaseServices.DBObject)target).GetXDataForApplication(appName);
internal static bool ResultBufferNotEqual2(Teigha.DatabaseServices.ResultBuffer first,Teigha.DatabaseServices.ResultBuffer second)=>first!=second;
internal static void UpgradeDbObject2(object target)=>((Teigha.DatabaseServices.DBObject)target).UpgradeOpen();
internal static void SetXDataBuffer2(object target,Teigha.DatabaseServices.ResultBuffer buffer)=>((Teigha.DatabaseServices.DBObject)target).XData=buffer;
internal static void DisposeWrapper7(object target)=>((Teigha.Runtime.DisposableWrapper)target).Dispose();
internal static void CommitTransaction6(object target)=>((Teigha.DatabaseServices.Transaction)target).Commit();
internal static string GetExceptionMessage7(object target)=>((System.Exception)target).Message;
internal static string ConcatStrings8(string first,string second)=>first+second;
internal static void DisposeWrapper8(object target)=>((Teigha.Runtime.DisposableWrapper)target).Dispose();
internal static void DisposeDisposable6(object target)=>((System.IDisposable)target).Dispose();
/// <summary>
/// Start of a third attribute-enumeration sequence, using the same enumerator and Current rules as
/// the others.
/// </summary>
internal static Teigha.DatabaseServices.Database GetWorkingDatabase10()=>Teigha.DatabaseServices.HostApplicationServices.WorkingDatabase;
internal static Teigha.DatabaseServices.TransactionManager GetDatabaseTransactionManager7(object target)=>((Teigha.DatabaseServices.Database)target).TransactionManager;
internal static Teigha.DatabaseServices.Transaction StartManagerTransaction7(object target)=>((Teigha.DatabaseServices.TransactionManager)target).StartTransaction();
internal static Teigha.DatabaseServices.DBObject GetTransactionObject15(object target,Teigha.DatabaseServices.ObjectId id,Teigha.DatabaseServices.OpenMode mode)=>((Teigha.DatabaseServices.Transaction)target).GetObject(id,mode);
internal static Teigha.DatabaseServices.AttributeCollection GetBlockAttributeCollection3(object target)=>((Teigha.DatabaseServices.BlockReference)target).AttributeCollection;
internal static System.Collections.IEnumerator GetAttributeEnumerator32(object target)=>((Teigha.DatabaseServices.AttributeCollection)target).GetEnumerator();
internal static object GetEnumeratorCurrent32(object target)=>((System.Collections.IEnumerator)target).Current;
internal static bool MoveEnumeratorNext7(object target)=>((System.Collections.IEnumerator)target).MoveNext();
internal static void DisposeObject14(object target)=>((System.IDisposable)target).Dispose();
internal static void CommitTransaction7(object target)=>((Teigha.DatabaseServices.Transaction)target).Commit();
internal static string GetExceptionMessage8(object target)=>((System.Exception)target).Message;
internal static string ConcatStrings9(string first,string second)=>first+second;
internal static void DisposeWrapper9(object target)=>((Teigha.Runtime.DisposableWrapper)target).Dispose();
internal static void DisposeDisposable7(object target)=>((System.IDisposable)target).Dispose();
/// <summary>
/// Start of a read-only xdata sequence. It commits without upgrading or assigning, so it only
/// checks for xdata and changes nothing.
/// </summary>
internal static Teigha.DatabaseServices.Database GetWorkingDatabase11()=>Teigha.DatabaseServices.HostApplicationServices.WorkingDatabase;
internal static Teigha.DatabaseServices.TransactionManager GetDatabaseTransactionManager8(object target)=>((Teigha.DatabaseServices.Database)target).TransactionManager;
internal static Teigha.DatabaseServices.Transaction StartManagerTransaction8(object target)=>((Teigha.DatabaseServices.TransactionManager)target).StartTransaction();
internal static Teigha.DatabaseServices.DBObject GetTransactionObject16(object target,Teigha.DatabaseServices.ObjectId id,Teigha.DatabaseServices.OpenMode mode)=>((Teigha.DatabaseServices.Transaction)target).GetObject(id,mode);
/// <summary>
/// Same lookup as GetXDataBuffer, including the null result when no xdata exists for appName.
/// </summary>
internal static Teigha.DatabaseServices.ResultBuffer GetXDataBuffer3(object target,string appName)=>((Teigha.DatabaseServices.DBObject)target).GetXDataForApplication(appName);
internal static bool ResultBufferNotEqual3(Teigha.DatabaseServices.ResultBuffer first,Teigha.DatabaseServices.ResultBuffer second)=>first!=second;
internal static void CommitTransaction8(object target)=>((Teigha.DatabaseServices.Transaction)target).Commit();
internal static string GetExceptionMessage9(object target)=>((System.Exception)target).Message;
internal static string ConcatStrings10(string first,string second)=>first+second;
internal static void DisposeWrapper10(object target)=>((Teigha.Runtime.DisposableWrapper)target).Dispose();
internal static void DisposeDisposable8(object target)=>((System.IDisposable)target).Dispose();
/// <summary>
/// Start of a fourth attribute-enumeration sequence.
/// </summary>
internal static Teigha.DatabaseServices.Database GetWorkingDatabase12()=>Teigha.DatabaseServices.HostApplicationServices.WorkingDatabase;
internal static Teigha.DatabaseServices.TransactionManager GetDatabaseTransactionManager9(object target)=>((Teigha.DatabaseServices.Database)target).TransactionManager;
internal static Teigha.DatabaseServices.Transaction StartManagerTransaction9(object target)=>((Teigha.DatabaseServices.TransactionManager)target).StartTransaction();
internal static Teigha.DatabaseServices.DBObject GetTransactionObject17(object target,Teigha.DatabaseServices.ObjectId id,Teigha.DatabaseServices.OpenMode mode)=>((Teigha.DatabaseServices.Transaction)target).GetObject(id,mode);
internal static Teigha.DatabaseServices.AttributeCollection GetBlockAttributeCollection4(object target)=>((Teigha.DatabaseServices.BlockReference)target).AttributeCollection;
internal static System.Collections.IEnumerator GetAttributeEnumerator4(object target)=>((Teigha.DatabaseServices.AttributeCollection)target).GetEnumerator();
internal static object GetEnumeratorCurrent4(object target)=>((System.Collections.IEnumerator)target).Current;
internal static bool MoveEnumeratorNext8(object target)=>((System.Collections.IEnumerator)target).MoveNext();
internal static void DisposeObject15(object target)=>((System.IDisposable)target).Dispose();
internal static void CommitTransaction9(object target)=>((Teigha.DatabaseServices.Transaction)target).Commit();
internal static string GetExceptionMessage10(object target)=>((System.Exception)target).Message;
internal static string ConcatStrings11(string first,string second)=>first+second;
internal static void DisposeWrapper11(object target)=>((Teigha.Runtime.DisposableWrapper)target).Dispose();
internal static void DisposeObject16(object target)=>((System.IDisposable)target).Dispose();
internal static void DisposeObject17(object target)=>((System.IDisposable)target).Dispose();
/// <summary>
/// Ordinal negation of ==, so null and "" count as different.
/// </summary>
internal static bool StringsNotEqual(string first,string second)=>first!=second;
internal static void DisposeObject18(object target)=>((System.IDisposable)target).Dispose();
internal static string FormatTwoArgs5(string format,object arg0,object arg1)=>System.String.Format(format,arg0,arg1);
internal static string FormatTwoArgs6(string format,object arg0,object arg1)=>System.String.Format(format,arg0,arg1);
/// <summary>
/// Same per-match evaluator replacement as RegexReplaceEvaluator.
/// </summary>
internal static string RegexReplaceEvaluator3(string input,string pattern,System.Text.RegularExpressions.MatchEvaluator evaluator)=>System.Text.RegularExpressions.Regex.Replace(input,pattern,evaluator);
internal static bool StringsEqual36(string first,string second)=>first==second;
internal static bool StringsEqual37(string first,string second)=>first==second;
internal static string GetClassDxfName9(object target)=>((Teigha.Runtime.RXClass)target).DxfName;
internal static bool StringsEqual38(string first,string second)=>first==second;
internal static string GetClassDxfName10(object target)=>((Teigha.Runtime.RXClass)target).DxfName;
internal static bool StringsEqual39(string first,string second)=>first==second;
internal static string GetClassDxfName11(object target)=>((Teigha.Runtime.RXClass)target).DxfName;
internal static bool StringsEqual40(string first,string second)=>first==second;
internal static string GetNewLine8()=>System.Environment.NewLine;
internal static string FormatOneArg7(string format,object arg0)=>System.String.Format(format,arg0);
internal static string GetNewLine9()=>System.Environment.NewLine;
internal static string FormatOneArg8(string format,object arg0)=>System.String.Format(format,arg0);
internal static void DisposeObject19(object target)=>((System.IDisposable)target).Dispose();
internal static string GetNewLine10()=>System.Environment.NewLine;
/// <summary>
/// Joins four strings left to right, with any null treated as empty.
/// </summary>
internal static string ConcatFour(string first,string second,string third,string fourth)=>first+second+third+fourth;
internal static string GetNewLine11()=>System.Environment.NewLine;
internal static string GetNewLine12()=>System.Environment.NewLine;
internal static string GetNewLine13()=>System.Environment.NewLine;
/// <summary>
/// ShowDialog runs the form modally and returns its DialogResult. Closing a modally shown form does
/// not dispose it, so the caller still has to dispose it.
/// </summary>
internal static System.Windows.Forms.DialogResult ShowDialogForm(object target)=>((System.Windows.Forms.Form)target).ShowDialog();
/// <summary>
/// The isInitialized flag makes repeated calls do nothing. The flag is set before Initialize runs,
/// so a re-entrant call from inside Initialize does not create a second PersistentCache. If the
/// cast or Initialize throws, the flag and ProgressSink stay set, and the next call will not retry.
/// </summary>
internal static void InitializeOnce(object instance){if(!isInitialized){ProgressSink=new PersistentCache(GetHostFolder(),5000);isInitialized=true;((CadExtension)instance).Initialize();}}
/// <summary>
/// The instance argument is not used; ProgressSink.Delete is called on whatever InitializeOnce
/// stored. isInitialized is not cleared, so a later InitializeOnce will not create a new cache.
/// </summary>
internal static void ShutdownSharedInstance(object instance){ProgressSink.Delete();}}
/// <summary>
/// The explicit values fix the mapping from integers, so converting 3 gives Overwrite and 5 gives
/// TranslateBlocks. Renumbering the members would change how stored integers are read back.
/// </summary>
private enum ProcessState{Idle=0,Running=1,Finished=2,Overwrite=3,Skip=4,TranslateBlocks=5}
}}
