/*
 * Static helpers that each apply one WinForms setting to an object passed in as a plain object,
 * casting it to the type that owns the member: Control, ButtonBase, ComboBox, ListControl,
 * GroupBox, ScrollableControl or ToolTip. A caller configures each control one property at a time
 * (name, location, size, tab index, font, image, text) and wires Click, DropDown or
 * SelectedIndexChanged handlers. It registers tooltip text and places children in two steps: a
 * GetControls method fetches a parent's Controls collection, and an AddControl method adds the
 * child to that collection. The class has no fields, so nothing is shared between calls. Because
 * every target is typed object, a wrong object is only caught at run time as an
 * InvalidCastException, while a null target passes the cast and then fails with a
 * NullReferenceException on the member access.
 */
using System;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TranslationUi;

public partial class TranslationPanel : UserControl
{
	internal partial class DesignerHelpers
	{
		/// <summary>
		/// The cast is to ButtonBase, so Button, CheckBox and RadioButton are accepted, but a
		/// GroupBox or ComboBox throws InvalidCastException. With true and visual styles enabled,
		/// the button paints its background through the visual-style renderer rather than a plain
		/// fill.
		/// </summary>
		internal static void SetButtonVisualStyle1(object target, bool value)
		{
			((ButtonBase)target).UseVisualStyleBackColor = value;
		}

		/// <summary>
		/// Click += combines delegates, so calling this twice with the same handler makes it run
		/// twice per click. A null handler leaves the subscription list as it was.
		/// </summary>
		internal static void AddClickHandler1(object target, EventHandler value)
		{
			((Control)target).Click += value;
		}

		/// <summary>
		/// The MarshalAs attribute with the ActiveX font marshaler only matters when the parameter
		/// is marshaled across interop. A direct managed call just hands the Font to Control.Font.
		/// A font set on a container also becomes the ambient font for children that have no font
		/// of their own.
		/// </summary>
		internal static void SetFont1(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font value)
		{
			((Control)target).Font = value;
		}

		/// <summary>
		/// Only the image is set here. Where it sits against the text is set separately by the
		/// SetImageAlign methods, and buttons that never get one keep the ButtonBase default of
		/// MiddleCenter.
		/// </summary>
		internal static void SetButtonImage1(object target, Image value)
		{
			((ButtonBase)target).Image = value;
		}

		/// <summary>
		/// Location is read relative to the client area of whatever container the control ends up
		/// in. For example, Point(10, 20) puts the control's top-left corner 10 pixels right of and
		/// 20 pixels below that area's top-left corner.
		/// </summary>
		internal static void SetLocation1(object target, Point value)
		{
			((Control)target).Location = value;
		}

		/// <summary>
		/// Name is what string-keyed lookups on a ControlCollection, such as Find, match against.
		/// Two siblings with the same name make such lookups ambiguous.
		/// </summary>
		internal static void SetName1(object target, string value)
		{
			((Control)target).Name = value;
		}

		/// <summary>
		/// The Size setter keeps the result within MinimumSize and MaximumSize when they are set.
		/// For example, a MinimumSize of 100x30 turns a requested 80x20 into 100x30.
		/// </summary>
		internal static void SetSize1(object target, Size value)
		{
			((Control)target).Size = value;
		}

		/// <summary>
		/// TabIndex orders keyboard focus among siblings of one parent. For example, siblings with
		/// 0, 1 and 2 are visited in that order by Tab. A negative value makes the setter throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		internal static void SetTabIndex1(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		/// <summary>
		/// Here the target is the ToolTip component, and the control it describes comes as a
		/// separate argument. The ToolTip keeps one text per control, so a second call for the same
		/// control replaces the text rather than adding another.
		/// </summary>
		internal static void AddToolTip1(object target, Control control, string text)
		{
			((ToolTip)target).SetToolTip(control, text);
		}

		/// <summary>
		/// Behaves exactly like SetButtonVisualStyle1. Each numbered copy is a separate method, so
		/// editing one leaves the others unchanged.
		/// </summary>
		internal static void SetButtonVisualStyle2(object target, bool value)
		{
			((ButtonBase)target).UseVisualStyleBackColor = value;
		}

		/// <summary>
		/// Same stacking rule as AddClickHandler1: every call adds one more subscription to the
		/// Click event.
		/// </summary>
		internal static void AddClickHandler2(object target, EventHandler value)
		{
			((Control)target).Click += value;
		}

		internal static void SetFont2(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font value)
		{
			((Control)target).Font = value;
		}

		/// <summary>
		/// Despite the different numeric suffix, this has the same effect as SetButtonImage1.
		/// </summary>
		internal static void SetButtonImage210(object target, Image value)
		{
			((ButtonBase)target).Image = value;
		}

		internal static void SetLocation2(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetName2(object target, string value)
		{
			((Control)target).Name = value;
		}

		internal static void SetSize2(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void SetTabIndex2(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		/// <summary>
		/// Same per-control replacement rule as AddToolTip1. The ToolTip must be the first argument
		/// and the described control the second; swapping them throws InvalidCastException.
		/// </summary>
		internal static void AddToolTip2(object target, Control control, string text)
		{
			((ToolTip)target).SetToolTip(control, text);
		}

		internal static void SetButtonVisualStyle3(object target, bool value)
		{
			((ButtonBase)target).UseVisualStyleBackColor = value;
		}

		internal static void AddClickHandler3(object target, EventHandler value)
		{
			((Control)target).Click += value;
		}

		/// <summary>
		/// First half of the two-step add. Returns the Controls collection that the parent itself
		/// owns, so anything added through it shows up under the parent at once.
		/// </summary>
		internal static Control.ControlCollection GetControls110(object target)
		{
			// A target that is not a Control fails here with InvalidCastException before any
			// collection is returned.
			return ((Control)target).Controls;
		}

		/// <summary>
		/// Expects a collection from a GetControls method, not the parent control: passing the
		/// parent throws InvalidCastException. Add sets the collection's owner as the child's
		/// Parent and appends the child, so with A added before B, A sits at index 0 and is drawn
		/// on top where the two overlap.
		/// </summary>
		internal static void AddControl1(object target, Control value)
		{
			((Control.ControlCollection)target).Add(value);
		}

		internal static Control.ControlCollection GetControls210(object target)
		{
			return ((Control)target).Controls;
		}

		/// <summary>
		/// Identical to AddControl1. Any GetControls result works with any AddControl method, so
		/// the suffixes on a get and an add need not match.
		/// </summary>
		internal static void AddControl24(object target, Control value)
		{
			((Control.ControlCollection)target).Add(value);
		}

		internal static Control.ControlCollection GetControls310(object target)
		{
			return ((Control)target).Controls;
		}

		internal static void AddControl32(object target, Control value)
		{
			((Control.ControlCollection)target).Add(value);
		}

		/// <summary>
		/// Same as GetControls110. Calling it twice for one parent returns that parent's same
		/// collection both times.
		/// </summary>
		internal static Control.ControlCollection GetControls42(object target)
		{
			return ((Control)target).Controls;
		}

		internal static void AddControl42(object target, Control value)
		{
			((Control.ControlCollection)target).Add(value);
		}

		internal static Control.ControlCollection GetControls52(object target)
		{
			return ((Control)target).Controls;
		}

		internal static void AddControl52(object target, Control value)
		{
			((Control.ControlCollection)target).Add(value);
		}

		/// <summary>
		/// The shared marshaling and ambient-font notes from SetFont1 apply here as well.
		/// </summary>
		internal static void SetFont3(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font value)
		{
			((Control)target).Font = value;
		}

		internal static void SetLocation3(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetName3(object target, string value)
		{
			((Control)target).Name = value;
		}

		internal static void SetSize3(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void SetTabIndex3(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		/// <summary>
		/// The cast is to GroupBox, so this rejects buttons and combo boxes even though TabStop
		/// exists on every Control. With false, Tab skips the group box itself but can still reach
		/// the controls inside it.
		/// </summary>
		internal static void SetTabStop1(object target, bool value)
		{
			((GroupBox)target).TabStop = value;
		}

		/// <summary>
		/// Sets Control.Text, which a GroupBox draws as the caption in its border and a Label shows
		/// as its string.
		/// </summary>
		internal static void SetText1(object target, string value)
		{
			((Control)target).Text = value;
		}

		/// <summary>
		/// Same as SetFont1; the font is applied to whatever Control is passed.
		/// </summary>
		internal static void SetFont4(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font value)
		{
			((Control)target).Font = value;
		}

		internal static void SetButtonImage310(object target, Image value)
		{
			((ButtonBase)target).Image = value;
		}

		internal static void SetLocation4(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetName4(object target, string value)
		{
			((Control)target).Name = value;
		}

		/// <summary>
		/// Like SetSize1, the requested size is clamped to MinimumSize and MaximumSize when those
		/// are set.
		/// </summary>
		internal static void SetSize4(object target, Size value)
		{
			((Control)target).Size = value;
		}

		/// <summary>
		/// Same range rule as SetTabIndex1: zero or above is accepted, and negative values throw.
		/// </summary>
		internal static void SetTabIndex4(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		internal static void AddToolTip3(object target, Control control, string text)
		{
			((ToolTip)target).SetToolTip(control, text);
		}

		internal static void SetButtonVisualStyle4(object target, bool value)
		{
			((ButtonBase)target).UseVisualStyleBackColor = value;
		}

		internal static void AddClickHandler4(object target, EventHandler value)
		{
			((Control)target).Click += value;
		}

		internal static void SetFont5(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font value)
		{
			((Control)target).Font = value;
		}

		/// <summary>
		/// Same image assignment as SetButtonImage1. It is followed in the file by SetImageAlign1,
		/// which chooses where such an image is drawn.
		/// </summary>
		internal static void SetButtonImage47(object target, Image value)
		{
			((ButtonBase)target).Image = value;
		}

		/// <summary>
		/// ContentAlignment offers nine positions, TopLeft through BottomRight. A value outside the
		/// enum makes the setter throw InvalidEnumArgumentException.
		/// </summary>
		internal static void SetImageAlign1(object target, ContentAlignment value)
		{
			((ButtonBase)target).ImageAlign = value;
		}

		internal static void SetLocation5(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetName5(object target, string value)
		{
			((Control)target).Name = value;
		}

		internal static void SetSize5(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void SetTabIndex5(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		internal static void AddToolTip4(object target, Control control, string text)
		{
			((ToolTip)target).SetToolTip(control, text);
		}

		internal static void SetButtonVisualStyle5(object target, bool value)
		{
			((ButtonBase)target).UseVisualStyleBackColor = value;
		}

		internal static void AddClickHandler5(object target, EventHandler value)
		{
			((Control)target).Click += value;
		}

		internal static void SetFont6(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font value)
		{
			((Control)target).Font = value;
		}

		internal static void SetButtonImage52(object target, Image value)
		{
			((ButtonBase)target).Image = value;
		}

		/// <summary>
		/// Same nine-position rule as SetImageAlign1, applied to whatever ButtonBase is passed.
		/// </summary>
		internal static void SetImageAlign2(object target, ContentAlignment value)
		{
			((ButtonBase)target).ImageAlign = value;
		}

		internal static void SetLocation6(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetName6(object target, string value)
		{
			((Control)target).Name = value;
		}

		internal static void SetSize6(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void SetTabIndex6(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		internal static void AddToolTip5(object target, Control control, string text)
		{
			((ToolTip)target).SetToolTip(control, text);
		}

		internal static void SetButtonVisualStyle6(object target, bool value)
		{
			((ButtonBase)target).UseVisualStyleBackColor = value;
		}

		internal static void AddClickHandler6(object target, EventHandler value)
		{
			((Control)target).Click += value;
		}

		/// <summary>
		/// The cast is to ComboBox. DropDownList limits the user to picking listed items, while
		/// DropDown and Simple also allow typing. An undefined enum value throws
		/// InvalidEnumArgumentException.
		/// </summary>
		internal static void SetDropDownStyle1(object target, ComboBoxStyle value)
		{
			((ComboBox)target).DropDownStyle = value;
		}

		internal static void SetFont7(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font value)
		{
			((Control)target).Font = value;
		}

		/// <summary>
		/// The cast is to ListControl, the shared base of ComboBox and ListBox. With true, each
		/// item's display text goes through the Format event and FormatString rather than plain
		/// ToString.
		/// </summary>
		internal static void SetFormattingEnabled1(object target, bool value)
		{
			((ListControl)target).FormattingEnabled = value;
		}

		internal static void SetLocation7(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetName7(object target, string value)
		{
			((Control)target).Name = value;
		}

		internal static void SetSize7(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void SetTabIndex7(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		/// <summary>
		/// DropDown fires as the list is about to open, so a handler can fill or refresh the items
		/// just before the user sees them. Repeated calls stack handlers just as they do for Click.
		/// </summary>
		internal static void AddDropDownHandler1(object target, EventHandler value)
		{
			((ComboBox)target).DropDown += value;
		}

		internal static void SetFont8(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font value)
		{
			((Control)target).Font = value;
		}

		internal static void SetButtonImage62(object target, Image value)
		{
			((ButtonBase)target).Image = value;
		}

		internal static void SetLocation8(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetName8(object target, string value)
		{
			((Control)target).Name = value;
		}

		internal static void SetSize8(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void SetTabIndex8(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		/// <summary>
		/// Same as AddToolTip1. An earlier text for the same control is overwritten.
		/// </summary>
		internal static void AddToolTip6(object target, Control control, string text)
		{
			((ToolTip)target).SetToolTip(control, text);
		}

		internal static void SetButtonVisualStyle7(object target, bool value)
		{
			((ButtonBase)target).UseVisualStyleBackColor = value;
		}

		internal static void AddClickHandler7(object target, EventHandler value)
		{
			((Control)target).Click += value;
		}

		/// <summary>
		/// Same as GetControls110. Its result is meant to be passed on as the target of an
		/// AddControl method.
		/// </summary>
		internal static Control.ControlCollection GetControls62(object target)
		{
			return ((Control)target).Controls;
		}

		/// <summary>
		/// Adding a control that already belongs to another parent moves it, because setting the
		/// new Parent removes it from the old parent's collection.
		/// </summary>
		internal static void AddControl62(object target, Control value)
		{
			((Control.ControlCollection)target).Add(value);
		}

		internal static Control.ControlCollection GetControls72(object target)
		{
			return ((Control)target).Controls;
		}

		internal static void AddControl72(object target, Control value)
		{
			((Control.ControlCollection)target).Add(value);
		}

		internal static Control.ControlCollection GetControls82(object target)
		{
			return ((Control)target).Controls;
		}

		internal static void AddControl82(object target, Control value)
		{
			((Control.ControlCollection)target).Add(value);
		}

		internal static Control.ControlCollection GetControls92(object target)
		{
			return ((Control)target).Controls;
		}

		internal static void AddControl92(object target, Control value)
		{
			((Control.ControlCollection)target).Add(value);
		}

		internal static Control.ControlCollection GetControls102(object target)
		{
			return ((Control)target).Controls;
		}

		internal static void AddControl102(object target, Control value)
		{
			((Control.ControlCollection)target).Add(value);
		}

		internal static Control.ControlCollection GetControls112(object target)
		{
			return ((Control)target).Controls;
		}

		internal static void AddControl112(object target, Control value)
		{
			((Control.ControlCollection)target).Add(value);
		}

		internal static void SetFont9(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font value)
		{
			((Control)target).Font = value;
		}

		internal static void SetLocation9(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetName9(object target, string value)
		{
			((Control)target).Name = value;
		}

		internal static void SetSize9(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void SetTabIndex9(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		/// <summary>
		/// Same GroupBox-only cast as SetTabStop1. Any other control type throws
		/// InvalidCastException.
		/// </summary>
		internal static void SetTabStop2(object target, bool value)
		{
			((GroupBox)target).TabStop = value;
		}

		/// <summary>
		/// Same as SetText1. A null value is stored by Control.Text as an empty string.
		/// </summary>
		internal static void SetText2(object target, string value)
		{
			((Control)target).Text = value;
		}

		internal static void SetFont10(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font value)
		{
			((Control)target).Font = value;
		}

		internal static void SetButtonImage72(object target, Image value)
		{
			((ButtonBase)target).Image = value;
		}

		internal static void SetLocation10(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetName10(object target, string value)
		{
			((Control)target).Name = value;
		}

		internal static void SetSize10(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void SetTabIndex10(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		internal static void AddToolTip7(object target, Control control, string text)
		{
			((ToolTip)target).SetToolTip(control, text);
		}

		internal static void SetButtonVisualStyle8(object target, bool value)
		{
			((ButtonBase)target).UseVisualStyleBackColor = value;
		}

		internal static void AddClickHandler8(object target, EventHandler value)
		{
			((Control)target).Click += value;
		}

		/// <summary>
		/// With true, the control sizes itself to its content, so a Size assigned later, for
		/// example through SetSize11, can be recomputed and need not stick.
		/// </summary>
		internal static void SetAutoSize1(object target, bool value)
		{
			((Control)target).AutoSize = value;
		}

		internal static void SetFont11(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font value)
		{
			((Control)target).Font = value;
		}

		internal static void SetLocation11(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetName11(object target, string value)
		{
			((Control)target).Name = value;
		}

		internal static void SetSize11(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void SetTabIndex11(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		/// <summary>
		/// Sets the display text. On a control with AutoSize on, a longer text also makes the
		/// control grow.
		/// </summary>
		internal static void SetText3(object target, string value)
		{
			((Control)target).Text = value;
		}

		/// <summary>
		/// Same as SetDropDownStyle1. The style can be changed at any time, and the combo box
		/// redraws to match.
		/// </summary>
		internal static void SetDropDownStyle2(object target, ComboBoxStyle value)
		{
			((ComboBox)target).DropDownStyle = value;
		}

		/// <summary>
		/// Same as SetFormattingEnabled1. Any ListControl is accepted, not just ComboBox.
		/// </summary>
		internal static void SetFormattingEnabled2(object target, bool value)
		{
			((ListControl)target).FormattingEnabled = value;
		}

		internal static void SetLocation12(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetName12(object target, string value)
		{
			((Control)target).Name = value;
		}

		internal static void SetSize12(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void SetTabIndex12(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		/// <summary>
		/// SelectedIndexChanged fires whenever the selected index changes, including changes made
		/// by code. The handler therefore also runs when SelectedIndex is set programmatically or
		/// the list is refilled.
		/// </summary>
		internal static void AddSelectedIndexChangedHandler1(object target, EventHandler value)
		{
			((ComboBox)target).SelectedIndexChanged += value;
		}

		internal static void SetFont12(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font value)
		{
			((Control)target).Font = value;
		}

		internal static void SetButtonImage82(object target, Image value)
		{
			((ButtonBase)target).Image = value;
		}

		internal static void SetLocation13(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetName13(object target, string value)
		{
			((Control)target).Name = value;
		}

		internal static void SetSize13(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void SetTabIndex13(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		internal static void AddToolTip8(object target, Control control, string text)
		{
			((ToolTip)target).SetToolTip(control, text);
		}

		internal static void SetButtonVisualStyle9(object target, bool value)
		{
			((ButtonBase)target).UseVisualStyleBackColor = value;
		}

		internal static void AddClickHandler9(object target, EventHandler value)
		{
			((Control)target).Click += value;
		}

		internal static void SetFont13(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font value)
		{
			((Control)target).Font = value;
		}

		internal static void SetButtonImage92(object target, Image value)
		{
			((ButtonBase)target).Image = value;
		}

		internal static void SetLocation14(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetName14(object target, string value)
		{
			((Control)target).Name = value;
		}

		internal static void SetSize14(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void SetTabIndex14(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		/// <summary>
		/// Same as AddToolTip1; the text appears when the pointer rests over the given control.
		/// </summary>
		internal static void AddToolTip9(object target, Control control, string text)
		{
			((ToolTip)target).SetToolTip(control, text);
		}

		internal static void SetButtonVisualStyle10(object target, bool value)
		{
			((ButtonBase)target).UseVisualStyleBackColor = value;
		}

		internal static void AddClickHandler10(object target, EventHandler value)
		{
			((Control)target).Click += value;
		}

		internal static void SetFont14(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font value)
		{
			((Control)target).Font = value;
		}

		internal static void SetButtonImage102(object target, Image value)
		{
			((ButtonBase)target).Image = value;
		}

		internal static void SetLocation15(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetName15(object target, string value)
		{
			((Control)target).Name = value;
		}

		internal static void SetSize15(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void SetTabIndex15(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		internal static void AddToolTip10(object target, Control control, string text)
		{
			((ToolTip)target).SetToolTip(control, text);
		}

		internal static void SetButtonVisualStyle11(object target, bool value)
		{
			((ButtonBase)target).UseVisualStyleBackColor = value;
		}

		internal static void AddClickHandler11(object target, EventHandler value)
		{
			((Control)target).Click += value;
		}

		/// <summary>
		/// Same as GetControls110. It works with any Control, including GroupBox and
		/// ScrollableControl containers.
		/// </summary>
		internal static Control.ControlCollection GetControls122(object target)
		{
			return ((Control)target).Controls;
		}

		internal static void AddControl122(object target, Control value)
		{
			((Control.ControlCollection)target).Add(value);
		}

		internal static Control.ControlCollection GetControls132(object target)
		{
			return ((Control)target).Controls;
		}

		internal static void AddControl132(object target, Control value)
		{
			((Control.ControlCollection)target).Add(value);
		}

		internal static Control.ControlCollection GetControls142(object target)
		{
			return ((Control)target).Controls;
		}

		/// <summary>
		/// Same as AddControl1. The position set with a SetLocation method takes effect relative to
		/// this collection's owner.
		/// </summary>
		internal static void AddControl142(object target, Control value)
		{
			((Control.ControlCollection)target).Add(value);
		}

		internal static Control.ControlCollection GetControls152(object target)
		{
			return ((Control)target).Controls;
		}

		internal static void AddControl152(object target, Control value)
		{
			((Control.ControlCollection)target).Add(value);
		}

		internal static void SetFont15(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font value)
		{
			((Control)target).Font = value;
		}

		internal static void SetLocation16(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetName16(object target, string value)
		{
			((Control)target).Name = value;
		}

		internal static void SetSize16(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void SetTabIndex16(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		/// <summary>
		/// Same as SetTabStop1, limited to GroupBox targets.
		/// </summary>
		internal static void SetTabStop3(object target, bool value)
		{
			((GroupBox)target).TabStop = value;
		}

		/// <summary>
		/// Same as SetText1, setting the caption or displayed string of the Control passed.
		/// </summary>
		internal static void SetText4(object target, string value)
		{
			((Control)target).Text = value;
		}

		internal static void SetFont16(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font value)
		{
			((Control)target).Font = value;
		}

		internal static void SetButtonImage112(object target, Image value)
		{
			((ButtonBase)target).Image = value;
		}

		internal static void SetLocation17(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetName17(object target, string value)
		{
			((Control)target).Name = value;
		}

		internal static void SetSize17(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void SetTabIndex17(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		internal static void AddToolTip11(object target, Control control, string text)
		{
			((ToolTip)target).SetToolTip(control, text);
		}

		internal static void SetButtonVisualStyle12(object target, bool value)
		{
			((ButtonBase)target).UseVisualStyleBackColor = value;
		}

		internal static void AddClickHandler12(object target, EventHandler value)
		{
			((Control)target).Click += value;
		}

		internal static void SetFont17(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font value)
		{
			((Control)target).Font = value;
		}

		internal static void SetButtonImage122(object target, Image value)
		{
			((ButtonBase)target).Image = value;
		}

		internal static void SetLocation18(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetName18(object target, string value)
		{
			((Control)target).Name = value;
		}

		internal static void SetSize18(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void SetTabIndex18(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		internal static void AddToolTip12(object target, Control control, string text)
		{
			((ToolTip)target).SetToolTip(control, text);
		}

		internal static void SetButtonVisualStyle13(object target, bool value)
		{
			((ButtonBase)target).UseVisualStyleBackColor = value;
		}

		internal static void AddClickHandler13(object target, EventHandler value)
		{
			((Control)target).Click += value;
		}

		internal static void SetFont18(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font value)
		{
			((Control)target).Font = value;
		}

		internal static void SetButtonImage132(object target, Image value)
		{
			((ButtonBase)target).Image = value;
		}

		internal static void SetLocation19(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetName19(object target, string value)
		{
			((Control)target).Name = value;
		}

		internal static void SetSize19(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void SetTabIndex19(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		internal static void AddToolTip13(object target, Control control, string text)
		{
			((ToolTip)target).SetToolTip(control, text);
		}

		internal static void SetButtonVisualStyle14(object target, bool value)
		{
			((ButtonBase)target).UseVisualStyleBackColor = value;
		}

		internal static void AddClickHandler14(object target, EventHandler value)
		{
			((Control)target).Click += value;
		}

		internal static void SetFont19(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font value)
		{
			((Control)target).Font = value;
		}

		internal static void SetButtonImage142(object target, Image value)
		{
			((ButtonBase)target).Image = value;
		}

		internal static void SetLocation20(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetName20(object target, string value)
		{
			((Control)target).Name = value;
		}

		internal static void SetSize20(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void SetTabIndex20(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		/// <summary>
		/// Same as AddToolTip1. The ToolTip component itself has no parent control and is not added
		/// through AddControl.
		/// </summary>
		internal static void AddToolTip14(object target, Control control, string text)
		{
			((ToolTip)target).SetToolTip(control, text);
		}

		internal static void SetButtonVisualStyle15(object target, bool value)
		{
			((ButtonBase)target).UseVisualStyleBackColor = value;
		}

		internal static void AddClickHandler15(object target, EventHandler value)
		{
			((Control)target).Click += value;
		}

		/// <summary>
		/// Same as GetControls110. Nested layouts call it once per container level, a parent's
		/// collection first and then a child container's.
		/// </summary>
		internal static Control.ControlCollection GetControls162(object target)
		{
			return ((Control)target).Controls;
		}

		internal static void AddControl162(object target, Control value)
		{
			((Control.ControlCollection)target).Add(value);
		}

		internal static Control.ControlCollection GetControls172(object target)
		{
			return ((Control)target).Controls;
		}

		internal static void AddControl172(object target, Control value)
		{
			((Control.ControlCollection)target).Add(value);
		}

		/// <summary>
		/// Same as SetLocation1. The coordinates are measured from the parent's client-area origin,
		/// not from the screen or the form.
		/// </summary>
		internal static void SetLocation21(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetName21(object target, string value)
		{
			((Control)target).Name = value;
		}

		/// <summary>
		/// Padding is the inner space between the control's edge and its content or docked
		/// children. For example, new Padding(5) leaves 5 pixels on each of the four sides.
		/// </summary>
		internal static void SetPadding1(object target, Padding value)
		{
			((Control)target).Padding = value;
		}

		internal static void SetSize21(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void SetTabIndex21(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		/// <summary>
		/// Takes no target and only returns Color.Transparent, a value suited to SetBackColor1.
		/// </summary>
		internal static Color GetTransparentColor1()
		{
			return Color.Transparent;
		}

		/// <summary>
		/// Any color with alpha below 255, such as Color.Transparent, throws ArgumentException on a
		/// control whose style does not enable SupportsTransparentBackColor. Where it is accepted,
		/// the parent's background shows through.
		/// </summary>
		internal static void SetBackColor1(object target, Color value)
		{
			((Control)target).BackColor = value;
		}

		internal static void SetFont20(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font value)
		{
			((Control)target).Font = value;
		}

		internal static void SetButtonImage152(object target, Image value)
		{
			((ButtonBase)target).Image = value;
		}

		internal static void SetLocation22(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetName22(object target, string value)
		{
			((Control)target).Name = value;
		}

		internal static void SetSize22(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void SetTabIndex22(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		internal static void AddToolTip15(object target, Control control, string text)
		{
			((ToolTip)target).SetToolTip(control, text);
		}

		internal static void SetButtonVisualStyle16(object target, bool value)
		{
			((ButtonBase)target).UseVisualStyleBackColor = value;
		}

		internal static void AddClickHandler16(object target, EventHandler value)
		{
			((Control)target).Click += value;
		}

		/// <summary>
		/// Same as GetTransparentColor1; each call returns the same Color.Transparent value.
		/// </summary>
		internal static Color GetTransparentColor2()
		{
			return Color.Transparent;
		}

		/// <summary>
		/// Same transparency rule as SetBackColor1. An unsupported control type raises
		/// ArgumentException from the setter, not from the cast.
		/// </summary>
		internal static void SetBackColor2(object target, Color value)
		{
			((Control)target).BackColor = value;
		}

		internal static void SetFont21(object target, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font value)
		{
			((Control)target).Font = value;
		}

		internal static void SetButtonImage162(object target, Image value)
		{
			((ButtonBase)target).Image = value;
		}

		internal static void SetLocation23(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetName23(object target, string value)
		{
			((Control)target).Name = value;
		}

		internal static void SetSize23(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void SetTabIndex23(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		internal static void AddToolTip16(object target, Control control, string text)
		{
			((ToolTip)target).SetToolTip(control, text);
		}

		internal static void SetButtonVisualStyle17(object target, bool value)
		{
			((ButtonBase)target).UseVisualStyleBackColor = value;
		}

		internal static void AddClickHandler17(object target, EventHandler value)
		{
			((Control)target).Click += value;
		}

		/// <summary>
		/// The cast is to ScrollableControl, so Panel, UserControl and Form are accepted but a
		/// Button is not. With true, scroll bars appear when children extend past the visible
		/// client area, judged from their Location and Size.
		/// </summary>
		internal static void SetAutoScroll1(object target, bool value)
		{
			((ScrollableControl)target).AutoScroll = value;
		}

		/// <summary>
		/// Same as GetControls110. Used on a scrollable container, the children added through it
		/// count toward the scroll range.
		/// </summary>
		internal static Control.ControlCollection GetControls182(object target)
		{
			return ((Control)target).Controls;
		}

		/// <summary>
		/// Same as AddControl1. A child added to an auto-scrolling container that reaches past its
		/// client area enlarges the scrollable region.
		/// </summary>
		internal static void AddControl182(object target, Control value)
		{
			((Control.ControlCollection)target).Add(value);
		}
	}
}
