using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;

namespace TranslationUi
{
    public partial class TranslationPanel : UserControl
    {
        internal partial class DesignerCalls
        {
            /// <summary>
            /// The argument must be a Control or the cast throws InvalidCastException. The
            /// collection returned is live, so later adds change the control's children at once.
            /// </summary>
            internal static ControlCollection GetControls01(object d)
            {
                return ((Control)d).Controls;
            }

            /// <summary>
            /// The argument must be a ControlCollection obtained from a parent. Adding null is
            /// ignored, and adding a control that already has another parent moves it here. The
            /// order of adds sets the order of the children.
            /// </summary>
            internal static void AddControl01(object d, Control e)
            {
                ((ControlCollection)d).Add(e);
            }

            internal static ControlCollection GetControls02(object d)
            {
                return ((Control)d).Controls;
            }

            internal static void AddControl02(object d, Control e)
            {
                ((ControlCollection)d).Add(e);
            }

            internal static ControlCollection GetControls03(object d)
            {
                return ((Control)d).Controls;
            }

            internal static void AddControl03(object d, Control e)
            {
                ((ControlCollection)d).Add(e);
            }

            internal static ControlCollection GetControls04(object d)
            {
                return ((Control)d).Controls;
            }

            internal static void AddControl04(object d, Control e)
            {
                ((ControlCollection)d).Add(e);
            }

            internal static ControlCollection GetControls05(object d)
            {
                return ((Control)d).Controls;
            }

            internal static void AddControl05(object d, Control e)
            {
                ((ControlCollection)d).Add(e);
            }

            internal static ControlCollection GetControls06(object d)
            {
                return ((Control)d).Controls;
            }

            internal static void AddControl06(object d, Control e)
            {
                ((ControlCollection)d).Add(e);
            }

            internal static ControlCollection GetControls07(object d)
            {
                return ((Control)d).Controls;
            }

            internal static void AddControl07(object d, Control e)
            {
                ((ControlCollection)d).Add(e);
            }

            /// <summary>
            /// Unlike the other location setters, this one needs a TabPage. Passing any other
            /// control throws InvalidCastException.
            /// </summary>
            internal static void SetLocation01(object d, Point e)
            {
                ((TabPage)d).Location = e;
            }

            internal static void SetName01(object d, string e)
            {
                ((Control)d).Name = e;
            }

            /// <summary>
            /// Padding insets the client area used for docking and for laying out child controls.
            /// It does not move the control itself.
            /// </summary>
            internal static void SetPadding(object d, Padding e)
            {
                ((Control)d).Padding = e;
            }

            internal static void SetSize01(object d, Size e)
            {
                ((Control)d).Size = e;
            }

            /// <summary>
            /// Needs a TabPage, like SetLocation01. TabIndex sets the order that keyboard focus
            /// follows among controls with the same parent.
            /// </summary>
            internal static void SetTabIndex01(object d, int e)
            {
                ((TabPage)d).TabIndex = e;
            }

            internal static void SetText01(object d, string e)
            {
                ((Control)d).Text = e;
            }

            /// <summary>
            /// Needs a TabPage. When true, the page takes its background from the visual style of
            /// the tab control rather than from BackColor.
            /// </summary>
            internal static void SetUseVisualStyleBackColor01(object d, bool e)
            {
                ((TabPage)d).UseVisualStyleBackColor = e;
            }

            internal static void SetLocation02(object d, Point e)
            {
                ((Control)d).Location = e;
            }

            internal static void SetName02(object d, string e)
            {
                ((Control)d).Name = e;
            }

            internal static void SetSize02(object d, Size e)
            {
                ((Control)d).Size = e;
            }

            internal static void SetTabIndex02(object d, int e)
            {
                ((Control)d).TabIndex = e;
            }

            internal static void SetText02(object d, string e)
            {
                ((Control)d).Text = e;
            }

            /// <summary>
            /// Needs a ButtonBase, such as a Button, CheckBox or RadioButton. Any other control
            /// throws InvalidCastException.
            /// </summary>
            internal static void SetUseVisualStyleBackColor02(object d, bool e)
            {
                ((ButtonBase)d).UseVisualStyleBackColor = e;
            }

            /// <summary>
            /// Each call adds one more handler. Subscribing the same handler twice makes it run
            /// twice for every change.
            /// </summary>
            internal static void SubscribeCheckedChanged1(object d, EventHandler e)
            {
                ((CheckBox)d).CheckedChanged += e;
            }

            internal static void SetLocation03(object d, Point e)
            {
                ((Control)d).Location = e;
            }

            internal static void SetName03(object d, string e)
            {
                ((Control)d).Name = e;
            }

            internal static void SetSize03(object d, Size e)
            {
                ((Control)d).Size = e;
            }

            internal static void SetTabIndex03(object d, int e)
            {
                ((Control)d).TabIndex = e;
            }

            internal static void SetText03(object d, string e)
            {
                ((Control)d).Text = e;
            }

            internal static void SetUseVisualStyleBackColor03(object d, bool e)
            {
                ((ButtonBase)d).UseVisualStyleBackColor = e;
            }

            internal static void SubscribeCheckedChanged2(object d, EventHandler e)
            {
                ((CheckBox)d).CheckedChanged += e;
            }

            /// <summary>
            /// Color.Transparent is accepted as BackColor only by controls that support a
            /// transparent background, and ButtonBase controls do. Using it on another control can
            /// make the setter throw ArgumentException.
            /// </summary>
            internal static Color GetTransparentColor12()
            {
                return Color.Transparent;
            }

            internal static void SetBackColor12(object d, Color e)
            {
                ((Control)d).BackColor = e;
            }

            /// <summary>
            /// The MarshalAs attribute takes effect only when the call is marshaled through COM
            /// interop. Ordinary managed calls pass the Font as it is.
            /// </summary>
            internal static void SetFont110(object d, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font e)
            {
                ((Control)d).Font = e;
            }

            /// <summary>
            /// ImageAlign places the image within the button's bounds and has no visible effect
            /// until an image is set.
            /// </summary>
            internal static void SetImageAlign(object d, ContentAlignment e)
            {
                ((ButtonBase)d).ImageAlign = e;
            }

            internal static void SetLocation04(object d, Point e)
            {
                ((Control)d).Location = e;
            }

            internal static void SetName04(object d, string e)
            {
                ((Control)d).Name = e;
            }

            internal static void SetSize04(object d, Size e)
            {
                ((Control)d).Size = e;
            }

            internal static void SetTabIndex04(object d, int e)
            {
                ((Control)d).TabIndex = e;
            }

            internal static void SetText04(object d, string e)
            {
                ((Control)d).Text = e;
            }

            internal static void SetUseVisualStyleBackColor04(object d, bool e)
            {
                ((ButtonBase)d).UseVisualStyleBackColor = e;
            }

            /// <summary>
            /// Click is raised for mouse clicks and for keyboard activation of a button. Each call
            /// adds one handler, so repeated calls run the handler once per call.
            /// </summary>
            internal static void SubscribeClick1(object d, EventHandler e)
            {
                ((Control)d).Click += e;
            }

            internal static ControlCollection GetControls08(object d)
            {
                return ((Control)d).Controls;
            }

            internal static void AddControl08(object d, Control e)
            {
                ((ControlCollection)d).Add(e);
            }

            internal static ControlCollection GetControls09(object d)
            {
                return ((Control)d).Controls;
            }

            internal static void AddControl09(object d, Control e)
            {
                ((ControlCollection)d).Add(e);
            }

            internal static void SetLocation05(object d, Point e)
            {
                ((Control)d).Location = e;
            }

            internal static void SetName05(object d, string e)
            {
                ((Control)d).Name = e;
            }

            internal static void SetSize05(object d, Size e)
            {
                ((Control)d).Size = e;
            }

            internal static void SetTabIndex05(object d, int e)
            {
                ((Control)d).TabIndex = e;
            }

            internal static Color GetTransparentColor22()
            {
                return Color.Transparent;
            }

            internal static void SetBackColor22(object d, Color e)
            {
                ((Control)d).BackColor = e;
            }

            internal static void SetFont22(object d, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font e)
            {
                ((Control)d).Font = e;
            }

            /// <summary>
            /// The button holds a reference to the Image and does not own it. Disposing the image
            /// while the button still shows it breaks drawing.
            /// </summary>
            internal static void SetImage1(object d, Image e)
            {
                ((ButtonBase)d).Image = e;
            }

            internal static void SetLocation06(object d, Point e)
            {
                ((Control)d).Location = e;
            }

            internal static void SetName06(object d, string e)
            {
                ((Control)d).Name = e;
            }

            internal static void SetSize06(object d, Size e)
            {
                ((Control)d).Size = e;
            }

            internal static void SetTabIndex06(object d, int e)
            {
                ((Control)d).TabIndex = e;
            }

            /// <summary>
            /// The argument must be a ToolTip. Setting a caption for a control that already has one
            /// replaces the old caption. The control is registered with this tool tip instance
            /// only.
            /// </summary>
            internal static void SetToolTip1(object d, Control e, string f)
            {
                ((ToolTip)d).SetToolTip(e, f);
            }

            internal static void SetUseVisualStyleBackColor05(object d, bool e)
            {
                ((ButtonBase)d).UseVisualStyleBackColor = e;
            }

            internal static void SubscribeClick2(object d, EventHandler e)
            {
                ((Control)d).Click += e;
            }

            internal static Color GetTransparentColor3()
            {
                return Color.Transparent;
            }

            internal static void SetBackColor3(object d, Color e)
            {
                ((Control)d).BackColor = e;
            }

            internal static void SetFont32(object d, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font e)
            {
                ((Control)d).Font = e;
            }

            internal static void SetImage2(object d, Image e)
            {
                ((ButtonBase)d).Image = e;
            }

            internal static void SetLocation07(object d, Point e)
            {
                ((Control)d).Location = e;
            }

            internal static void SetName07(object d, string e)
            {
                ((Control)d).Name = e;
            }

            internal static void SetSize07(object d, Size e)
            {
                ((Control)d).Size = e;
            }

            internal static void SetTabIndex07(object d, int e)
            {
                ((Control)d).TabIndex = e;
            }

            internal static void SetToolTip2(object d, Control e, string f)
            {
                ((ToolTip)d).SetToolTip(e, f);
            }

            internal static void SetUseVisualStyleBackColor06(object d, bool e)
            {
                ((ButtonBase)d).UseVisualStyleBackColor = e;
            }

            internal static void SubscribeClick3(object d, EventHandler e)
            {
                ((Control)d).Click += e;
            }

            internal static ControlCollection GetControls103(object d)
            {
                return ((Control)d).Controls;
            }

            internal static void AddControl103(object d, Control e)
            {
                ((ControlCollection)d).Add(e);
            }

            internal static ControlCollection GetControls113(object d)
            {
                return ((Control)d).Controls;
            }

            internal static void AddControl113(object d, Control e)
            {
                ((ControlCollection)d).Add(e);
            }

            internal static ControlCollection GetControls123(object d)
            {
                return ((Control)d).Controls;
            }

            internal static void AddControl123(object d, Control e)
            {
                ((ControlCollection)d).Add(e);
            }

            internal static ControlCollection GetControls133(object d)
            {
                return ((Control)d).Controls;
            }

            internal static void AddControl133(object d, Control e)
            {
                ((ControlCollection)d).Add(e);
            }

            internal static void SetFont42(object d, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font e)
            {
                ((Control)d).Font = e;
            }

            internal static void SetLocation08(object d, Point e)
            {
                ((Control)d).Location = e;
            }

            internal static void SetName08(object d, string e)
            {
                ((Control)d).Name = e;
            }

            internal static void SetSize08(object d, Size e)
            {
                ((Control)d).Size = e;
            }

            internal static void SetTabIndex08(object d, int e)
            {
                ((Control)d).TabIndex = e;
            }

            /// <summary>
            /// Needs a GroupBox, whose TabStop is normally false. Focus then moves straight into
            /// its children.
            /// </summary>
            internal static void SetTabStop12(object d, bool e)
            {
                ((GroupBox)d).TabStop = e;
            }

            internal static void SetText05(object d, string e)
            {
                ((Control)d).Text = e;
            }

            internal static void SetFont52(object d, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font e)
            {
                ((Control)d).Font = e;
            }

            internal static void SetLocation09(object d, Point e)
            {
                ((Control)d).Location = e;
            }

            internal static void SetName09(object d, string e)
            {
                ((Control)d).Name = e;
            }

            internal static void SetSize09(object d, Size e)
            {
                ((Control)d).Size = e;
            }

            internal static void SetTabIndex09(object d, int e)
            {
                ((Control)d).TabIndex = e;
            }

            internal static void SetText06(object d, string e)
            {
                ((Control)d).Text = e;
            }

            internal static void SetAutoSize12(object d, bool e)
            {
                ((Control)d).AutoSize = e;
            }

            /// <summary>
            /// Needs a RadioButton. With AutoCheck on, checking one radio button clears the others
            /// that share its parent. This is why the buttons are added to the same group box
            /// before any of them is checked.
            /// </summary>
            internal static void SetChecked(object d, bool e)
            {
                ((RadioButton)d).Checked = e;
            }

            internal static void SetFont62(object d, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font e)
            {
                ((Control)d).Font = e;
            }

            internal static void SetLocation102(object d, Point e)
            {
                ((Control)d).Location = e;
            }

            internal static void SetName102(object d, string e)
            {
                ((Control)d).Name = e;
            }

            internal static void SetSize102(object d, Size e)
            {
                ((Control)d).Size = e;
            }

            internal static void SetTabIndex102(object d, int e)
            {
                ((Control)d).TabIndex = e;
            }

            /// <summary>
            /// Needs a RadioButton. Radio buttons in a group normally let only the checked one take
            /// a tab stop, and the arrow keys move between the others.
            /// </summary>
            internal static void SetTabStop22(object d, bool e)
            {
                ((RadioButton)d).TabStop = e;
            }

            /// <summary>
            /// Tag accepts any object and is not read by the control itself. Handlers can use it to
            /// tell which radio button raised CheckedChanged.
            /// </summary>
            internal static void SetTag1(object d, object e)
            {
                ((Control)d).Tag = e;
            }

            internal static void SetText07(object d, string e)
            {
                ((Control)d).Text = e;
            }

            internal static void SetUseVisualStyleBackColor07(object d, bool e)
            {
                ((ButtonBase)d).UseVisualStyleBackColor = e;
            }

            /// <summary>
            /// The event is raised both when a button becomes checked and when it is cleared by a
            /// sibling. A handler that reacts only to selection must test Checked.
            /// </summary>
            internal static void SubscribeCheckedChanged3(object d, EventHandler e)
            {
                ((RadioButton)d).CheckedChanged += e;
            }

            internal static void SetAutoSize2(object d, bool e)
            {
                ((Control)d).AutoSize = e;
            }

            internal static void SetFont72(object d, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font e)
            {
                ((Control)d).Font = e;
            }

            internal static void SetLocation112(object d, Point e)
            {
                ((Control)d).Location = e;
            }

            internal static void SetName112(object d, string e)
            {
                ((Control)d).Name = e;
            }

            internal static void SetSize112(object d, Size e)
            {
                ((Control)d).Size = e;
            }

            internal static void SetTabIndex112(object d, int e)
            {
                ((Control)d).TabIndex = e;
            }

            internal static void SetTag2(object d, object e)
            {
                ((Control)d).Tag = e;
            }

            internal static void SetText08(object d, string e)
            {
                ((Control)d).Text = e;
            }

            internal static void SetUseVisualStyleBackColor08(object d, bool e)
            {
                ((ButtonBase)d).UseVisualStyleBackColor = e;
            }

            internal static void SubscribeCheckedChanged4(object d, EventHandler e)
            {
                ((RadioButton)d).CheckedChanged += e;
            }

            internal static void SetAutoSize3(object d, bool e)
            {
                ((Control)d).AutoSize = e;
            }

            internal static void SetFont82(object d, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Windows.Forms.Control+ActiveXFontMarshaler")] Font e)
            {
                ((Control)d).Font = e;
            }

            internal static void SetLocation122(object d, Point e)
            {
                ((Control)d).Location = e;
            }

            internal static void SetName122(object d, string e)
            {
                ((Control)d).Name = e;
            }

            internal static void SetSize122(object d, Size e)
            {
                ((Control)d).Size = e;
            }

            internal static void SetTabIndex122(object d, int e)
            {
                ((Control)d).TabIndex = e;
            }

            internal static void SetTag3(object d, object e)
            {
                ((Control)d).Tag = e;
            }

            internal static void SetText09(object d, string e)
            {
                ((Control)d).Text = e;
            }

            internal static void SetUseVisualStyleBackColor09(object d, bool e)
            {
                ((ButtonBase)d).UseVisualStyleBackColor = e;
            }

            internal static void SubscribeCheckedChanged5(object d, EventHandler e)
            {
                ((RadioButton)d).CheckedChanged += e;
            }

            internal static void SetLocation132(object d, Point e)
            {
                ((Control)d).Location = e;
            }

            internal static void SetName132(object d, string e)
            {
                ((Control)d).Name = e;
            }

            internal static void SetSize132(object d, Size e)
            {
                ((Control)d).Size = e;
            }

            internal static void SetTabIndex132(object d, int e)
            {
                ((Control)d).TabIndex = e;
            }

            internal static void SetText10(object d, string e)
            {
                ((Control)d).Text = e;
            }

            internal static void SetUseVisualStyleBackColor10(object d, bool e)
            {
                ((ButtonBase)d).UseVisualStyleBackColor = e;
            }

            /// <summary>
            /// Needs a CheckBox. The event fires on every toggle, including toggles made from code.
            /// </summary>
            internal static void SubscribeCheckedChanged6(object d, EventHandler e)
            {
                ((CheckBox)d).CheckedChanged += e;
            }

            /// <summary>
            /// Must be set before AutoScaleMode, so that scaling compares the runtime measure with
            /// these dimensions. For example, with (6, 13) here and a runtime font measuring (8,
            /// 16), sizes scale by about 1.33 horizontally and 1.23 vertically.
            /// </summary>
            internal static void SetAutoScaleDimensions(object d, SizeF e)
            {
                ((ContainerControl)d).AutoScaleDimensions = e;
            }

            /// <summary>
            /// Needs a ContainerControl. The mode picks which measure, font or DPI, is compared
            /// with AutoScaleDimensions.
            /// </summary>
            internal static void SetAutoScaleMode(object d, AutoScaleMode e)
            {
                ((ContainerControl)d).AutoScaleMode = e;
            }

            internal static void SetAutoSize4(object d, bool e)
            {
                ((Control)d).AutoSize = e;
            }

            /// <summary>
            /// Takes effect only while AutoSize is true. GrowAndShrink lets the control shrink to
            /// fit its content, while GrowOnly keeps at least the designed size.
            /// </summary>
            internal static void SetAutoSizeMode(object d, AutoSizeMode e)
            {
                ((UserControl)d).AutoSizeMode = e;
            }

            internal static ControlCollection GetControls143(object d)
            {
                return ((Control)d).Controls;
            }

            internal static void AddControl143(object d, Control e)
            {
                ((ControlCollection)d).Add(e);
            }

            internal static void SetName142(object d, string e)
            {
                ((Control)d).Name = e;
            }

            internal static void SetSize142(object d, Size e)
            {
                ((Control)d).Size = e;
            }

            /// <summary>
            /// Passing false applies queued layout requests without running layout now. The outer
            /// control's later PerformLayout or ResumeLayout(true) then lays out the children once.
            /// </summary>
            internal static void ResumeLayout01(object d, bool e)
            {
                ((Control)d).ResumeLayout(e);
            }

            internal static void ResumeLayout02(object d, bool e)
            {
                ((Control)d).ResumeLayout(e);
            }

            internal static void ResumeLayout03(object d, bool e)
            {
                ((Control)d).ResumeLayout(e);
            }

            internal static void ResumeLayout04(object d, bool e)
            {
                ((Control)d).ResumeLayout(e);
            }

            internal static void ResumeLayout05(object d, bool e)
            {
                ((Control)d).ResumeLayout(e);
            }

            /// <summary>
            /// Forces an immediate layout pass after a ResumeLayout(false), so that auto-sized
            /// children such as the radio buttons get their final bounds.
            /// </summary>
            internal static void PerformLayout01(object d)
            {
                ((Control)d).PerformLayout();
            }

            internal static void ResumeLayout06(object d, bool e)
            {
                ((Control)d).ResumeLayout(e);
            }

            internal static void ResumeLayout07(object d, bool e)
            {
                ((Control)d).ResumeLayout(e);
            }

            internal static void ResumeLayout08(object d, bool e)
            {
                ((Control)d).ResumeLayout(e);
            }

            internal static void PerformLayout02(object d)
            {
                ((Control)d).PerformLayout();
            }

            internal static void ResumeLayout09(object d, bool e)
            {
                ((Control)d).ResumeLayout(e);
            }

            internal static void ResumeLayout10(object d, bool e)
            {
                ((Control)d).ResumeLayout(e);
            }

            internal static void PerformLayout03(object d)
            {
                ((Control)d).PerformLayout();
            }

            internal static void ResumeLayout11(object d, bool e)
            {
                ((Control)d).ResumeLayout(e);
            }

            /// <summary>
            /// Components are handed to DisposeObject only when e is true and the container exists,
            /// so a call with e false releases none of them. DisposeContainer is then called in
            /// both cases.
            /// </summary>
            internal static void DisposeObject(object d) => ((IDisposable)d).Dispose();
            internal static void DisposeContainer(object d, bool e) => ((TranslationPanel)d).Dispose(e);

            internal static void ResumeLayoutAndUpdate(object d, bool e)
            {
                // components is null when no component needing a container was created, and that
                // case is skipped.
                if (e && ((TranslationPanel)d).components != null)
                {
                    DisposeObject(((TranslationPanel)d).components);
                }
                DisposeContainer(d, e);
            }
        }
    }
}
