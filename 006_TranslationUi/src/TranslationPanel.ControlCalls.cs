/*
 * Gives the panel's code a set of static one-line helpers. Each one takes a loosely typed object,
 * casts it to the WinForms, string or collection type the helper names, and then does one thing
 * with it: sets a property, reads a value, calls a method or subscribes to an event. No helper
 * keeps state, and each result comes straight from the framework member or, for the input, help
 * and text-sending calls, from the LanlaZa library. Many helpers come in numbered copies with
 * identical bodies, so changing how an operation behaves means changing every copy in its group.
 * Every argument is typed as object, so a wrong type only surfaces at run time as an
 * InvalidCastException, and a null target fails with a NullReferenceException when its member is
 * touched.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LanlaZa.Internal;

namespace TranslationUi
{
    public partial class TranslationPanel : UserControl
    {
        internal partial class ControlCalls
        {
            /// <summary>
            /// Docking is applied in reverse z-order, so the control at the back is laid out first
            /// and the front-most control last. A Fill control therefore takes only the space left
            /// by its Top, Bottom, Left and Right siblings if it sits in front of them. For that
            /// reason, dock values and the BringToFront helpers have to be applied in a matching
            /// order.
            /// </summary>
            internal static void SetControlDock(object target, DockStyle value) { ((Control)target).Dock = value; }
            /// <summary>
            /// The cast is to Control, so this accepts any control, not only a Panel, and behaves
            /// exactly like SetControlDock.
            /// </summary>
            internal static void SetPanelDock(object target, DockStyle value) { ((Control)target).Dock = value; }
            /// <summary>
            /// BringToFront moves the control to index 0 of its parent's Controls collection. This
            /// changes drawing order and, for docked siblings, which one is laid out last. Example:
            /// with a Top strip and a Fill area, bringing the Fill area to front makes it fill what
            /// the strip leaves instead of being overlapped by it.
            /// </summary>
            internal static void BringControlToFront(object target) { ((Control)target).BringToFront(); }
            /// <summary>
            /// Returns the parent's live collection, not a snapshot, so a control added through it
            /// appears in the parent at once.
            /// </summary>
            internal static Control.ControlCollection GetChildControls01(object target) { return ((Control)target).Controls; }
            /// <summary>
            /// Add appends the control at the end of the collection, which is the back of the
            /// z-order. A control added later is therefore docked before earlier ones unless it is
            /// brought to front. If the control already belongs to another parent, the add removes
            /// it from that parent.
            /// </summary>
            internal static void AddChildControl01(object collection, Control control) { ((Control.ControlCollection)collection).Add(control); }
            internal static void BringPanelToFront(object target) { ((Control)target).BringToFront(); }
            internal static Control.ControlCollection GetChildControls02(object target) { return ((Control)target).Controls; }
            internal static void AddChildControl02(object collection, Control control) { ((Control.ControlCollection)collection).Add(control); }
            /// <summary>
            /// Has the same z-order effect as BringControlToFront, so calling it after another
            /// control's BringToFront puts this one in front instead.
            /// </summary>
            internal static void BringHostToFront(object target) { ((Control)target).BringToFront(); }
            internal static void SetHostDock(object target, DockStyle value) { ((Control)target).Dock = value; }
            internal static void SetFrameDock(object target, DockStyle value) { ((Control)target).Dock = value; }
            /// <summary>
            /// Split keeps empty entries: "en,,fr" split on ',' gives three elements, "en", "" and
            /// "fr". An empty input gives one empty element, not an empty array. A null or empty
            /// separator array splits on whitespace. No trimming happens, so "en, fr" yields " fr"
            /// with a leading space.
            /// </summary>
            internal static string[] SplitTextByChars01(object text, char[] separators) { return ((string)text).Split(separators); }
            internal static string[] SplitTextByChars02(object text, char[] separators) { return ((string)text).Split(separators); }
            internal static ComboBox.ObjectCollection GetComboItems01(object combo) { return ((ComboBox)combo).Items; }
            /// <summary>
            /// Contains compares with Equals, so for string items the match is exact and
            /// case-sensitive: "EN" is not found when only "en" is present. Add accepts duplicates,
            /// so this test is the only guard against adding the same entry twice.
            /// </summary>
            internal static bool ComboItemsContain01(object items, object item) { return ((ComboBox.ObjectCollection)items).Contains(item); }
            internal static ComboBox.ObjectCollection GetComboItems02(object combo) { return ((ComboBox)combo).Items; }
            /// <summary>
            /// Add returns the index where the item landed. If the combo is Sorted, that is its
            /// sorted position, not necessarily the last index. Adding null throws
            /// ArgumentNullException.
            /// </summary>
            internal static int AddComboItem01(object items, object item) { return ((ComboBox.ObjectCollection)items).Add(item); }
            /// <summary>
            /// Setting SelectedItem looks the item up in Items and selects its index. When the
            /// index changes, SelectedIndexChanged is raised, so handlers attached with
            /// AddComboSelectedIndexChanged run inside this call.
            /// </summary>
            internal static void SetComboSelectedItem01(object combo, object item) { ((ComboBox)combo).SelectedItem = item; }
            /// <summary>
            /// The lines go to the LanlaZa editor as typed input, in array order. Each element
            /// is sent as one entry.
            /// </summary>
            internal static void SendInputLines01(string[] lines) { Utils.SendInputEvents(lines); }
            /// <summary>
            /// Disabling a container also disables the controls inside it, and a disabled Button
            /// ignores PerformButtonClick. The order and values passed to the SetControlEnabled
            /// helpers therefore decide what both the user and code can trigger.
            /// </summary>
            internal static void SetControlEnabled01(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled02(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled03(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled04(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled05(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled06(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled07(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled08(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled09(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled10(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled11(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled12(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled13(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled14(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled15(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled16(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled17(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled18(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled19(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled20(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled21(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled22(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled23(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled24(object target, bool value) { ((Control)target).Enabled = value; }
            /// <summary>
            /// SetControlEnabled01 through SetControlEnabled68 all set Enabled and differ only in
            /// name. EnabledChanged is raised only when the value actually changes, so setting the
            /// same value twice has no further effect.
            /// </summary>
            internal static void SetControlEnabled25(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled26(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled27(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled28(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled29(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled30(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled31(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled32(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled33(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled34(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled35(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled36(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled37(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled38(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled39(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled40(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled41(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled42(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled43(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled44(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled45(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled46(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled47(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled48(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled49(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled50(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled51(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled52(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled53(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled54(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled55(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled56(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled57(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled58(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled59(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled60(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled61(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled62(object target, bool value) { ((Control)target).Enabled = value; }
            /// <summary>
            /// Follows the same Split rules as SplitTextByChars01. Casting a null object to string
            /// succeeds, so null input fails on the Split call rather than on the cast.
            /// </summary>
            internal static string[] SplitTextByChars03(object text, char[] separators) { return ((string)text).Split(separators); }
            internal static string[] SplitTextByChars04(object text, char[] separators) { return ((string)text).Split(separators); }
            internal static ComboBox.ObjectCollection GetComboItems03(object combo) { return ((ComboBox)combo).Items; }
            /// <summary>
            /// Uses the same Equals-based, case-sensitive test as ComboItemsContain01.
            /// </summary>
            internal static bool ComboItemsContain02(object items, object item) { return ((ComboBox.ObjectCollection)items).Contains(item); }
            internal static ComboBox.ObjectCollection GetComboItems04(object combo) { return ((ComboBox)combo).Items; }
            internal static int AddComboItem02(object items, object item) { return ((ComboBox.ObjectCollection)items).Add(item); }
            /// <summary>
            /// Raises SelectedIndexChanged during the call whenever the selected index changes,
            /// just like SetComboSelectedItem01.
            /// </summary>
            internal static void SetComboSelectedItem02(object combo, object item) { ((ComboBox)combo).SelectedItem = item; }
            /// <summary>
            /// Passes the array straight to Utils.SendInputEvents, with the same ordering as
            /// SendInputLines01.
            /// </summary>
            internal static void SendInputLines02(string[] lines) { Utils.SendInputEvents(lines); }
            internal static void SendInputLines03(string[] lines) { Utils.SendInputEvents(lines); }
            /// <summary>
            /// ToUpper uses the current culture, so the result can differ between machines; under a
            /// Turkish culture, "i" becomes a dotted capital I. A null text throws
            /// NullReferenceException.
            /// </summary>
            internal static string ToUpperText01(object text) { return ((string)text).ToUpper(); }
            internal static void SendInputLines04(string[] lines) { Utils.SendInputEvents(lines); }
            internal static string ToUpperText02(object text) { return ((string)text).ToUpper(); }
            internal static void SendInputLines05(string[] lines) { Utils.SendInputEvents(lines); }
            internal static string ToUpperText03(object text) { return ((string)text).ToUpper(); }
            internal static void SendInputLines06(string[] lines) { Utils.SendInputEvents(lines); }
            internal static void SendInputLines07(string[] lines) { Utils.SendInputEvents(lines); }
            /// <summary>
            /// SelectedItem is null when nothing is selected. Passing that null to a TextOfValue
            /// helper then throws NullReferenceException, so the selection has to be checked first.
            /// </summary>
            internal static object GetComboSelection01(object combo) { return ((ComboBox)combo).SelectedItem; }
            internal static object GetComboSelection02(object combo) { return ((ComboBox)combo).SelectedItem; }
            /// <summary>
            /// ToString on a string returns the string itself. For other item types it returns that
            /// type's override, which for an object without an override is its type name.
            /// </summary>
            internal static string TextOfValue01(object value) { return value.ToString(); }
            /// <summary>
            /// The string == operator compares ordinally and case-sensitively: "EN" == "en" is
            /// false. Two nulls are equal, and null never equals "".
            /// </summary>
            internal static bool TextEquals01(string left, string right) { return left == right; }
            /// <summary>
            /// Setting Text raises TextChanged only when the new value differs from the current
            /// one.
            /// </summary>
            internal static void SetControlText01(object target, string text) { ((Control)target).Text = text; }
            internal static object GetComboSelection03(object combo) { return ((ComboBox)combo).SelectedItem; }
            internal static object GetComboSelection04(object combo) { return ((ComboBox)combo).SelectedItem; }
            internal static string TextOfValue02(object value) { return value.ToString(); }
            internal static bool TextEquals02(string left, string right) { return left == right; }
            /// <summary>
            /// PerformClick raises Click only when the button can be selected, meaning it and its
            /// parents are visible and enabled; otherwise nothing happens. Disabling the button
            /// through a SetControlEnabled helper therefore also blocks this programmatic click.
            /// </summary>
            internal static void PerformButtonClick(object button) { ((Button)button).PerformClick(); }
            internal static ComboBox.ObjectCollection GetComboItems05(object combo) { return ((ComboBox)combo).Items; }
            /// <summary>
            /// IndexOf uses Equals and returns -1 when the item is absent. Passing that -1 on to
            /// SetListSelectedIndex01 clears the selection instead of failing.
            /// </summary>
            internal static int ComboItemIndexOf(object items, object item) { return ((ComboBox.ObjectCollection)items).IndexOf(item); }
            /// <summary>
            /// -1 means no selection. A value below -1, or at or beyond the item count, throws
            /// ArgumentOutOfRangeException. A change of index raises SelectedIndexChanged.
            /// </summary>
            internal static void SetListSelectedIndex01(object list, int index) { ((ListControl)list).SelectedIndex = index; }
            internal static object GetComboSelection05(object combo) { return ((ComboBox)combo).SelectedItem; }
            internal static string TextOfValue03(object value) { return value.ToString(); }
            /// <summary>
            /// ToLower is culture-sensitive in the same way as ToUpperText01. Lowering both sides
            /// before TextEquals03 or TextNotEquals01 turns the ordinal test case-insensitive: "EN"
            /// and "en" both become "en" and compare equal.
            /// </summary>
            internal static string ToLowerText01(object text) { return ((string)text).ToLower(); }
            internal static bool TextNotEquals01(string left, string right) { return left != right; }
            internal static bool TextEquals03(string left, string right) { return left == right; }
            /// <summary>
            /// The format uses composite placeholders, so ("Item: {0}", "fr") returns "Item: fr". A
            /// null arg fills the placeholder with an empty string. A placeholder with no matching
            /// argument, such as "{1}" with one argument, throws FormatException.
            /// </summary>
            internal static string FormatText01(string format, object arg) { return string.Format(format, arg); }
            /// <summary>
            /// MessageBox.Show blocks until the box is closed. With only text and caption it shows
            /// a single OK button, so the returned DialogResult carries no choice beyond dismissal.
            /// </summary>
            internal static DialogResult ShowMessageBox01(string text, string caption) { return MessageBox.Show(text, caption); }
            internal static object GetComboSelection06(object combo) { return ((ComboBox)combo).SelectedItem; }
            internal static string TextOfValue04(object value) { return value.ToString(); }
            internal static string ToLowerText02(object text) { return ((string)text).ToLower(); }
            internal static bool TextNotEquals02(string left, string right) { return left != right; }
            internal static bool TextEquals04(string left, string right) { return left == right; }
            /// <summary>
            /// Applies the same composite-format rules as FormatText01, including FormatException
            /// on a placeholder index past the single argument.
            /// </summary>
            internal static string FormatTextArg(string format, object arg) { return string.Format(format, arg); }
            internal static DialogResult ShowMessageBox02(string text, string caption) { return MessageBox.Show(text, caption); }
            /// <summary>
            /// Tag holds whatever object was stored on the control and is null if nothing was
            /// stored. The TextOfValue helper that follows throws on null, so a Tag must be set
            /// before the two are chained.
            /// </summary>
            internal static object GetControlTag01(object target) { return ((Control)target).Tag; }
            internal static string TextOfValue05(object value) { return value.ToString(); }
            /// <summary>
            /// String concatenation treats null as empty: (null, "x") gives "x" and ("a", "b")
            /// gives "ab". It never throws for null input.
            /// </summary>
            internal static string ConcatText01(string left, string right) { return left + right; }
            internal static object GetControlTag02(object target) { return ((Control)target).Tag; }
            internal static string TextOfValue06(object value) { return value.ToString(); }
            internal static object GetControlTag03(object target) { return ((Control)target).Tag; }
            internal static string TextOfValue07(object value) { return value.ToString(); }
            internal static string ConcatText02(string left, string right) { return left + right; }
            internal static object GetControlTag04(object target) { return ((Control)target).Tag; }
            internal static string TextOfValue08(object value) { return value.ToString(); }
            internal static object GetControlTag05(object target) { return ((Control)target).Tag; }
            internal static string TextOfValue09(object value) { return value.ToString(); }
            internal static string ConcatText03(string left, string right) { return left + right; }
            internal static object GetControlTag06(object target) { return ((Control)target).Tag; }
            internal static string TextOfValue10(object value) { return value.ToString(); }
            /// <summary>
            /// Checked is true for both the Checked and the Indeterminate states of a three-state
            /// box, so it cannot tell those two apart.
            /// </summary>
            internal static bool GetCheckBoxChecked01(object checkBox) { return ((CheckBox)checkBox).Checked; }
            internal static string ConcatText04(string left, string right) { return left + right; }
            internal static bool GetCheckBoxChecked02(object checkBox) { return ((CheckBox)checkBox).Checked; }
            internal static void SendInputLines08(string[] lines) { Utils.SendInputEvents(lines); }
            internal static void SendInputLines09(string[] lines) { Utils.SendInputEvents(lines); }
            /// <summary>
            /// Path.Combine adds a directory separator between the parts when needed, so ("dir",
            /// "file.txt") gives "dir\file.txt" on Windows. If second is rooted, first is dropped
            /// and second is returned alone. A null part throws ArgumentNullException.
            /// </summary>
            internal static string CombinePath01(string first, string second) { return Path.Combine(first, second); }
            /// <summary>
            /// The help file and topic are passed to the LanlaZa application call exactly as given,
            /// so any path has to be complete beforehand, for example one built with CombinePath01.
            /// </summary>
            internal static void InvokeHelpTopic01(string helpFile, string topic) { LanlaZa.ApplicationServices.Application.InvokeHelp(helpFile, topic); }
            /// <summary>
            /// ShowDialog blocks until the form closes and returns the form's DialogResult. A form
            /// shown this way is hidden, not disposed, when it closes, so whoever created it still
            /// has to dispose it, for example through DisposeObject.
            /// </summary>
            internal static DialogResult ShowFormDialog01(object form) { return ((Form)form).ShowDialog(); }
            internal static string CombinePath02(string first, string second) { return Path.Combine(first, second); }
            internal static void InvokeHelpTopic02(string helpFile, string topic) { LanlaZa.ApplicationServices.Application.InvokeHelp(helpFile, topic); }
            /// <summary>
            /// Has the same modal, blocking behavior as ShowFormDialog01; the form still has to be
            /// disposed after it returns.
            /// </summary>
            internal static DialogResult ShowFormDialog02(object form) { return ((Form)form).ShowDialog(); }
            /// <summary>
            /// Sets Enabled like the earlier numbered copies; disabling a parent here also disables
            /// the controls it contains.
            /// </summary>
            internal static void SetControlEnabled63(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled64(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled65(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled66(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled67(object target, bool value) { ((Control)target).Enabled = value; }
            internal static void SetControlEnabled68(object target, bool value) { ((Control)target).Enabled = value; }
            /// <summary>
            /// Keeps empty entries and splits on whitespace for a null or empty separator array,
            /// like SplitTextByChars01.
            /// </summary>
            internal static string[] SplitTextByChars05(object text, char[] separators) { return ((string)text).Split(separators); }
            internal static string[] SplitTextByChars06(object text, char[] separators) { return ((string)text).Split(separators); }
            internal static ComboBox.ObjectCollection GetComboItems06(object combo) { return ((ComboBox)combo).Items; }
            /// <summary>
            /// Exact, case-sensitive match via Equals; Add does not reject duplicates on its own.
            /// </summary>
            internal static bool ComboItemsContain03(object items, object item) { return ((ComboBox.ObjectCollection)items).Contains(item); }
            internal static ComboBox.ObjectCollection GetComboItems07(object combo) { return ((ComboBox)combo).Items; }
            internal static int AddComboItem03(object items, object item) { return ((ComboBox.ObjectCollection)items).Add(item); }
            /// <summary>
            /// SelectedIndexChanged handlers run synchronously inside this setter whenever the
            /// index changes.
            /// </summary>
            internal static void SetComboSelectedItem03(object combo, object item) { ((ComboBox)combo).SelectedItem = item; }
            internal static void SendInputLines10(string[] lines) { Utils.SendInputEvents(lines); }
            /// <summary>
            /// Returns null when nothing is selected, which the TextOfValue helper after it cannot
            /// accept.
            /// </summary>
            internal static object GetComboSelection07(object combo) { return ((ComboBox)combo).SelectedItem; }
            internal static object GetComboSelection08(object combo) { return ((ComboBox)combo).SelectedItem; }
            internal static string TextOfValue11(object value) { return value.ToString(); }
            /// <summary>
            /// Ordinal and case-sensitive, like TextEquals01.
            /// </summary>
            internal static bool TextEquals05(string left, string right) { return left == right; }
            internal static bool TextEquals06(string left, string right) { return left == right; }
            /// <summary>
            /// TextChanged fires only if the text actually changes.
            /// </summary>
            internal static void SetControlText02(object target, string text) { ((Control)target).Text = text; }
            internal static void SendInputLines11(string[] lines) { Utils.SendInputEvents(lines); }
            internal static void SendInputLines12(string[] lines) { Utils.SendInputEvents(lines); }
            internal static string[] SplitTextByChars07(object text, char[] separators) { return ((string)text).Split(separators); }
            internal static string[] SplitTextByChars08(object text, char[] separators) { return ((string)text).Split(separators); }
            internal static ComboBox.ObjectCollection GetComboItems08(object combo) { return ((ComboBox)combo).Items; }
            internal static bool ComboItemsContain04(object items, object item) { return ((ComboBox.ObjectCollection)items).Contains(item); }
            internal static ComboBox.ObjectCollection GetComboItems09(object combo) { return ((ComboBox)combo).Items; }
            internal static int AddComboItem04(object items, object item) { return ((ComboBox.ObjectCollection)items).Add(item); }
            /// <summary>
            /// Reports true for an Indeterminate three-state box, as GetCheckBoxChecked01 does.
            /// </summary>
            internal static bool GetCheckBoxChecked03(object checkBox) { return ((CheckBox)checkBox).Checked; }
            internal static string ConcatText05(string left, string right) { return left + right; }
            internal static bool GetCheckBoxChecked04(object checkBox) { return ((CheckBox)checkBox).Checked; }
            internal static bool GetCheckBoxChecked05(object checkBox) { return ((CheckBox)checkBox).Checked; }
            internal static string ConcatText06(string left, string right) { return left + right; }
            internal static bool GetCheckBoxChecked06(object checkBox) { return ((CheckBox)checkBox).Checked; }
            /// <summary>
            /// The cast to IDisposable throws InvalidCastException for an object that does not
            /// implement it, and a null target throws NullReferenceException.
            /// </summary>
            internal static void DisposeObject(object target) { ((IDisposable)target).Dispose(); }
            /// <summary>
            /// Dispose(bool) is protected. This nested class can call it only because it is
            /// declared inside TranslationPanel and calls it through a TranslationPanel reference.
            /// Passing true also releases managed resources; false is the finalizer path.
            /// </summary>
            internal static void DisposeContainer(object target, bool disposing) { ((TranslationPanel)target).Dispose(disposing); }
            /// <summary>
            /// Each SuspendLayout increments a counter on the control. Layout stays suspended until
            /// the same number of ResumeLayout calls are made on that control. A suspend without
            /// its matching resume leaves the control's children unarranged.
            /// </summary>
            internal static void SuspendControlLayout01(object target) { ((Control)target).SuspendLayout(); }
            internal static void SuspendControlLayout02(object target) { ((Control)target).SuspendLayout(); }
            internal static void SuspendControlLayout03(object target) { ((Control)target).SuspendLayout(); }
            internal static void SuspendControlLayout04(object target) { ((Control)target).SuspendLayout(); }
            internal static void SuspendControlLayout05(object target) { ((Control)target).SuspendLayout(); }
            internal static void SuspendControlLayout06(object target) { ((Control)target).SuspendLayout(); }
            /// <summary>
            /// Same counting rule as SuspendControlLayout01; every numbered suspend needs its own
            /// resume on the same control.
            /// </summary>
            internal static void SuspendControlLayout07(object target) { ((Control)target).SuspendLayout(); }
            internal static void SuspendControlLayout08(object target) { ((Control)target).SuspendLayout(); }
            internal static void SuspendControlLayout09(object target) { ((Control)target).SuspendLayout(); }
            internal static void SuspendControlLayout10(object target) { ((Control)target).SuspendLayout(); }
            internal static void SuspendControlLayout11(object target) { ((Control)target).SuspendLayout(); }
            /// <summary>
            /// DropDownList makes the text part read-only, so only entries in Items can be chosen.
            /// DropDown allows typed text that need not match an item, so a selection read later
            /// may be null even when text is shown.
            /// </summary>
            internal static void SetComboDropDownStyle(object combo, ComboBoxStyle style) { ((ComboBox)combo).DropDownStyle = style; }
            /// <summary>
            /// FormattingEnabled turns on the Format event and FormatString for the text shown for
            /// each item.
            /// </summary>
            internal static void SetListFormattingEnabled(object list, bool value) { ((ListControl)list).FormattingEnabled = value; }
            /// <summary>
            /// Location is measured from the top-left of the parent's client area, not the screen.
            /// A docked control's Location is overridden by its dock.
            /// </summary>
            internal static void SetControlLocation01(object target, Point location) { ((Control)target).Location = location; }
            internal static void SetControlName01(object target, string name) { ((Control)target).Name = name; }
            internal static void SetControlSize01(object target, Size size) { ((Control)target).Size = size; }
            /// <summary>
            /// TabIndex orders keyboard focus only among siblings in the same parent's Controls
            /// collection.
            /// </summary>
            internal static void SetControlTabIndex01(object target, int index) { ((Control)target).TabIndex = index; }
            /// <summary>
            /// The += adds another handler. Subscribing the same handler twice makes it run twice
            /// per change, and nothing here removes a handler.
            /// </summary>
            internal static void AddComboSelectedIndexChanged(object combo, EventHandler handler) { ((ComboBox)combo).SelectedIndexChanged += handler; }
            /// <summary>
            /// Controls that honor AutoSize, such as Label, size themselves to their text and
            /// override a Size set before or after.
            /// </summary>
            internal static void SetControlAutoSize(object target, bool value) { ((Control)target).AutoSize = value; }
            /// <summary>
            /// The MarshalAs attribute matters only when the method is reached through interop; a
            /// managed call passes the Font reference directly. Setting Font to null makes the
            /// control inherit its parent's font again.
            /// </summary>
            internal static void SetControlFont01(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font font) { ((Control)target).Font = font; }
            internal static void SetControlLocation02(object target, Point location) { ((Control)target).Location = location; }
            internal static void SetControlName02(object target, string name) { ((Control)target).Name = name; }
            internal static void SetControlSize02(object target, Size size) { ((Control)target).Size = size; }
            internal static void SetControlTabIndex02(object target, int index) { ((Control)target).TabIndex = index; }
            internal static void SetControlText03(object target, string text) { ((Control)target).Text = text; }
            internal static Control.ControlCollection GetChildControls03(object target) { return ((Control)target).Controls; }
            internal static void AddChildControl03(object collection, Control control) { ((Control.ControlCollection)collection).Add(control); }
            internal static Control.ControlCollection GetChildControls04(object target) { return ((Control)target).Controls; }
            internal static void AddChildControl04(object collection, Control control) { ((Control.ControlCollection)collection).Add(control); }
            internal static void SetControlLocation03(object target, Point location) { ((Control)target).Location = location; }
            internal static void SetControlName03(object target, string name) { ((Control)target).Name = name; }
            /// <summary>
            /// SelectedIndex picks the visible page, with 0 being the first page added to the
            /// TabControl.
            /// </summary>
            internal static void SetTabSelectedIndex(object tabControl, int index) { ((TabControl)tabControl).SelectedIndex = index; }
            internal static void SetControlSize03(object target, Size size) { ((Control)target).Size = size; }
            internal static void SetControlTabIndex03(object target, int index) { ((Control)target).TabIndex = index; }
            /// <summary>
            /// With AutoScroll on, scroll bars appear when children extend past the client area, so
            /// controls placed beyond the visible size stay reachable.
            /// </summary>
            internal static void SetScrollAutoScroll(object target, bool value) { ((ScrollableControl)target).AutoScroll = value; }
            internal static Control.ControlCollection GetChildControls05(object target) { return ((Control)target).Controls; }
            internal static void AddChildControl05(object collection, Control control) { ((Control.ControlCollection)collection).Add(control); }
            internal static Control.ControlCollection GetChildControls06(object target) { return ((Control)target).Controls; }
            internal static void AddChildControl06(object collection, Control control) { ((Control.ControlCollection)collection).Add(control); }
            internal static Control.ControlCollection GetChildControls07(object target) { return ((Control)target).Controls; }
            internal static void AddChildControl07(object collection, Control control) { ((Control.ControlCollection)collection).Add(control); }
            internal static Control.ControlCollection GetChildControls08(object target) { return ((Control)target).Controls; }
            internal static void AddChildControl08(object collection, Control control) { ((Control.ControlCollection)collection).Add(control); }
            internal static Control.ControlCollection GetChildControls09(object target) { return ((Control)target).Controls; }
            internal static void AddChildControl09(object collection, Control control) { ((Control.ControlCollection)collection).Add(control); }
            /// <summary>
            /// A TabPage's bounds are managed by its TabControl during layout, so a location set
            /// here can be replaced once the page is shown.
            /// </summary>
            internal static void SetTabPageLocation(object tabPage, Point location) { ((TabPage)tabPage).Location = location; }
            internal static void SetControlName04(object target, string name) { ((Control)target).Name = name; }
            /// <summary>
            /// Padding is the space kept between the control's edges and its docked children, so a
            /// Fill child is inset by these amounts.
            /// </summary>
            internal static void SetControlPadding(object target, Padding padding) { ((Control)target).Padding = padding; }
            internal static void SetControlSize04(object target, Size size) { ((Control)target).Size = size; }
            internal static void SetTabPageTabIndex(object tabPage, int index) { ((TabPage)tabPage).TabIndex = index; }
            internal static void SetControlText04(object target, string text) { ((Control)target).Text = text; }
            /// <summary>
            /// When visual styles are active, UseVisualStyleBackColor true paints the page with the
            /// style's background instead of BackColor.
            /// </summary>
            internal static void SetTabVisualStyle01(object tabPage, bool value) { ((TabPage)tabPage).UseVisualStyleBackColor = value; }
            internal static Control.ControlCollection GetChildControls10(object target) { return ((Control)target).Controls; }
            internal static void AddChildControl10(object collection, Control control) { ((Control.ControlCollection)collection).Add(control); }
            internal static Control.ControlCollection GetChildControls11(object target) { return ((Control)target).Controls; }
            internal static void AddChildControl11(object collection, Control control) { ((Control.ControlCollection)collection).Add(control); }
            internal static Control.ControlCollection GetChildControls12(object target) { return ((Control)target).Controls; }
            internal static void AddChildControl12(object collection, Control control) { ((Control.ControlCollection)collection).Add(control); }
            internal static Control.ControlCollection GetChildControls13(object target) { return ((Control)target).Controls; }
            internal static void AddChildControl13(object collection, Control control) { ((Control.ControlCollection)collection).Add(control); }
            internal static Control.ControlCollection GetChildControls14(object target) { return ((Control)target).Controls; }
            internal static void AddChildControl14(object collection, Control control) { ((Control.ControlCollection)collection).Add(control); }
            internal static Control.ControlCollection GetChildControls15(object target) { return ((Control)target).Controls; }
            internal static void AddChildControl15(object collection, Control control) { ((Control.ControlCollection)collection).Add(control); }
            internal static Control.ControlCollection GetChildControls16(object target) { return ((Control)target).Controls; }
            internal static void AddChildControl16(object collection, Control control) { ((Control.ControlCollection)collection).Add(control); }
            /// <summary>
            /// Same interop-only marshalling note as SetControlFont01; a child without its own Font
            /// follows the font set on its parent.
            /// </summary>
            internal static void SetControlFont02(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font font) { ((Control)target).Font = font; }
            internal static void SetControlLocation05(object target, Point location) { ((Control)target).Location = location; }
            internal static void SetControlName05(object target, string name) { ((Control)target).Name = name; }
            internal static void SetControlSize05(object target, Size size) { ((Control)target).Size = size; }
            internal static void SetControlTabIndex04(object target, int index) { ((Control)target).TabIndex = index; }
            /// <summary>
            /// TabStop controls whether the Tab key stops on the group box itself; the controls
            /// inside keep their own TabStop settings.
            /// </summary>
            internal static void SetGroupTabStop(object groupBox, bool value) { ((GroupBox)groupBox).TabStop = value; }
            internal static void SetControlText05(object target, string text) { ((Control)target).Text = text; }
            internal static void SetControlFont03(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font font) { ((Control)target).Font = font; }
            /// <summary>
            /// The image is drawn together with any Text, placed according to the button's
            /// ImageAlign and TextImageRelation. A null image removes it.
            /// </summary>
            internal static void SetButtonImage01(object button, Image image) { ((ButtonBase)button).Image = image; }
            internal static void SetControlLocation06(object target, Point location) { ((Control)target).Location = location; }
            internal static void SetControlName06(object target, string name) { ((Control)target).Name = name; }
            internal static void SetControlSize06(object target, Size size) { ((Control)target).Size = size; }
            internal static void SetControlTabIndex05(object target, int index) { ((Control)target).TabIndex = index; }
            /// <summary>
            /// UseVisualStyleBackColor true lets the visual style paint the button background,
            /// overriding BackColor while styles are active.
            /// </summary>
            internal static void SetButtonVisualStyle01(object button, bool value) { ((ButtonBase)button).UseVisualStyleBackColor = value; }
            /// <summary>
            /// Click handlers run on both user clicks and PerformButtonClick calls. Subscribing the
            /// same handler twice makes it run twice per click.
            /// </summary>
            internal static void AddControlClick01(object target, EventHandler handler) { ((Control)target).Click += handler; }
            internal static void SetControlFont04(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font font) { ((Control)target).Font = font; }
            internal static void SetButtonImage02(object button, Image image) { ((ButtonBase)button).Image = image; }
            internal static void SetControlLocation07(object target, Point location) { ((Control)target).Location = location; }
            internal static void SetControlName07(object target, string name) { ((Control)target).Name = name; }
            internal static void SetControlSize07(object target, Size size) { ((Control)target).Size = size; }
            internal static void SetControlTabIndex06(object target, int index) { ((Control)target).TabIndex = index; }
            internal static void SetButtonVisualStyle02(object button, bool value) { ((ButtonBase)button).UseVisualStyleBackColor = value; }
            internal static void AddControlClick02(object target, EventHandler handler) { ((Control)target).Click += handler; }
            internal static void SetControlFont05(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font font) { ((Control)target).Font = font; }
            internal static void SetButtonImage03(object button, Image image) { ((ButtonBase)button).Image = image; }
            internal static void SetControlLocation08(object target, Point location) { ((Control)target).Location = location; }
            internal static void SetControlName08(object target, string name) { ((Control)target).Name = name; }
            internal static void SetControlSize08(object target, Size size) { ((Control)target).Size = size; }
            internal static void SetControlTabIndex07(object target, int index) { ((Control)target).TabIndex = index; }
            internal static void SetButtonVisualStyle03(object button, bool value) { ((ButtonBase)button).UseVisualStyleBackColor = value; }
            internal static void AddControlClick03(object target, EventHandler handler) { ((Control)target).Click += handler; }
            /// <summary>
            /// Changing a container's font also changes the size of children that inherit it and
            /// use AutoSize.
            /// </summary>
            internal static void SetControlFont06(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font font) { ((Control)target).Font = font; }
            internal static void SetButtonImage04(object button, Image image) { ((ButtonBase)button).Image = image; }
            internal static void SetControlLocation09(object target, Point location) { ((Control)target).Location = location; }
            internal static void SetControlName09(object target, string name) { ((Control)target).Name = name; }
            internal static void SetControlSize09(object target, Size size) { ((Control)target).Size = size; }
            internal static void SetControlTabIndex08(object target, int index) { ((Control)target).TabIndex = index; }
            /// <summary>
            /// SetToolTip ties the caption to that one control on this ToolTip. Calling it again
            /// replaces the earlier caption, and a null or empty caption removes the tip for that
            /// control.
            /// </summary>
            internal static void SetToolTipText01(object toolTip, Control control, string caption) { ((ToolTip)toolTip).SetToolTip(control, caption); }
            internal static void SetButtonVisualStyle04(object button, bool value) { ((ButtonBase)button).UseVisualStyleBackColor = value; }
            internal static void AddControlClick04(object target, EventHandler handler) { ((Control)target).Click += handler; }
            internal static void SetControlFont07(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font font) { ((Control)target).Font = font; }
            internal static void SetButtonImage05(object button, Image image) { ((ButtonBase)button).Image = image; }
            internal static void SetControlLocation10(object target, Point location) { ((Control)target).Location = location; }
            internal static void SetControlName10(object target, string name) { ((Control)target).Name = name; }
            internal static void SetControlSize10(object target, Size size) { ((Control)target).Size = size; }
            internal static void SetControlTabIndex09(object target, int index) { ((Control)target).TabIndex = index; }
            /// <summary>
            /// Works on the same per-control basis as SetToolTipText01, so one ToolTip can hold a
            /// different caption for each button.
            /// </summary>
            internal static void SetToolTipText02(object toolTip, Control control, string caption) { ((ToolTip)toolTip).SetToolTip(control, caption); }
        }
    }
}
