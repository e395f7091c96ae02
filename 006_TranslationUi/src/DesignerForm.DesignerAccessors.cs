/*
 * Static helpers that each do one Windows Forms step on a control passed as a plain object: set a
 * property, add to a collection, attach a click handler, end initialization or resume layout. Each
 * one casts its argument to the type it needs, so the caller must pass a matching instance or the
 * call throws. Helpers with the same name and a numeric suffix do exactly the same work as the
 * unnumbered one. ReleaseForm is the disposal path: it disposes the form's component container
 * when asked to, then runs the form's own Dispose(bool).
 */
namespace TranslationUi
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class DesignerForm : Form
    {
        internal partial class DesignerAccessors
        {
            /// <summary>
            /// Every helper uses a direct cast, so an object of the wrong type throws
            /// InvalidCastException. A null argument passes the cast and then throws
            /// NullReferenceException when the member is used.
            /// </summary>
            internal static void SetTabIndex(object control, int value) => ((Control)control).TabIndex = value;
            internal static void SetText(object control, string value) => ((Control)control).Text = value;
            internal static void SetAutoSize(object control, bool value) => ((Control)control).AutoSize = value;
            /// <summary>
            /// Gives the predefined Color.Transparent for use with the BackColor setters. Controls
            /// that do not support a transparent background reject it with ArgumentException.
            /// </summary>
            internal static Color GetTransparentColor() => Color.Transparent;
            internal static void SetBackColor(object control, Color value) => ((Control)control).BackColor = value;
            internal static void SetFont(object control, Font value) => ((Control)control).Font = value;
            internal static void SetLocation(object control, Point value) => ((Control)control).Location = value;
            internal static void SetName(object control, string value) => ((Control)control).Name = value;
            internal static void SetSize(object control, Size value) => ((Control)control).Size = value;
            /// <summary>
            /// Same as SetTabIndex; the numbered duplicates throughout this class are
            /// interchangeable with their unnumbered forms.
            /// </summary>
            internal static void SetTabIndex2(object control, int value) => ((Control)control).TabIndex = value;
            internal static void SetText2(object control, string value) => ((Control)control).Text = value;
            /// <summary>
            /// The cast is to ButtonBase, so buttons, check boxes and radio buttons are accepted,
            /// while other controls throw.
            /// </summary>
            internal static void SetUseVisualStyleBackColor(object button, bool value) => ((ButtonBase)button).UseVisualStyleBackColor = value;
            /// <summary>
            /// Uses += to subscribe, so calling it twice with the same handler makes that handler
            /// run twice per click.
            /// </summary>
            internal static void AddClickHandler(object control, EventHandler handler) => ((Control)control).Click += handler;
            internal static void SetAutoSize2(object control, bool value) => ((Control)control).AutoSize = value;
            internal static Color GetTransparentColor2() => Color.Transparent;
            internal static void SetBackColor2(object control, Color value) => ((Control)control).BackColor = value;
            internal static void SetFont2(object control, Font value) => ((Control)control).Font = value;
            internal static void SetLocation2(object control, Point value) => ((Control)control).Location = value;
            internal static void SetName3(object control, string value) => ((Control)control).Name = value;
            internal static void SetSize2(object control, Size value) => ((Control)control).Size = value;
            internal static void SetTabIndex3(object control, int value) => ((Control)control).TabIndex = value;
            internal static void SetText3(object control, string value) => ((Control)control).Text = value;
            internal static void SetUseVisualStyleBackColor2(object button, bool value) => ((ButtonBase)button).UseVisualStyleBackColor = value;
            internal static void AddClickHandler22(object control, EventHandler handler) => ((Control)control).Click += handler;
            /// <summary>
            /// Sets how many columns the panel has; the column styles added afterwards are matched
            /// to columns in the order they were added.
            /// </summary>
            internal static void SetColumnCount(object panel, int value) => ((TableLayoutPanel)panel).ColumnCount = value;
            internal static TableLayoutColumnStyleCollection GetColumnStyles(object panel) => ((TableLayoutPanel)panel).ColumnStyles;
            /// <summary>
            /// Returns the index of the new style in the collection. For example, the first style
            /// added gets 0 and sizes column 0.
            /// </summary>
            internal static int AddColumnStyle(object styles, ColumnStyle style) => ((TableLayoutColumnStyleCollection)styles).Add(style);
            internal static TableLayoutControlCollection GetCellControls(object panel) => ((TableLayoutPanel)panel).Controls;
            /// <summary>
            /// Places the control in the given cell, with both numbers zero-based. For example,
            /// column 1, row 0 is the second column of the first row.
            /// </summary>
            internal static void AddControlAtCell(object controls, Control control, int column, int row) => ((TableLayoutControlCollection)controls).Add(control, column, row);
            internal static TableLayoutControlCollection GetCellControls2(object panel) => ((TableLayoutPanel)panel).Controls;
            internal static void AddControlAtCell2(object controls, Control control, int column, int row) => ((TableLayoutControlCollection)controls).Add(control, column, row);
            internal static TableLayoutControlCollection GetCellControls3(object panel) => ((TableLayoutPanel)panel).Controls;
            internal static void AddControlAtCell3(object controls, Control control, int column, int row) => ((TableLayoutControlCollection)controls).Add(control, column, row);
            /// <summary>
            /// Docking makes the control fill or stick to an edge of its parent and overrides its
            /// Location while docked.
            /// </summary>
            internal static void SetDock(object control, DockStyle value) => ((Control)control).Dock = value;
            internal static void SetLocation3(object control, Point value) => ((Control)control).Location = value;
            internal static void SetName4(object control, string value) => ((Control)control).Name = value;
            /// <summary>
            /// Like SetColumnCount, but for rows; row styles are applied to rows in the order they
            /// were added.
            /// </summary>
            internal static void SetRowCount(object panel, int value) => ((TableLayoutPanel)panel).RowCount = value;
            internal static TableLayoutRowStyleCollection GetRowStyles(object panel) => ((TableLayoutPanel)panel).RowStyles;
            internal static int AddRowStyle(object styles, RowStyle style) => ((TableLayoutRowStyleCollection)styles).Add(style);
            internal static TableLayoutRowStyleCollection GetRowStyles2(object panel) => ((TableLayoutPanel)panel).RowStyles;
            internal static int AddRowStyle2(object styles, RowStyle style) => ((TableLayoutRowStyleCollection)styles).Add(style);
            internal static TableLayoutRowStyleCollection GetRowStyles3(object panel) => ((TableLayoutPanel)panel).RowStyles;
            internal static int AddRowStyle3(object styles, RowStyle style) => ((TableLayoutRowStyleCollection)styles).Add(style);
            internal static void SetSize3(object control, Size value) => ((Control)control).Size = value;
            internal static void SetTabIndex4(object control, int value) => ((Control)control).TabIndex = value;
            /// <summary>
            /// Auto scaling compares these design-time dimensions with the current ones to work out
            /// a scale factor, so this value and SetAutoScaleMode work as a pair.
            /// </summary>
            internal static void SetAutoScaleDimensions(object container, SizeF value) => ((ContainerControl)container).AutoScaleDimensions = value;
            internal static void SetAutoScaleMode(object container, AutoScaleMode value) => ((ContainerControl)container).AutoScaleMode = value;
            /// <summary>
            /// Client size excludes the border and title bar, so the outer form ends up larger than
            /// this value.
            /// </summary>
            internal static void SetClientSize(object form, Size value) => ((Form)form).ClientSize = value;
            internal static Control.ControlCollection GetControls(object control) => ((Control)control).Controls;
            /// <summary>
            /// Adds the child at the end of the parent's collection; the order controls are added
            /// in affects how docked children share space.
            /// </summary>
            internal static void AddChildControl(object controls, Control control) => ((Control.ControlCollection)controls).Add(control);
            internal static void SetMinimumSize(object control, Size value) => ((Control)control).MinimumSize = value;
            internal static void SetName5(object control, string value) => ((Control)control).Name = value;
            internal static void SetStartPosition(object form, FormStartPosition value) => ((Form)form).StartPosition = value;
            internal static void SetText4(object control, string value) => ((Control)control).Text = value;
            /// <summary>
            /// Ends the initialization phase of an ISupportInitialize component, letting it apply
            /// the settings made since BeginInit.
            /// </summary>
            internal static void EndInitialization(object component) => ((ISupportInitialize)component).EndInit();
            /// <summary>
            /// Passing false turns layout back on without running the pending layout pass; a
            /// following PerformLayout call forces that pass.
            /// </summary>
            internal static void ResumeLayout7(object control, bool performLayout) => ((Control)control).ResumeLayout(performLayout);
            internal static void PerformLayout4(object control) => ((Control)control).PerformLayout();
            internal static void ResumeLayout2(object control, bool performLayout) => ((Control)control).ResumeLayout(performLayout);
            internal static void PerformLayout2(object control) => ((Control)control).PerformLayout();
            internal static void ResumeLayout3(object control, bool performLayout) => ((Control)control).ResumeLayout(performLayout);
            internal static void ResumeLayout4(object control, bool performLayout) => ((Control)control).ResumeLayout(performLayout);
            internal static void PerformLayout3(object control) => ((Control)control).PerformLayout();
            internal static void EndInitialization2(object component) => ((ISupportInitialize)component).EndInit();
            internal static void ResumeLayout5(object control, bool performLayout) => ((Control)control).ResumeLayout(performLayout);
            internal static void ResumeLayout6(object control, bool performLayout) => ((Control)control).ResumeLayout(performLayout);

            /// <summary>
            /// Disposing the container also disposes every component that was added to it.
            /// </summary>
            internal static void DisposeContainer(object components) => ((IContainer)components).Dispose();
            /// <summary>
            /// Reaches the form's protected Dispose(bool) through the nested class, which may call
            /// protected members on an instance of its enclosing type.
            /// </summary>
            internal static void DisposeForm(object form, bool disposing) => ((DesignerForm)form).Dispose(disposing);

            /// <summary>
            /// Disposal sequence: the component container is released first, and only after that
            /// does the form's own Dispose(bool) run.
            /// </summary>
            internal static void ReleaseForm(object form, bool disposing)
            {
                // The container is disposed only when disposing is true and the field is not null.
                // On a false call, other managed objects are left alone and only the form's
                // Dispose(bool) runs.
                if (disposing && ((DesignerForm)form).components != null)
                {
                    // Releases the components held in the form's container before the form itself
                    // is disposed.
                    DisposeContainer(((DesignerForm)form).components);
                }
                // Runs even when the container was skipped, so the form's Dispose(bool) always
                // receives the caller's disposing flag.
                DisposeForm(form, disposing);
            }
        }
    }
}
