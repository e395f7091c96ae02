/*
 * Holds the window a view model belongs to and its bindable width. It also has helpers to get that
 * window's native handle and to show message boxes owned by it.
 */
using System.Windows;
using System.Windows.Controls;

namespace company.cad.virtual_licenses.models
{
    public class WindowStateModel : DependencyObject
    {
        public WindowStateModel()
        {
            Window       = null;
        }
        public Window    Window { get; set; }
        public double    Width
        {
            get { return (double)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }

        public System.IntPtr GetWindowHandle()
        {
            if (Window == null)
            {
                return System.IntPtr.Zero;
            }

            // Window.GetWindow returns the window that hosts the object, which for a Window is
            // itself; the interop handle stays zero until that window's native handle exists.
            var DPO = Window.GetWindow(Window);
            if (DPO == null)
            {
                return System.IntPtr.Zero;
            }
            else
            {
                return new System.Windows.Interop.WindowInteropHelper(DPO).Handle;
            }
        }
        public MessageBoxResult ShowMessage(string text, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            if (Window != null)
            {
                return MessageBox.Show(Window, text, caption, button, icon);
            }
            return MessageBox.Show(text, caption, button, icon);
        }

        /// <summary>
        /// The default must be written as 0.0, because a plain 0 is an int and does not match the
        /// double property type.
        /// </summary>
        public static readonly DependencyProperty WidthProperty = DependencyProperty.Register("Width", typeof(double), typeof(WindowStateModel), new PropertyMetadata(0.0));
    }
}// namespace company.cad.virtual_licenses.models
