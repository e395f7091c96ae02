// Stand-in for the CAD program's .NET API (LanlaZa.ApplicationServices): the application, its
// documents and their command line, system variables and the resource strings. There is no
// resource DLL here: every string is the default.
using System;
using System.Collections.Generic;
using Teigha.DatabaseServices;

namespace LanlaZa.ApplicationServices
{
    public class Document
    {
        internal Document()
        {
            Database = new Database();
            Editor = new LanlaZa.EditorInput.Editor(this);
        }

        public Database Database { get; }
        public LanlaZa.EditorInput.Editor Editor { get; }

        /// <summary>Runs one line of the command line; the host sets it.</summary>
        public static Action<string> CommandLine { get; set; }

        public DocumentLock LockDocument() => new DocumentLock();

        /// <summary>Runs the command string as if typed (here at once, not when the program is idle).</summary>
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand) =>
            CommandLine?.Invoke(command.Trim());
    }

    public class DocumentLock : IDisposable
    {
        internal DocumentLock() { }

        public void Dispose()
        {
        }
    }

    public static class Application
    {
        /// <summary>The program's help viewer: not had here, so nothing opens.</summary>
        public static void InvokeHelp(string helpFile, string topic)
        {
        }
    }

    public class DocumentCollectionEventArgs : EventArgs
    {
        internal DocumentCollectionEventArgs(Document document) { Document = document; }
        public Document Document { get; }
    }

    public delegate void DocumentCollectionEventHandler(object sender, DocumentCollectionEventArgs e);

    public class DocumentCollection
    {
        private Document _active;

        public event DocumentCollectionEventHandler DocumentCreated;
        public event DocumentCollectionEventHandler DocumentBecameCurrent;

        public Document MdiActiveDocument => _active ?? (_active = new Document());

        /// <summary>Opens a new empty drawing and makes it the active one.</summary>
        public Document Add(string templateFileName)
        {
            _active = new Document();
            DocumentCreated?.Invoke(this, new DocumentCollectionEventArgs(_active));
            DocumentBecameCurrent?.Invoke(this, new DocumentCollectionEventArgs(_active));
            return _active;
        }
    }

    public class SystemVariableChangedEventArgs : EventArgs
    {
        internal SystemVariableChangedEventArgs(string name, bool changed)
        {
            Name = name;
            Changed = changed;
        }

        public string Name { get; }
        public bool Changed { get; }
    }

    public delegate void SystemVariableChangedEventHandler(object sender, SystemVariableChangedEventArgs e);

    public static class LoadResourcesHelper
    {
        public static string GetDllString(string defaultText, int id) => defaultText;
    }
}

namespace LanlaZa.ApplicationServices.Core
{
    public static class Application
    {
        /// <summary>THEME: 0 is the dark theme, 1 the light one.</summary>
        private static readonly Dictionary<string, object> SystemVariables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { ["THEME"] = 1 };

        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
        public static LanlaZa.Windows.Window MainWindow { get; } = new LanlaZa.Windows.Window();

        public static event SystemVariableChangedEventHandler SystemVariableChanged;

        public static object GetSystemVariable(string name) => SystemVariables.TryGetValue(name, out object value) ? value : null;

        public static void SetSystemVariable(string name, object value)
        {
            bool changed = !Equals(GetSystemVariable(name), value);
            SystemVariables[name] = value;
            SystemVariableChanged?.Invoke(null, new SystemVariableChangedEventArgs(name.ToUpperInvariant(), changed));
        }
    }
}
