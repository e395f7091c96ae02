using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Data.SQLite;
using System.Windows.Forms;
using LanlaZa.ApplicationServices;
using LanlaZa.EditorInput;
using Teigha.DatabaseServices;
using Teigha.Runtime;
using Application = LanlaZa.ApplicationServices.Core.Application;

namespace TranslationUi
{
    public partial class CadExtension : IExtensionApplication
    {
        /// <summary>The CAD program's own native exports (its status bar).</summary>
        private const string CadProgramLibrary = "LanlaZa.exe";
        /// <summary>The product's own native library; it is not part of this source.</summary>
        private const string ProductNativeLibrary = "TranslationUi.Native.dll";

        private static string hostFolder;
        private static bool isInitialized;
        /// <summary>The shared cache of server translations, created once when the extension loads.</summary>
        public static PersistentCache ProgressSink;

        /// <summary>The target language of the translation.</summary>
        public string ActiveProfile;
        /// <summary>The source language of the translation.</summary>
        public string ActiveSource;
        /// <summary>The conflict mode (overwrite, skip or ask), as stored in the settings.</summary>
        public string InstallPath;
        /// <summary>The configured languages by key, each as its configuration line.</summary>
        public Dictionary<string, string> SourceMappings;
        /// <summary>The known languages by key, each as its configuration line.</summary>
        public Dictionary<string, string> TargetMappings;
        public bool ApplyToSelection;
        public bool KeepOriginals;
        public bool ReplaceEntities;

        private object moduleHandle;
        private object callbackLock;
        private int commandDepth;
        private int activeOps;
        private bool cancelRequested;
        private bool isBusy;
        private ProcessState processState;
        private TranslationPanel translationDialog;
        private string outputFolder;

        [DllImport(CadProgramLibrary, CharSet = CharSet.Unicode)]
        private static extern int SetStatusBarProgressMeter(string label, int minPos, int maxPos);

        [DllImport(CadProgramLibrary)]
        private static extern int SetStatusBarProgressMeterPos(int pos);

        [DllImport(CadProgramLibrary)]
        private static extern int RestoreStatusBar();

        [DllImport(ProductNativeLibrary, CharSet = CharSet.Unicode)]
        private static extern int StartUnhandledExceptionManagerH(IntPtr processHandle, StringBuilder text, bool first, bool second, bool third);

        [DllImport(ProductNativeLibrary, CharSet = CharSet.Unicode)]
        private static extern int Cucinc(StringBuilder text);

        /// <summary>The UI text with the given number. The text table is not part of this source.</summary>
        public static string GetLocalizedText(int id) => throw StringTable.PoolMissing();

        /// <summary>The work a translation run hands to its worker thread.</summary>
        private class CommandContext
        {
            public CadExtension owner;
            public ObjectId[] entityIds;
            public List<string> collectedKeys;

            /// <summary>
            /// Translates the collected words into the cache, then each text of each entity from
            /// its original, and stores the result on the entity.
            /// </summary>
            internal void RunRefresh()
            {
                owner.TranslateStrings(collectedKeys, owner.ActiveSource, owner.ActiveProfile);
                foreach (ObjectId id in entityIds)
                {
                    foreach (ObjectId textId in owner.GetTextEntityIds(id))
                    {
                        if (owner.cancelRequested)
                            return;
                        Dictionary<string, string> data = owner.GetExtensionData(textId);
                        if (!data.ContainsKey(StringTable.StringAt582Len6()))
                            data[StringTable.StringAt582Len6()] = owner.ReadEntityText(textId);
                        TranslateEntry(data, owner.ActiveProfile, owner.ActiveSource);
                        owner.WriteEntityMappings(textId, data);
                    }
                }
                owner.activeOps++;
            }
        }

        [CommandMethod("TRANSLATOR", "_TRANSLATEDWG", "TRANSLATEDWG", CommandFlags.Modal)]
        public void ShowTranslationDialog()
        {
            if (Initialize() < 0) return;
            CreateTranslationDialog();
            Form window = new Form();
            window.Controls.Add(translationDialog);
            window.Show();
        }

        /// <summary>A word worth translating: at least two characters and not a whole number.</summary>
        private static bool IsTranslatableWord(string word)
        {
            return !string.IsNullOrWhiteSpace(word) && word.Length > 1 && !int.TryParse(word, out _);
        }

        /// <summary>
        /// The custom translation of the word into the language, from the mapping table; an empty
        /// string when there is none or the table cannot be read.
        /// </summary>
        private static string FindKnownTranslation(string word, string language)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(ComposeOutputPath()))
                {
                    conn.Open();
                    string sql = "SELECT rapport3.position FROM rapport3 JOIN meubles ON meubles.rowid = rapport3.col WHERE meubles.id = @id AND rapport3.c_nom = @c_nom;";
                    using (SQLiteCommand command = new SQLiteCommand(sql, conn))
                    {
                        command.Parameters.AddWithValue("@id", word);
                        command.Parameters.AddWithValue("@c_nom", language);
                        return Convert.ToString(command.ExecuteScalar());
                    }
                }
            }
            catch (SQLiteException)
            {
                return "";
            }
        }

        /// <summary>The language the drawing was last translated to, kept in its custom properties.</summary>
        private string ReadDrawingProfile(Database db)
        {
            return db.GetSummaryProperty(StringTable.StringAt13390Len10());
        }

        private void UpdateDatabaseLanguage(Database db, string language)
        {
            db.SetSummaryProperty(StringTable.StringAt13390Len10(), language);
        }

        /// <summary>
        /// The languages the texts of the drawing (or of a selection) are translated to, each once,
        /// listed on the command line when asked.
        /// </summary>
        public List<string> ListUsedLanguages(bool writeToEditor, bool selectAll)
        {
            Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
            PromptSelectionResult result = SelectTextEntities(selectAll);
            List<string> languages = new List<string>();
            if (result.Status == PromptStatus.OK)
            {
                foreach (ObjectId id in result.Value.GetObjectIds())
                    languages.AddRange(GetEntityTranslationKeys(id, false).Where(key => !languages.Contains(key)));
            }
            if (writeToEditor)
            {
                foreach (string language in languages)
                    editor.WriteMessage(language + Environment.NewLine);
            }
            return languages;
        }

        /// <summary>Lets the user pick one entity of the type and edit its translations.</summary>
        public void ToggleSetting(string entityType, string label)
        {
            Application.MainWindow.Focus();
            Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
            SelectionFilter filter = new SelectionFilter(new TypedValue[] { new TypedValue(0, entityType) });
            PromptSelectionResult result = SelectEntities(label, filter, true, false);
            if (result.Status != PromptStatus.OK)
            {
                editor.WriteMessage(string.Format(GetLocalizedText(25), Environment.NewLine));
                return;
            }
            foreach (ObjectId id in result.Value.GetObjectIds())
                ApplyMappingToEntity(id);
        }

        /// <summary>Writes the message, then for each used language how many texts carry it.</summary>
        private void ShowTranslationStatus(string entityTypes, string message)
        {
            Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
            editor.WriteMessage(message);
            PromptSelectionResult result = editor.SelectAll(new SelectionFilter(new TypedValue[] { new TypedValue(0, entityTypes) }));
            if (result.Status != PromptStatus.OK)
            {
                editor.WriteMessage(string.Format(GetLocalizedText(33), Environment.NewLine));
                return;
            }
            ObjectId[] ids = result.Value.GetObjectIds();
            foreach (string language in ListUsedLanguages(false, true))
                editor.WriteMessage(language + ": " + ids.Count(id => GetExtensionValue(id, language) != "") + Environment.NewLine);
        }

        /// <summary>Resets the stored translations of the entities.</summary>
        private void ResetTranslations(ObjectId[] ids)
        {
            foreach (ObjectId id in ids)
                foreach (ObjectId textId in GetTextEntityIds(id))
                    TranslateEntity(textId);
        }

        /// <summary>
        /// Shows the stored translation for the language on each text of the entity. Without
        /// forceUpdate a text that already shows it is left alone. True when a text was set.
        /// </summary>
        public bool ApplyTranslation(ObjectId id, string language, bool forceUpdate)
        {
            bool changed = false;
            foreach (ObjectId textId in GetTextEntityIds(id))
            {
                Dictionary<string, string> data = GetExtensionData(textId);
                if (!data.ContainsKey(language) || (!forceUpdate && ReadEntityText(textId) == data[language]))
                    continue;
                WriteObject(textId, o => WriteText(o, data[language]));
                changed = true;
            }
            return changed;
        }

        /// <summary>True when a text of one of the entities shows other than its translation for the language.</summary>
        private bool HasPendingChanges(ObjectId[] ids, string language)
        {
            List<string> keys = new List<string> { language };
            foreach (ObjectId id in ids)
            {
                Dictionary<string, List<string>> stored = GetExtensionListData(id, keys);
                Dictionary<string, List<string>> shown = new Dictionary<string, List<string>> { [language] = ReadEntityTexts(id) };
                if (stored[language].Count > 0 && HasListChanged(language, stored, shown))
                    return true;
            }
            return false;
        }

        /// <summary>The entities that already hold a translation for the profile, and their count.</summary>
        private (int, ObjectId[]) FindConflictingEntities(ObjectId[] ids, string profile)
        {
            ObjectId[] conflicts = ids.Where(id => GetExtensionValue(id, profile) != "").ToArray();
            return (conflicts.Length, conflicts);
        }

        /// <summary>True when the entity holds translation data, not only its registration.</summary>
        private bool HasTranslationFlag(ObjectId id)
        {
            return ReadObject(id, o => o.GetXDataForApplication(StringTable.StringAt13390Len10())?.AsArray().Length > 1);
        }

        /// <summary>The first text the entity shows, or an empty string.</summary>
        private string ReadEntityText(ObjectId id)
        {
            return ReadEntityTexts(id).FirstOrDefault() ?? "";
        }

        /// <summary>Stores the translations by language on the entity, replacing those it held.</summary>
        private void WriteEntityMappings(ObjectId id, Dictionary<string, string> mappings)
        {
            RegisterApplication(StringTable.StringAt13390Len10());
            ResultBuffer buffer = new ResultBuffer(new TypedValue(1001, StringTable.StringAt13390Len10()));
            foreach (KeyValuePair<string, string> mapping in mappings)
            {
                buffer.Add(new TypedValue(1000, mapping.Key));
                buffer.Add(new TypedValue(1000, mapping.Value));
            }
            WriteObject(id, o => o.XData = buffer);
        }

        /// <summary>
        /// The translations by language of the entity's texts (of the attributes of a block
        /// reference), the first text's where several texts hold one language.
        /// </summary>
        public Dictionary<string, string> GetExtensionData(ObjectId id)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> pair in ReadTranslationPairs(id))
            {
                if (!data.ContainsKey(pair.Key))
                    data.Add(pair.Key, pair.Value);
            }
            return data;
        }

        /// <summary>For each of the languages, the translations of all the entity's texts in that language.</summary>
        private Dictionary<string, List<string>> GetExtensionListData(ObjectId id, List<string> keys)
        {
            List<KeyValuePair<string, string>> pairs = ReadTranslationPairs(id);
            return keys.Distinct().ToDictionary(key => key, key => pairs.Where(pair => pair.Key == key).Select(pair => pair.Value).ToList());
        }

        /// <summary>The original texts stored on a translatable entity.</summary>
        public List<string> ReadBlockTexts(ObjectId id)
        {
            return GetExtensionList(id, StringTable.StringAt582Len6());
        }

        /// <summary>The texts the entity shows (those of the attributes of a block reference).</summary>
        public List<string> ReadEntityTexts(ObjectId id)
        {
            return GetTextEntityIds(id).SelectMany(textId => ReadObject(textId, ReadTexts)).ToList();
        }

        /// <summary>Asks for entities, makes them translatable and translates them.</summary>
        public ObjectId[] SelectTranslatableEntities()
        {
            Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
            PromptSelectionResult result = SelectTextEntities(false);
            if (result.Status != PromptStatus.OK)
            {
                editor.WriteMessage(string.Format(GetLocalizedText(25), Environment.NewLine));
                return null;
            }
            ObjectId[] ids = result.Value.GetObjectIds();
            MarkTranslatable(ids);
            TranslateSelection(ids);
            return ids;
        }

        /// <summary>Drops the block references that hold no translatable attribute.</summary>
        public ObjectId[] FilterEntities(ObjectId[] ids)
        {
            return ids.Where(id => !IsBlockReference(id) || HasTranslatableAttributes(id)).ToArray();
        }

        /// <summary>The entities that show text; the same array when all of them do.</summary>
        private ObjectId[] FilterSelectedIds(ObjectId[] ids)
        {
            ObjectId[] kept = ids.Where(id => ReadEntityTexts(id).Count > 0).ToArray();
            return kept.Length == ids.Length ? ids : kept;
        }

        private bool AttributeHasName(ObjectId attributeId, string name)
        {
            return ReadObject(attributeId, o => o is AttributeReference attribute && attribute.Tag == name);
        }

        private bool IsTranslatableAttribute(ObjectId attributeId)
        {
            return HasTranslationTag(attributeId);
        }

        /// <summary>Tags the entities as translatable, a block reference with its attributes.</summary>
        private void MarkTranslatable(ObjectId[] ids)
        {
            foreach (ObjectId id in ids)
            {
                if (IsBlockReference(id))
                    TagBlockAttributes(id);
                else
                    TagEntityWithXData(id);
            }
        }

        /// <summary>Removes the translatable tag from the selected entities, or from all with selectAll.</summary>
        public void ApplyUntranslatableFlag(bool selectAll = false)
        {
            Application.MainWindow.Focus();
            Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
            PromptSelectionResult result = SelectTextEntities(selectAll);
            if (result.Status != PromptStatus.OK)
            {
                editor.WriteMessage(string.Format(GetLocalizedText(25), Environment.NewLine));
                return;
            }
            foreach (ObjectId id in result.Value.GetObjectIds())
            {
                if (IsBlockReference(id))
                    UntagBlockAttributes(id);
                else
                    UntagEntity(id);
            }
        }

        /// <summary>The entities of the translated types: all of them, or those the user selects.</summary>
        private PromptSelectionResult SelectTextEntities(bool selectAll)
        {
            SelectionFilter filter = new SelectionFilter(new TypedValue[] { new TypedValue(0, StringTable.StringAt12084Len208()) });
            if (selectAll)
                return Application.DocumentManager.MdiActiveDocument.Editor.SelectAll(filter);
            return SelectEntities(string.Format(GetLocalizedText(54), Environment.NewLine), filter, false, false);
        }

        /// <summary>Adds the application name to the drawing's registered applications once.</summary>
        private void RegisterApplication(string appName)
        {
            Database db = HostApplicationServices.WorkingDatabase;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                RegAppTable table = (RegAppTable)tr.GetObject(db.RegAppTableId, OpenMode.ForRead);
                if (!table.Has(appName))
                {
                    table.UpgradeOpen();
                    RegAppTableRecord record = new RegAppTableRecord();
                    record.Name = appName;
                    table.Add(record);
                    tr.AddNewlyCreatedDBObject(record, true);
                }
                tr.Commit();
            }
        }

        /// <summary>The translations stored on the entity's texts, as language and text, in order.</summary>
        private List<KeyValuePair<string, string>> ReadTranslationPairs(ObjectId id)
        {
            List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();
            foreach (ObjectId textId in GetTextEntityIds(id))
            {
                TypedValue[] values = ReadObject(textId, o => o.GetXDataForApplication(StringTable.StringAt13390Len10())?.AsArray()) ?? new TypedValue[0];
                for (int i = 1; i + 1 < values.Length; i += 2)
                    pairs.Add(new KeyValuePair<string, string>((string)values[i].Value, (string)values[i + 1].Value));
            }
            return pairs;
        }

        /// <summary>The entities that hold the texts: the attributes of a block reference, else the entity.</summary>
        private List<ObjectId> GetTextEntityIds(ObjectId id)
        {
            return ReadObject(id, o => o is BlockReference block ? block.AttributeCollection.Cast<ObjectId>().ToList() : new List<ObjectId> { id });
        }

        private bool IsBlockReference(ObjectId id)
        {
            return ReadObject(id, o => o is BlockReference);
        }

        private static List<string> ReadTexts(DBObject o)
        {
            if (o is DBText text) return new List<string> { text.TextString };
            if (o is MText mtext) return new List<string> { mtext.Contents };
            if (o is MLeader leader) return new List<string> { leader.MText.Contents };
            if (o is Dimension dimension) return new List<string> { dimension.DimensionText };
            if (o is FeatureControlFrame frame) return new List<string> { frame.Text };
            return new List<string>();
        }

        private static void WriteText(DBObject o, string value)
        {
            if (o is DBText text) text.TextString = value;
            else if (o is MText mtext) mtext.Contents = value;
            else if (o is MLeader leader) leader.MText.Contents = value;
            else if (o is Dimension dimension) dimension.DimensionText = value;
            else if (o is FeatureControlFrame frame) frame.Text = value;
        }

        private static T ReadObject<T>(ObjectId id, Func<DBObject, T> read)
        {
            using (Transaction tr = HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction())
            {
                T value = read(tr.GetObject(id, OpenMode.ForRead));
                tr.Commit();
                return value;
            }
        }

        private static void WriteObject(ObjectId id, Action<DBObject> write)
        {
            using (Transaction tr = HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction())
            {
                write(tr.GetObject(id, OpenMode.ForWrite));
                tr.Commit();
            }
        }
    }
}
