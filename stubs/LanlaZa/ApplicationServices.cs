// Stand-in for the CAD program's .NET API (LanlaZa.ApplicationServices): the application, its
// documents and the resource strings. There is no resource DLL here: every string is the default.
using System;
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
    }

    public class DocumentCollection
    {
        private Document _active;

        public Document MdiActiveDocument => _active ?? (_active = new Document());

        /// <summary>Opens a new empty drawing and makes it the active one.</summary>
        public Document Add(string templateFileName)
        {
            _active = new Document();
            return _active;
        }
    }

    public static class LoadResourcesHelper
    {
        public static string GetDllString(string defaultText, int id) => defaultText;
    }
}

namespace LanlaZa.ApplicationServices.Core
{
    public static class Application
    {
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
    }
}
