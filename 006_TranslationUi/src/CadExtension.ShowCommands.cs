/*
 * Registers editor commands that find, mark and show drawing entities according to whether they
 * carry extended data under one registered application name, plus commands that list used
 * languages and open the custom translations dialog. The selection commands filter by entity type
 * and application name, narrow the result through HasTranslationTag where needed, then pass the
 * set to a host command via SetImpliedSelection and Editor.Command. The tag and untag helpers
 * write or clear that application's extended data, each in its own transaction. Their block
 * variants apply the same step to a block reference and to every attribute it owns. Key collection
 * reads per-entity dictionaries through GetExtensionData and merges their keys without duplicates.
 */
namespace TranslationUi
{
    using LanlaZa.ApplicationServices;
    using LanlaZa.EditorInput;
    using LanlaZa.ApplicationServices.Core;
    using LanlaZa.Windows;
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using Teigha.DatabaseServices;
    using Teigha.Runtime;
    using System.Text.RegularExpressions;
    using Plugin = LanlaZa.ApplicationServices.Core.Application;

    public partial class CadExtension : IExtensionApplication
    {
        /// <summary>
        /// Sets the starting state that the other partial members read: two fresh lock objects,
        /// zeroed counters, cleared cancel and busy flags, a default profile and source taken from
        /// the string table, and empty source and target mapping dictionaries.
        /// </summary>
        public CadExtension()
        {
            moduleHandle = new object();
            callbackLock = new object();
            commandDepth = 0;
            activeOps = 0;
            cancelRequested = false;
            isBusy = false;
            // The profile and source defaults come from fixed string table entries, so every new
            // instance starts from the same pair until something assigns other values.
            ActiveProfile = StringTable.StringAt24Len4();
            ActiveSource = StringTable.StringAt862Len8();
            // Both maps start empty, and ShowCustomTranslations relies on this: an empty
            // TargetMappings is its signal to load the reverse map.
            SourceMappings = new Dictionary<string, string>();
            TargetMappings = new Dictionary<string, string>();
            InstallPath = StringTable.StringAt1854Len2();
            ApplyToSelection = false;
            KeepOriginals = false;
            // Of the three option flags, only entity replacement starts enabled, and processing
            // starts in the block translation state.
            ReplaceEntities = true;
            processState = ProcessState.TranslateBlocks;
        }

        #region EventHandlers

        /*
            Collection Name: TRANSLATOR
            Global Name: _SHOWTRANSLATABLE
            Local Name: SHOWTRANSLATABLE
            */
        [CommandMethod("TRANSLATOR", "_SHOWTRANSLATABLE", "SHOWTRANSLATABLE", CommandFlags.Modal)]
        public void ShowTranslatableEntities()
        {
            // Focus is moved to the main window before prompting, so the selection prompt reaches
            // the drawing rather than another window.
            Plugin.MainWindow.Focus();
            Document d = Plugin.DocumentManager.MdiActiveDocument;
            Editor editor = d.Editor;
            // The document lock is held for the whole command and released in the finally block on
            // every path, including the early returns.
            DocumentLock l = d.LockDocument();
            try
            {
                // Group 0 restricts the entity type and group 1001 keeps only entities holding
                // extended data under the application name, so the selection itself already limits
                // the set to tagged entities.
                SelectionFilter f = new SelectionFilter(new TypedValue[]
                {
                    new TypedValue(0, StringTable.StringAt12084Len208()),
                    new TypedValue(1001, StringTable.StringAt4590Len8())
                });
                // A status other than OK, such as a cancelled prompt, only writes a localized
                // message and leaves the command.
                PromptSelectionResult result = this.SelectEntities("", f, false, true);
                if (result.Status != PromptStatus.OK)
                {
                    editor.WriteMessage(string.Format(GetLocalizedText(33), Environment.NewLine));
                    return;
                }
                SelectionSet selectionSet = result.Value;
                // An empty but successful selection is reported in a message box instead of being
                // passed on to the host command.
                if (selectionSet.Count == 0)
                {
                    MessageBox.Show(GetLocalizedText(88), StringTable.StringAt802Len20());
                    return;
                }
                // The set is made the implied selection and is also passed as a command argument,
                // so the host command receives the entities either way; the trailing empty string
                // acts as Enter at its next prompt.
                editor.SetImpliedSelection(selectionSet);
                editor.Command(new object[]
                {
                    StringTable.StringAt3896Len30(),
                    selectionSet,
                    ""
                });
            }
            finally
            {
                if (l != null)
                {
                    l.Dispose();
                }
            }
        }

        /*
            Collection Name: TRANSLATOR
            Global Name: _SHOWNOTTRANSLATABLE
            Local Name: SHOWNOTTRANSLATABLE
            */
        [CommandMethod("TRANSLATOR", "_SHOWNOTTRANSLATABLE", "SHOWNOTTRANSLATABLE", CommandFlags.Modal)]
        public void ShowNotTranslatableEntities()
        {
            Plugin.MainWindow.Focus();
            Document d = Plugin.DocumentManager.MdiActiveDocument;
            Editor editor = d.Editor;
            DocumentLock l = d.LockDocument();
            try
            {
                // The -4 entries are filter operator groups that wrap the application-name
                // condition. The loop below still checks every picked entity with
                // HasTranslationTag, so only entities without data for the application reach the
                // host command.
                SelectionFilter f = new SelectionFilter(new TypedValue[]
                {
                    new TypedValue(0, StringTable.StringAt12084Len208()),
                    new TypedValue(-4, StringTable.StringAt3762Len8()),
                    new TypedValue(1001, StringTable.StringAt4590Len8()),
                    new TypedValue(-4, StringTable.StringAt3526Len8())
                });
                PromptSelectionResult result = this.SelectEntities("", f, false, true);
                if (result.Status != PromptStatus.OK)
                {
                    editor.WriteMessage(string.Format(GetLocalizedText(33), Environment.NewLine));
                    return;
                }
                SelectionSet selectionSet = result.Value;
                // Each entity is tested in its own transaction. When HasTranslationTag cannot open
                // an entity, it returns false, so that entity counts as untagged and is kept.
                List<ObjectId> list = new List<ObjectId>();
                for (int i = 0; i < selectionSet.Count; i++)
                {
                    if (!this.HasTranslationTag(selectionSet[i].ObjectId))
                    {
                        list.Add(selectionSet[i].ObjectId);
                    }
                }
                ObjectId[] array = list.ToArray();
                // A new selection set is built from the kept ids, and it replaces the prompt
                // result both as the implied selection and as the command argument.
                SelectionSet value = SelectionSet.FromObjectIds(array);
                editor.SetImpliedSelection(value);
                editor.Command(new object[]
                {
                    StringTable.StringAt3896Len30(),
                    value,
                    ""
                });
            }
            finally
            {
                if (l != null)
                {
                    l.Dispose();
                }
            }
        }

        /*
            Collection Name: TRANSLATOR
            Global Name: _UNHIDETR
            Local Name: UNHIDETR
            */
        [CommandMethod("TRANSLATOR", "_UNHIDETR", "UNHIDETR", CommandFlags.Modal)]
        public void UnhideTranslationRecords()
        {
            Plugin.MainWindow.Focus();
            Document d = Plugin.DocumentManager.MdiActiveDocument;
            Editor editor = d.Editor;
            DocumentLock l = d.LockDocument();
            try
            {
                // Runs a single host command string from the string table under the document lock,
                // with no selection or further arguments.
                editor.Command(new object[]
                {
                    StringTable.StringAt3370Len34()
                });
            }
            finally
            {
                if (l != null)
                {
                    l.Dispose();
                }
            }
        }
        #endregion

        /// <summary>
        /// Attaches the application's extended data to one entity, but only if the entity has none
        /// under that name yet. Repeated calls therefore leave an existing tag and its value
        /// unchanged.
        /// </summary>
        private void TagEntityWithXData(ObjectId id)
        {
            Document mdiActiveDocument = Plugin.DocumentManager.MdiActiveDocument;
            Editor editor = Plugin.DocumentManager.MdiActiveDocument.Editor;
            Database workingDatabase = HostApplicationServices.WorkingDatabase;
            // Errors are caught inside the transaction block and written to the editor with a
            // prefix, so callers never see an exception from this method.
            Transaction transaction = workingDatabase.TransactionManager.StartTransaction();
            try
            {
                try
                {
                    Entity entity = (Entity)transaction.GetObject(id, OpenMode.ForRead);
                    ResultBuffer resultBuffer = entity.GetXDataForApplication(StringTable.StringAt4590Len8());
                    if (resultBuffer == null)
                    {
                        // The entity is first opened for read and upgraded to write only when a
                        // tag must be added, so already tagged entities are never opened for
                        // write.
                        entity.UpgradeOpen();
                        // Registration comes before the XData assignment, because the host rejects
                        // extended data whose application name is not in the registered
                        // application table.
                        this.RegisterApplication(StringTable.StringAt4590Len8());
                        ResultBuffer resultBuffer2 = new ResultBuffer(new TypedValue[]
                        {
                            new TypedValue(1001, StringTable.StringAt4590Len8())
                        });
                        // The tag is the 1001 application name group followed by one 1000 string
                        // group holding a fixed string table entry.
                        resultBuffer2.Add(new TypedValue(1000, StringTable.StringAt802Len20()));
                        entity.XData = resultBuffer2;
                        resultBuffer2.Dispose();
                    }
                    transaction.Commit();
                }
                catch (System.Exception e)
                {
                    editor.WriteMessage(StringTable.StringAt2574Len22() + e.Message);
                    transaction.Dispose();
                }
            }
            finally
            {
                if (transaction != null)
                {
                    transaction.Dispose();
                }
            }
        }

        /// <summary>
        /// Tags a block reference and then each of its attributes by calling TagEntityWithXData for
        /// every id.
        /// </summary>
        private void TagBlockAttributes(ObjectId id)
        {
            // The reference is tagged in its own committed transaction before the outer one
            // starts. If the cast below fails because the id is not a block reference, that tag
            // stays in place and only the error message follows.
            this.TagEntityWithXData(id);
            Database workingDatabase = HostApplicationServices.WorkingDatabase;
            Document mdiActiveDocument = Plugin.DocumentManager.MdiActiveDocument;
            Editor editor = Plugin.DocumentManager.MdiActiveDocument.Editor;
            Transaction transaction = workingDatabase.TransactionManager.StartTransaction();
            try
            {
                try
                {
                    BlockReference blockReference = (BlockReference)transaction.GetObject(id, OpenMode.ForRead);
                    AttributeCollection attributeCollection = blockReference.AttributeCollection;
                    // Each attribute is tagged in a transaction nested inside this one, so those
                    // changes become final only when the outer transaction commits.
                    foreach (ObjectId attributeId in attributeCollection)
                    {
                        this.TagEntityWithXData(attributeId);
                    }
                    transaction.Commit();
                }
                catch (System.Exception e)
                {
                    editor.WriteMessage(StringTable.StringAt2574Len22() + e.Message);
                    transaction.Dispose();
                }
            }
            finally
            {
                if (transaction != null)
                {
                    transaction.Dispose();
                }
            }
        }

        /// <summary>
        /// Removes the application's extended data from one entity. An entity that has no such data
        /// is left unopened for write.
        /// </summary>
        private void UntagEntity(ObjectId id)
        {
            Document mdiActiveDocument = Plugin.DocumentManager.MdiActiveDocument;
            Editor editor = Plugin.DocumentManager.MdiActiveDocument.Editor;
            Database workingDatabase = HostApplicationServices.WorkingDatabase;
            Transaction transaction = workingDatabase.TransactionManager.StartTransaction();
            try
            {
                try
                {
                    Entity entity = (Entity)transaction.GetObject(id, OpenMode.ForRead);
                    ResultBuffer xDataForApplication = entity.GetXDataForApplication(StringTable.StringAt4590Len8());
                    if (xDataForApplication != null)
                    {
                        entity.UpgradeOpen();
                        // Assigning a buffer that holds only the 1001 application name group
                        // clears that application's data from the entity, while data under other
                        // application names stays.
                        entity.XData = new ResultBuffer(new TypedValue[]
                        {
                            new TypedValue(1001, StringTable.StringAt4590Len8())
                        });
                        xDataForApplication.Dispose();
                    }
                    transaction.Commit();
                }
                catch (System.Exception e)
                {
                    editor.WriteMessage(StringTable.StringAt2574Len22() + e.Message);
                    transaction.Dispose();
                }
            }
            finally
            {
                if (transaction != null)
                {
                    transaction.Dispose();
                }
            }
        }

        /// <summary>
        /// Mirrors TagBlockAttributes: the reference is untagged first in its own transaction, then
        /// each attribute is untagged inside the outer transaction.
        /// </summary>
        private void UntagBlockAttributes(ObjectId id)
        {
            this.UntagEntity(id);
            Database workingDatabase = HostApplicationServices.WorkingDatabase;
            Document mdiActiveDocument = Plugin.DocumentManager.MdiActiveDocument;
            Editor editor = Plugin.DocumentManager.MdiActiveDocument.Editor;
            Transaction transaction = workingDatabase.TransactionManager.StartTransaction();
            try
            {
                try
                {
                    BlockReference blockReference = (BlockReference)transaction.GetObject(id, OpenMode.ForRead);
                    AttributeCollection attributeCollection = blockReference.AttributeCollection;
                    foreach (ObjectId attributeId in attributeCollection)
                    {
                        this.UntagEntity(attributeId);
                    }
                    transaction.Commit();
                }
                catch (System.Exception e)
                {
                    editor.WriteMessage(StringTable.StringAt2574Len22() + e.Message);
                    transaction.Dispose();
                }
            }
            finally
            {
                if (transaction != null)
                {
                    transaction.Dispose();
                }
            }
        }

        /// <summary>
        /// Reports whether an entity carries extended data under the application name, reading it
        /// without changing anything.
        /// </summary>
        private bool HasTranslationTag(ObjectId id)
        {
            // The flag starts false and the catch path never sets it, so an id that cannot be
            // opened as an entity yields false after the error message is written.
            bool tagged = false;
            Document mdiActiveDocument = Plugin.DocumentManager.MdiActiveDocument;
            Editor editor = Plugin.DocumentManager.MdiActiveDocument.Editor;
            Database workingDatabase = HostApplicationServices.WorkingDatabase;
            Transaction transaction = workingDatabase.TransactionManager.StartTransaction();
            try
            {
                try
                {
                    Entity entity = (Entity)transaction.GetObject(id, OpenMode.ForRead);
                    ResultBuffer xDataForApplication = entity.GetXDataForApplication(StringTable.StringAt4590Len8());
                    tagged = (xDataForApplication != null);
                    // The buffer is only needed for the null test, so it is disposed right away
                    // when present.
                    xDataForApplication?.Dispose();
                    transaction.Commit();
                }
                catch (System.Exception e)
                {
                    editor.WriteMessage(StringTable.StringAt2574Len22() + e.Message);
                    transaction.Dispose();
                }
            }
            finally
            {
                if (transaction != null)
                {
                    transaction.Dispose();
                }
            }
            return tagged;
        }

        /// <summary>
        /// Keeps the ids whose entities are tagged and preserves their input order. An empty array
        /// returns an empty array, and every id costs one transaction.
        /// </summary>
        private ObjectId[] FilterTranslatable(ObjectId[] ids)
        {
            List<ObjectId> tagged = new List<ObjectId>();
            for (int i = 0; i < ids.Length; i++)
            {
                if (this.HasTranslationTag(ids[i]))
                {
                    tagged.Add(ids[i]);
                }
            }
            return tagged.ToArray();
        }

        /// <summary>
        /// Merges the translation keys of all attributes of one block reference into a single list
        /// with no repeats, in first-seen order; the reference's own keys are not read.
        /// </summary>
        private List<string> CollectBlockAttributeKeys(ObjectId id)
        {
            List<string> list = new List<string>();
            Database workingDatabase = HostApplicationServices.WorkingDatabase;
            Document mdiActiveDocument = Plugin.DocumentManager.MdiActiveDocument;
            Editor editor = Plugin.DocumentManager.MdiActiveDocument.Editor;
            DocumentLock documentLock = mdiActiveDocument.LockDocument();
            try
            {
                Transaction transaction = workingDatabase.TransactionManager.StartTransaction();
                try
                {
                    try
                    {
                        BlockReference blockReference = (BlockReference)transaction.GetObject(id, OpenMode.ForRead);
                        AttributeCollection attributeCollection = blockReference.AttributeCollection;
                        foreach (ObjectId attributeId in attributeCollection)
                        {
                            // Passing false drops the excluded default key described on
                            // GetEntityTranslationKeys. For example, attributes with keys [a, b]
                            // and [b, c] give [a, b, c].
                            List<string> keys = this.GetEntityTranslationKeys(attributeId, false);
                            foreach (string item in keys)
                            {
                                if (!list.Contains(item))
                                {
                                    list.Add(item);
                                }
                            }
                        }
                        transaction.Commit();
                    }
                    catch (System.Exception e)
                    {
                        editor.WriteMessage(StringTable.StringAt2574Len22() + e.Message);
                        transaction.Dispose();
                    }
                }
                finally
                {
                    if (transaction != null)
                    {
                        transaction.Dispose();
                    }
                }
            }
            finally
            {
                if (documentLock != null)
                {
                    documentLock.Dispose();
                }
            }
            // After an error, for example when the id is not a block reference, the list holds
            // whatever was merged before the failure, which may be empty.
            return list;
        }

        /// <summary>
        /// With includeDefault set to true every translation key is returned. With false, the single
        /// key equal to the excluded string table entry is skipped. The order follows the
        /// enumeration of the dictionary.
        /// </summary>
        public List<string> GetEntityTranslationKeys(ObjectId id, bool includeDefault = false)
        {
             Document mdiActiveDocument=Plugin.DocumentManager.MdiActiveDocument;
            List<string> list = new List<string>();
            DocumentLock documentLock = mdiActiveDocument.LockDocument();
            try
            {
                // The keys come from the dictionary that GetExtensionData returns for the id, read
                // while the document lock is held.
                Dictionary<string, string> dictionary = this.GetExtensionData(id);
                foreach (KeyValuePair<string, string> keyValuePair in dictionary)
                {
                    if (includeDefault)
                    {
                        list.Add(keyValuePair.Key);
                    }
                    else
                    {
                        if (keyValuePair.Key != StringTable.StringAt582Len6())
                        {
                            list.Add(keyValuePair.Key);
                        }
                    }
                }
            }
            finally
            {
                if (documentLock != null)
                {
                    documentLock.Dispose();
                }
            }
            return list;
        }

        /*
            Collection Name: 
            Global Name: SHOWUSEDLANGUAGES
            Local Name: SHOWUSEDLANGUAGES
            */
        [CommandMethod("SHOWUSEDLANGUAGES")]
        public void ShowUsedLanguages()
        {
            Document mdiActiveDocument = Plugin.DocumentManager.MdiActiveDocument;
            Editor editor = mdiActiveDocument.Editor;
            // The prompt text is built from localized entry 101, with the two option texts
            // inserted as its first and second arguments.
            string value = string.Format(GetLocalizedText(101), GetLocalizedText(60), GetLocalizedText(31));
            // The global keywords are built from the same two texts as the local ones, so the text
            // returned by the prompt can be compared directly against GetLocalizedText(60) and GetLocalizedText(31).
            string globalKeywords = string.Format(StringTable.StringAt5284Len14(), GetLocalizedText(60), GetLocalizedText(31));
            PromptKeywordOptions promptKeywordOptions = new PromptKeywordOptions(value, globalKeywords);
            // Pressing Enter without a choice picks the GetLocalizedText(31) option, which runs
            // ListUsedLanguages with its second argument set to true.
            promptKeywordOptions.Keywords.Default = GetLocalizedText(31);
            // Only OK and Keyword results are handled, so a cancelled or failed prompt does
            // nothing.
            PromptResult keywords = editor.GetKeywords(promptKeywordOptions);
            if (keywords.Status == PromptStatus.OK || keywords.Status == PromptStatus.Keyword)
            {
                string text = keywords.StringResult;
                // For input that IsFilePath accepts, each regex match is replaced by the character
                // whose hexadecimal code point is in group 1. For example, a group value of "41"
                // gives Convert.ToInt32 = 65 and the character "A".
                if (this.IsFilePath(text))
                {
                    text = Regex.Replace(text, StringTable.StringAt14474Len42(), delegate (Match match)
                    {
                        return char.ConvertFromUtf32(Convert.ToInt32(match.Groups[1].Value, 16));
                    });
                }
                // The two option texts map onto ListUsedLanguages with the second argument false
                // or true; any other text falls through without a call.
                if (text == GetLocalizedText(60))
                {
                    this.ListUsedLanguages(true, false);
                }
                if (text == GetLocalizedText(31))
                {
                    this.ListUsedLanguages(true, true);
                }
            }
        }

        /*
            Collection Name: TRANSLATOR
            Global Name: _CUSTOMTRANSLATIONS
            Local Name: CUSTOMTRANSLATIONS
            */
        [CommandMethod("TRANSLATOR", "_CUSTOMTRANSLATIONS", "CUSTOMTRANSLATIONS", CommandFlags.Modal)]
        public void ShowCustomTranslations()
        {
            // Nothing is shown unless Initialize returns zero or more.
            if (this.Initialize() >= 0)
            {
                // The reverse map is loaded only while TargetMappings is empty, so a loaded map is
                // reused on later runs, and a load that returns an empty map is tried again next
                // time.
                if (this.TargetMappings.Count == 0)
                {
                    this.TargetMappings = this.LoadReverseMap();
                }
                // The designer form receives this instance and is shown modally; it is disposed
                // once the dialog closes.
                DesignerForm form = new DesignerForm(this);
                form.ShowDialog();
                form.Dispose();
            }
        }

        private void CreateTranslationDialog()
        {
            // Builds a new panel from the current source, profile and source mappings and stores
            // it in the field, replacing any earlier panel, so values changed afterwards reach the
            // panel only after this method runs again.
            translationDialog = new TranslationPanel(ActiveSource, ActiveProfile, SourceMappings, this);
        }
    }
}
