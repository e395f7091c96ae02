/*
 * Reads and writes custom summary properties of a drawing database through a summary info builder.
 * Writing locks the active document, updates or adds the key, and assigns a rebuilt summary info
 * back to the database.
 */
namespace TranslationUi
{
    using System;
    using System.Collections;
    using Teigha.DatabaseServices;
    using LanlaZa.ApplicationServices;
    using LanlaZa.EditorInput;

    public static class DatabaseSummaryExtensions
    {
        public static string GetSummaryProperty(this Database database, string key)
        {
            var builder = new DatabaseSummaryInfoBuilder(database.SummaryInfo);
            IDictionary table = builder.CustomPropertyTable;
            // The explicit cast throws if the stored value is not a string.
            var value = (string)table[key];
            return value;
        }
        public static void SetSummaryProperty(this Database database, string key, string value)
        {
            Document doc = LanlaZa.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Editor editor = doc.Editor;
            // The active document is locked, and the lock is released in the finally block even if
            // the update throws.
            DocumentLock docLock = doc.LockDocument();
            try
            {
                var builder = new DatabaseSummaryInfoBuilder(database.SummaryInfo);
                IDictionary table = builder.CustomPropertyTable;
                // Checking first lets an existing key be overwritten, since Add would reject a
                // duplicate key.
                if (table.Contains(key))
                    table[key] = value;
                else
                    table.Add(key, value);
                // The edited table is written back by assigning a summary info rebuilt from the
                // builder.
                database.SummaryInfo = builder.ToDatabaseSummaryInfo();
            }
            finally { if (docLock != null) docLock.Dispose(); }
        }
    }
}
