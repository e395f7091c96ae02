// Stand-in for the CAD program's .NET API (LanlaZa.Windows, LanlaZa.Internal): a palette set is a
// real WinForms window with one tab per added control; the main window only takes the focus back;
// the program's file dialogs ask for the path on the command line.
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

    /// <summary>The program's file dialogs: the path is asked on the command line; Enter cancels.</summary>
    public abstract class FileDialog
    {
        private readonly string _title;

        protected FileDialog(string title) { _title = title; }

        protected string Path { get; private set; }

        public DialogResult ShowDialog()
        {
            Path = LanlaZa.EditorInput.Editor.Ask("\n" + _title + ": ");
            return string.IsNullOrEmpty(Path) ? DialogResult.Cancel : DialogResult.OK;
        }
    }

    public class SaveFileDialog : FileDialog
    {
        [Flags]
        public enum SaveFileDialogFlags
        {
            DefaultIsFolder = 8
        }

        public SaveFileDialog(string title, string defaultName, string extension, string dialogName, SaveFileDialogFlags flags) : base(title) { }

        public string Filename => Path;
    }

    public class OpenFileDialog : FileDialog
    {
        [Flags]
        public enum OpenFileDialogFlags
        {
            DefaultIsFolder = 8
        }

        public OpenFileDialog(string title, string defaultName, string extension, string dialogName, OpenFileDialogFlags flags) : base(title) { }

        public string[] GetFilenames() => new[] { Path };
    }
}

namespace LanlaZa.Internal
{
    public static class Enviroments
    {
        /// <summary>The program's key under the user's registry hive.</summary>
        public static string UserRegistryProductRootKey => @"Software\LanlaZa";
    }

    public static class Utils
    {
        /// <summary>The host has no status bar: the message is not shown.</summary>
        public static void StatusBarMessage(string message)
        {
        }

        /// <summary>Types the lines on the command line.</summary>
        public static void SendInputEvents(string[] lines)
        {
            foreach (string line in lines)
                LanlaZa.ApplicationServices.Document.CommandLine?.Invoke(line.Trim());
        }
    }
}
