// Stand-in for the CAD program's .NET API (LanlaZa.Windows): a palette set is a real WinForms
// window with one tab per added control; the main window only takes the focus back.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanlaZa.Windows
{
    [Flags]
    public enum PaletteSetStyles
    {
        ShowPropertiesMenu = 2,
        ShowCloseButton = 8
    }

    public enum DockSides
    {
        Left = 0x1000
    }

    public class PaletteSetBeginCloseEventArgs : EventArgs
    {
    }

    public delegate void PaletteSetBeginCloseEventHandler(object sender, PaletteSetBeginCloseEventArgs e);

    /// <summary>Runs delegates on the thread of the palette's window.</summary>
    public class PaletteDispatcher
    {
        private readonly Control _owner;
        internal PaletteDispatcher(Control owner) { _owner = owner; }

        public void Invoke(Action action)
        {
            if (_owner.InvokeRequired)
                _owner.Invoke(action);
            else
                action();
        }
    }

    public class PaletteSet
    {
        private readonly Form _window;
        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };

        public PaletteSet(string name, Guid toolId)
        {
            _window = new Form { Text = name, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual };
            _window.Controls.Add(_tabs);
            _window.FormClosing += (sender, e) =>
            {
                // The close button hides the palette; it stays for the next run.
                if (e.CloseReason != CloseReason.UserClosing)
                    return;
                e.Cancel = true;
                BeginClose?.Invoke(this, new PaletteSetBeginCloseEventArgs());
                _window.Hide();
                Close?.Invoke(this, EventArgs.Empty);
            };
            Dispatcher = new PaletteDispatcher(_window);
        }

        public event PaletteSetBeginCloseEventHandler BeginClose;
        public event EventHandler Close;

        public PaletteDispatcher Dispatcher { get; }
        public PaletteSetStyles Style { get; set; }
        public bool AutoRollUp { get; set; }

        public Size MinimumSize
        {
            get => _window.MinimumSize;
            set => _window.MinimumSize = value;
        }

        public bool Visible
        {
            get => _window.Visible;
            set => _window.Visible = value;
        }

        /// <summary>Docked left: the window stands at the left edge of the screen, full height.</summary>
        public DockSides Dock
        {
            set
            {
                if (value != DockSides.Left)
                    return;
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                _window.Bounds = new Rectangle(area.Left, area.Top, Math.Max(_window.MinimumSize.Width, 320), area.Height);
            }
        }

        public void Add(string name, Control control)
        {
            var page = new TabPage(name);
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            _tabs.TabPages.Add(page);
        }

        public void Activate(int index) => _tabs.SelectedIndex = index;
    }

    /// <summary>The CAD program's main window.</summary>
    public class Window
    {
        public void Focus()
        {
        }
    }
}
