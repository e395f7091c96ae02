/*
 * Runs the translation commands for the active drawing. TranslateSelection gathers translatable
 * entities and settles conflicts with the active profile. It then starts a worker task and polls
 * it on the UI thread to show progress and catch cancel key presses. TranslateEntities and
 * ApplyDefaultTranslation apply a chosen profile to the entities and redraw the display. The key
 * and value prompts match typed text against TargetMappings entries, either by the text before '>'
 * or by its uppercase-and-digit abbreviation. The mapping file in the host folder is read by
 * LoadForwardMap, and AppendMapping extends it and reloads SourceMappings afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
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
        /// <summary>
        /// With entityIds null, every entity matching the shared filter is selected. Otherwise the
        /// caller's ids are used. Both lists go through FilterTranslatable and conflict handling,
        /// and the rest is translated on a worker task. The UI thread stays in a polling loop until
        /// the worker ends, isBusy becomes true, or the user confirms a cancel.
        /// </summary>
        public void TranslateSelection(ObjectId[] entityIds = null)
        {
            Application.MainWindow.Focus();
            Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
            Editor editor = mdiActiveDocument.Editor;
            // The key filter stays installed for the whole run so the polling loop can read
            // SuppressKeys. Each exit path removes it, because a filter left behind would keep
            // watching keys after the command ends.
            KeyDownMessageFilter keyFilter = new KeyDownMessageFilter();
            System.Windows.Forms.Application.AddMessageFilter(keyFilter);
            // These shared fields are reset before any work starts. If isBusy were still true from
            // an earlier run, the polling loop below would end before its first pass.
            this.processState = ProcessState.Idle;
            this.commandDepth = 0;
            this.activeOps = 0;
            this.isBusy = false;
            this.cancelRequested = false;
            // The document stays locked for the whole run, including the time the worker task is
            // active. The finally block releases it on every path.
            DocumentLock documentLock = mdiActiveDocument.LockDocument();
            try
            {
                // context carries the owner, the entity ids and the collected keys to RunRefresh
                // on the worker thread. Its fields must be filled in before the task starts.
                CommandContext context = new CommandContext();
                context.owner = this;
                ObjectId[] objectIds = null;
                if (entityIds == null)
                {
                    TypedValue[] filterValues = new TypedValue[1];
                    // This is a single DXF group-code-0 filter. TranslateEntities and
                    // ApplyTranslatableFlag build the same filter.
                    filterValues[0] = new TypedValue(0, StringTable.StringAt12084Len208());
                    SelectionFilter filter = new SelectionFilter(filterValues);
                    PromptSelectionResult promptSelectionResult = editor.SelectAll(filter);
                    if (promptSelectionResult.Status != PromptStatus.OK)
                    {
                        editor.WriteMessage(string.Format(GetLocalizedText(33), Environment.NewLine));
                        // Every early return removes the key filter itself; the finally block
                        // removes it again, also when an exception is thrown.
                        System.Windows.Forms.Application.RemoveMessageFilter(keyFilter);
                        return;
                    }
                    else
                    {
                        objectIds = promptSelectionResult.Value.GetObjectIds();
                    }
                }
                else
                {
                    objectIds = entityIds;
                }
                // FilterTranslatable narrows the ids. Only its result is used from here on, for
                // the empty check, the conflict search and the worker.
                context.entityIds = this.FilterTranslatable(objectIds);
                int conflictCount;
                if (context.entityIds.Length == 0)
                {
                    System.Windows.Forms.Application.RemoveMessageFilter(keyFilter);
                    // The notice is shown only when this method made the selection itself. A
                    // caller-supplied list that filters down to nothing returns without a message.
                    if (entityIds == null)
                    {
                        MessageBox.Show(GetLocalizedText(88), StringTable.StringAt802Len20());
                    }
                    return;
                }

                // A true result from CheckRuntimeEnvironment ends the command before any conflict
                // search or progress setup.
                if (this.CheckRuntimeEnvironment())
                {
                    System.Windows.Forms.Application.RemoveMessageFilter(keyFilter);
                    return;
                }

                (int, ObjectId[]) conflictResult = this.FindConflictingEntities(context.entityIds, this.ActiveProfile);
                // Item1 is the number of entities that conflict with ActiveProfile, and Item2
                // holds their ids.
                conflictCount = conflictResult.Item1;
                ObjectId[] conflictingIds = conflictResult.Item2;
                if (conflictCount > 0)
                {
                    // The index of InstallPath among the three option strings picks the mode: 0 is
                    // Overwrite, 1 is Skip and 2 asks the user. Any other value gives -1, which
                    // matches no case. processState then stays Idle, so the conflicting entities
                    // are kept just as with Overwrite.
                    string[] modeOptions = new string[] { StringTable.StringAt600Len2(), StringTable.StringAt660Len2(), StringTable.StringAt1854Len2() }; switch (Array.IndexOf(modeOptions, InstallPath))
                    {
                        case 0:
                            processState = ProcessState.Overwrite;
                            break;
                        case 1:
                            processState = ProcessState.Skip;
                            break;
                        case 2:
                            {
                                int overwrite;
                                // The user is asked whenever there are conflicts; the answer No
                                // means Skip.
                                if (conflictCount != 0)
                                {
                                    overwrite = ((MessageBox.Show(string.Format(GetLocalizedText(184), this.ActiveProfile, Environment.NewLine), StringTable.StringAt802Len20(), MessageBoxButtons.YesNo) == DialogResult.Yes) ? 1 : 0);
                                }
                                else
                                {
                                    overwrite = 0;
                                }
                                if (overwrite != 0)
                                {
                                    processState = ProcessState.Overwrite;
                                }
                                else
                                {
                                    processState = ProcessState.Skip;
                                }

                                break;
                            }
                    }

                    if (processState == ProcessState.Skip)
                    {
                        // List.Remove drops the first matching id, so each conflicting id is taken
                        // out once.
                        List<ObjectId> list = context.entityIds.ToList<ObjectId>();
                        foreach (ObjectId item in conflictingIds)
                        {
                            list.Remove(item);
                        }

                        context.entityIds = list.ToArray();
                    }
                }

                    // Skip mode can remove every entity, so the list is checked again before any
                    // progress or worker setup.
                    if (context.entityIds.Length == 0)
                    {
                        System.Windows.Forms.Application.RemoveMessageFilter(keyFilter);
                        return;
                    }

                    try
                    {
                        // Any exception from Cucinc is swallowed, so the run continues without it.
                        Cucinc(new StringBuilder(StringTable.StringAt8668Len96()));
                    }
                    catch (System.Exception)
                    {
                    }

                    bool hasProgressMeter = true;
                    // hasProgressMeter records whether the status bar meter could be set up. When it
                    // could not, position updates and the final restore are both skipped.
                    try
                    {
                        SetStatusBarProgressMeter(string.Format(GetLocalizedText(11), ""), 0, 100);
                    }
                    catch (System.Exception)
                    {
                        hasProgressMeter = false;
                    }

                    // The keys are collected before the worker starts, because their count sets
                    // progressSteps below.
                    context.collectedKeys = this.CollectTranslatableStrings(context.entityIds);
                    int progressSteps = 0;
                    int chunkCount = (int)((double)context.collectedKeys.Count / 127.0) + 1;
                    if (context.collectedKeys.Count % 127 < 0)
                    {
                        progressSteps = chunkCount + 1;
                    }
                    else
                    {
                        // Example: 300 collected keys gives chunkCount = (int)(300 / 127.0) + 1
                        // = 3. Because a remainder is never negative for a non-negative count,
                        // progressSteps = 3 + 2 = 5. That value is the denominator of the progress
                        // percentage.
                        progressSteps = chunkCount + 2;
                    }

                    // activeOps becomes 1 before the task starts, while shownOps is 0. The first
                    // poll therefore moves the meter at once. Example: with progressSteps 5 it
                    // moves to 20 percent.
                    this.activeOps++;
                    editor.WriteMessage(StringTable.StringAt1308Len2() + GetLocalizedText(146) + StringTable.StringAt1308Len2());
                    // RunRefresh runs on a thread-pool thread. The editor thread stays in the loop
                    // below and pumps messages.
                    Task task = Task.Factory.StartNew(new Action(context.RunRefresh));
                    int shownOps = 0;
                    while (!task.IsCompleted && !this.isBusy)
                    {
                        // shownOps follows activeOps one step per poll. The meter is only
                        // repositioned when the worker has reported new progress since the last poll.
                        if (shownOps != this.activeOps)
                        {
                            if (hasProgressMeter)
                            {
                                // The percentage is activeOps over progressSteps and is capped at
                                // 100. Example: activeOps 2 with progressSteps 5 gives 40. The
                                // worker can push activeOps past progressSteps, and the cap keeps
                                // the meter in range when that happens.
                                int percent = (int)((double)this.activeOps / (double)progressSteps * 100.0);
                                if (percent > 100)
                                {
                                    percent = 100;
                                }

                                SetStatusBarProgressMeterPos(percent);
                            }

                            shownOps++;
                        }

                        // Each poll waits 80 ms, so the meter and the key check update a little
                        // over twelve times a second.
                        Thread.Sleep(80);
                        // Message pumping is done under the lock on moduleHandle. Any other code
                        // that locks the same object therefore cannot run at the same time as
                        // DoEvents or the confirm dialog.
                        lock (this.moduleHandle)
                        {
                            System.Windows.Forms.Application.DoEvents();
                        }

                        // SuppressKeys is set by the message filter. A key press during the run
                        // leads to a confirm dialog.
                        if (keyFilter.SuppressKeys)
                        {
                            DialogResult result = DialogResult.No;
                            lock (this.moduleHandle)
                            {
                                ConfirmDialog confirmDialog = new ConfirmDialog(GetLocalizedText(92), GetLocalizedText(144), true, "");
                                result = confirmDialog.ResolveResult();
                            }

                            if (result == DialogResult.Yes)
                            {
                                // Breaking out only stops the polling. task.Wait below still
                                // blocks until the worker returns.
                                this.cancelRequested = true;
                                break;
                            }

                            // On No the flag is cleared, so a later key press asks again instead
                            // of reopening the dialog on every poll.
                            keyFilter.SuppressKeys = false;
                        }
                    }

                    try
                    {
                        // Wait rethrows any worker exception wrapped in an AggregateException.
                        // Only its inner exception is shown, and the rest of the cleanup still
                        // runs.
                        task.Wait();
                    }
                    catch (AggregateException ex)
                    {
                        System.Exception innerException = ex.InnerException;
                        MessageBox.Show(StringTable.StringAt8404Len14() + ((innerException != null) ? innerException.ToString() : null));
                    }

                    // ProgressSink is cleared on both the completed and the cancelled path, before
                    // the status bar is restored.
                    ProgressSink.Clear();
                    if (hasProgressMeter)
                    {
                        RestoreStatusBar();
                    }

                    // The closing message depends only on cancelRequested, whether the worker
                    // finished or the user confirmed a cancel.
                    if (this.cancelRequested)
                    {
                        editor.WriteMessage(string.Format(GetLocalizedText(51), Environment.NewLine));
                    }
                    else
                    {
                        editor.WriteMessage(string.Format(GetLocalizedText(32), Environment.NewLine));
                    }

                    editor.WriteMessage(StringTable.StringAt1308Len2());
                    System.Windows.Forms.Application.DoEvents();
                }
                finally
                {
                    // documentLock is a DocumentLock (disposable) - dispose it at end.
                    if (documentLock != null) documentLock.Dispose();
                    System.Windows.Forms.Application.RemoveMessageFilter(keyFilter);
                }

            // This runs only when the method ends normally. Early returns leave commandDepth,
            // activeOps and processState as they were set at the start.
            System.Windows.Forms.Application.RemoveMessageFilter(keyFilter);
            this.commandDepth = 0;
            this.activeOps = 0;
            this.processState = ProcessState.Idle;
        }

        /// <summary>
        /// SourceMappings is loaded on first use. With useDefaultKey, ActiveProfile is switched to
        /// the fixed key for one TranslateEntities call and then put back. Without it, the user
        /// picks a key and that key stays active afterwards.
        /// </summary>
        public void ApplyDefaultTranslation(bool useDefaultKey = false, bool forceUpdate = false)
        {
            Application.MainWindow.Focus();
            if (this.SourceMappings.Count == 0)
            {
                this.SourceMappings = this.LoadForwardMap();
            }

            Database database = HostApplicationServices.WorkingDatabase;
            Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
            Editor editor = mdiActiveDocument.Editor;
            // text keeps the previous ActiveProfile, but only when useDefaultKey is true, so it
            // can be restored after translating.
            string text = "";
            if (useDefaultKey)
            {
                text = this.ActiveProfile;
            }

            this.ActiveProfile = (useDefaultKey ? StringTable.StringAt582Len6() : this.PromptForKey(this.ActiveProfile));
            // The empty language makes TranslateEntities use the ActiveProfile that was just set,
            // and the null selection makes it translate every matching entity.
            this.TranslateEntities("", forceUpdate, null);
            if (useDefaultKey)
            {
                this.ActiveProfile = text;
            }
        }

        /// <summary>
        /// With no selection, every id is returned. Otherwise the user is asked only when the
        /// entities outside the selection have pending changes for language. A Yes widens the
        /// result to all ids, and any other answer keeps the selection.
        /// </summary>
        private ObjectId[] ResolveSelection(ObjectId[] allIds, ObjectId[] selectedIds, string language)
        {
            bool hasOtherChanges = false;
            bool translateAll = false;
            if (selectedIds != null)
            {
                // Except returns the distinct ids of allIds that are not in the selection.
                ObjectId[] otherIds = allIds.Except(selectedIds).ToArray<ObjectId>();
                if (this.HasPendingChanges(otherIds, language))
                {
                    hasOtherChanges = true;
                }

                if (hasOtherChanges)
                {
                    ConfirmDialog confirmDialog = new ConfirmDialog(string.Format(GetLocalizedText(147), Environment.NewLine), GetLocalizedText(148), false, GetLocalizedText(147));
                    if (confirmDialog.ResolveResult() == DialogResult.Yes)
                    {
                        translateAll = true;
                    }
                }

                if (translateAll)
                {
                    return allIds;
                }

                return selectedIds;
            }
            else
            {
                return allIds;
            }
        }

        /// <summary>
        /// Every entity matching the shared filter is selected. The result is narrowed through
        /// ResolveSelection when selectedIds is given. ApplyTranslation then runs on each entity,
        /// and the database language is set and the display redrawn only when at least one entity
        /// changed.
        /// </summary>
        public void TranslateEntities(string language = "", bool forceUpdate = false, ObjectId[] selectedIds = null)
        {
            Application.MainWindow.Focus();
            // A null, empty or whitespace language falls back to ActiveProfile.
            language = (String.IsNullOrWhiteSpace(language) ? this.ActiveProfile : language);
            Database database = HostApplicationServices.WorkingDatabase;
            Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
            Editor editor = mdiActiveDocument.Editor;
            DocumentLock documentLock = mdiActiveDocument.LockDocument();
            try
            {
                TypedValue[] filterValues = new TypedValue[1];
                filterValues[0] = new TypedValue(0, StringTable.StringAt12084Len208());
                SelectionFilter filter = new SelectionFilter(filterValues);
                PromptSelectionResult promptSelectionResult = editor.SelectAll(filter);
                // When the select-all fails, the method returns with no message. The finally block
                // still releases the lock.
                if (promptSelectionResult.Status != PromptStatus.OK)
                {
                    return;
                }
                else
                {
                    ObjectId[] objectIds = promptSelectionResult.Value.GetObjectIds();
                    ObjectId[] targetIds = null;
                    if (selectedIds == null)
                    {
                        targetIds = objectIds;
                    }
                    else
                    {
                        targetIds = this.ResolveSelection(objectIds, selectedIds, language);
                    }

                    bool changed = false;
                    // Every target is processed even after a change has been found. changed is set
                    // if any call returns true.
                    foreach (ObjectId id in targetIds)
                    {
                        if (this.ApplyTranslation(id, language, forceUpdate))
                            changed = true;
                    }

                    if (!changed)
                    {
                        // The two messages tell apart the fixed key, which is also used by
                        // ApplyDefaultTranslation and IsTranslatable, from any other language.
                        if (language == StringTable.StringAt582Len6())
                        {
                            MessageBox.Show(GetLocalizedText(138), StringTable.StringAt802Len20());
                        }
                        else
                        {
                            MessageBox.Show(GetLocalizedText(22), StringTable.StringAt802Len20());
                        }
                    }
                    else
                    {
                        // The database language is recorded only when something actually changed,
                        // so a run with no effect leaves the stored language as it was.
                        this.UpdateDatabaseLanguage(database, language);
                        // Triggers a full update of the current document's display.
                        editor.Regen();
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
        }

        /// <summary>
        /// Writes each TargetMappings value up to its first '&gt;' on its own line. A value with no
        /// '&gt;' is written whole.
        /// </summary>
        private void ListEntries()
        {
            Database database = HostApplicationServices.WorkingDatabase;
            Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
            Editor editor = mdiActiveDocument.Editor;
            foreach (KeyValuePair<string, string> keyValuePair in this.TargetMappings)
            {
                string[] parts = keyValuePair.Value.Split(new char[] { '>' });
                editor.WriteMessage(parts[0]);
                editor.WriteMessage(Environment.NewLine);
            }
        }

        /// <summary>
        /// Builds a prompt from the SourceMappings keys when there are fewer than 15 of them, then
        /// matches the answer against TargetMappings values. currentKey is returned when there are
        /// no mappings, when the prompt is cancelled, when nothing matches, or when the match is
        /// ActiveSource.
        /// </summary>
        private string PromptForKey(string currentKey)
        {
            Database database = HostApplicationServices.WorkingDatabase;
            Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
            Editor editor = mdiActiveDocument.Editor;
            string prompt = string.Format(GetLocalizedText(3), Environment.NewLine);
            PromptStringOptions promptStringOptions;
            if (SourceMappings.Count < 15)
            {
                prompt = prompt + StringTable.StringAt2972Len4();
                foreach (KeyValuePair<string, string> keyValuePair in this.SourceMappings)
                {
                    string[] keyParts = keyValuePair.Key.Split(new char[] { '>' });
                    prompt = prompt + keyParts[0] + StringTable.StringAt2232Len2();
                }
                // The last character of the prompt built so far is dropped before the closing text
                // is appended.
                prompt = prompt.Substring(0, prompt.Length - 1) + StringTable.StringAt6380Len26();
            }
            else
            {
                prompt = prompt + StringTable.StringAt5992Len28();
            }

            // With no mappings there is nothing to offer, so currentKey comes back without
            // prompting.
            if (SourceMappings.Count > 0)
                promptStringOptions = new PromptStringOptions(prompt);
            else
                return currentKey;

            // When no value equals currentKey, FirstOrDefault yields a default pair whose Key is
            // null. The IsNullOrEmpty test then skips setting a default.
            string currentName = this.SourceMappings.FirstOrDefault((KeyValuePair<string, string> pair) => pair.Value == currentKey).Key;
            if (currentKey != StringTable.StringAt582Len6() && !string.IsNullOrEmpty(currentName))
                promptStringOptions.DefaultValue = currentName;
            // A single mapping becomes the default, replacing any default set just above.
            if (this.SourceMappings.Count == 1)
            {
                KeyValuePair<string, string> keyValuePair = this.SourceMappings.First<KeyValuePair<string, string>>();
                promptStringOptions.DefaultValue = keyValuePair.Key;
            }

            PromptResult answer = editor.GetString(promptStringOptions);
            if (answer.Status == PromptStatus.OK)
            {
                // This answer prints the entries and asks again. The recursion repeats as long as
                // the user keeps giving it.
                if (answer.StringResult == StringTable.StringAt5546Len2())
                {
                    this.ListEntries();
                    return this.PromptForKey(currentKey);
                }

                using (Dictionary<string, string>.Enumerator enumerator = this.TargetMappings.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        KeyValuePair<string, string> entry = enumerator.Current;
                        string[] valueParts = entry.Value.Split(new char[] { '>' });
                        // The abbreviation keeps only uppercase letters and digits. Example: "Foo
                        // Bar 2" gives "FB2".
                        string abbreviation = new string(valueParts[0].Where((char c) => char.IsUpper(c) || char.IsDigit(c)).ToArray<char>());
                        // An answer matches when it equals the text before '>' or its
                        // abbreviation. Both comparisons are case-sensitive.
                        if (!(valueParts[0] == answer.StringResult) && !(abbreviation == answer.StringResult))
                        {
                            continue;
                        }

                        // The key is looked up again by value. When several entries share a value,
                        // the first key with that value is returned, which can differ from
                        // entry.Key.
                        string id = this.TargetMappings.FirstOrDefault((KeyValuePair<string, string> pair) => pair.Value == entry.Value).Key;
                        // Choosing the key equal to ActiveSource is refused with a message, and
                        // currentKey is kept.
                        if (id == this.ActiveSource)
                        {
                            MessageBox.Show(string.Format(GetLocalizedText(149), id), GetLocalizedText(151));
                            return currentKey;
                        }

                        return id;
                    }
                }

                // When no entry matched, the user sees a message and the previous key is kept.
                editor.WriteMessage(GetLocalizedText(97));
                editor.WriteMessage(Environment.NewLine);
                return currentKey;
            }
            else
            {
                return currentKey;
            }
        }

        /// <summary>
        /// Asks for a target value. This works like PromptForKey, but also accepts the GetLocalizedText(29)
        /// option, returned lowercased, and it rejects the active profile.
        /// </summary>
        private string PromptForValue(string currentValue)
        {
            Database database = HostApplicationServices.WorkingDatabase;
            Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
            Editor editor = mdiActiveDocument.Editor;
            string prompt = string.Format(GetLocalizedText(30), Environment.NewLine);
            // The GetLocalizedText(29) option always comes first in the prompt, before any mapping
            // names. The names listed come from SourceMappings keys, while answers are matched
            // against TargetMappings values.
            prompt = prompt + GetLocalizedText(29) + StringTable.StringAt2232Len2();

            PromptStringOptions promptStringOptions;

            if (SourceMappings.Count < 15)
            {
                foreach (KeyValuePair<string, string> keyValuePair in this.SourceMappings)
                {
                    string[] keyParts = keyValuePair.Key.Split(new char[] { '>' });
                    prompt = prompt + keyParts[0] + StringTable.StringAt2232Len2();
                }
                prompt = prompt.Substring(0, prompt.Length - 1) + StringTable.StringAt6380Len26();
            }
            else
            {
                prompt = prompt + StringTable.StringAt5546Len24();
            }
            promptStringOptions = new PromptStringOptions(prompt);

            // The default is the key whose value equals currentValue. If no key has that value,
            // the default is the GetLocalizedText(29) option.
            if (this.SourceMappings.ContainsValue(currentValue))
            {
                promptStringOptions.DefaultValue = this.SourceMappings.FirstOrDefault((KeyValuePair<string, string> pair) => pair.Value == currentValue).Key;
            }
            else
            {
                promptStringOptions.DefaultValue = GetLocalizedText(29);
            }
            PromptResult answer = editor.GetString(promptStringOptions);
            if (answer.Status == PromptStatus.OK)
            {
                if (answer.StringResult == StringTable.StringAt5546Len2())
                {
                    this.ListEntries();
                    return this.PromptForValue(currentValue);
                }
                else if (answer.StringResult == GetLocalizedText(29))
                {
                    return GetLocalizedText(29).ToLower();
                }

                using (Dictionary<string, string>.Enumerator enumerator = this.TargetMappings.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        KeyValuePair<string, string> entry = enumerator.Current;
                        string[] valueParts = entry.Value.Split(new char[] { '>' });
                        // The matching rule is the same as in PromptForKey: the text before '>' or
                        // its uppercase-and-digit abbreviation, compared case-sensitively.
                        string abbreviation = new string(valueParts[0].Where((char c) => char.IsUpper(c) || char.IsDigit(c)).ToArray<char>());
                        if (!(valueParts[0] == answer.StringResult) && !(abbreviation == answer.StringResult))
                        {
                            continue;
                        }

                        string id = this.TargetMappings.FirstOrDefault((KeyValuePair<string, string> pair) => pair.Value == entry.Value).Key;
                        if (id == this.ActiveProfile)
                        {
                            MessageBox.Show(string.Format(GetLocalizedText(150), id), GetLocalizedText(152));
                            return currentValue;
                        }

                        return id;
                    }
                }

                editor.WriteMessage(GetLocalizedText(97));
                editor.WriteMessage(Environment.NewLine);
                return currentValue;
            }
            else
            {
                return currentValue;
            }
        }

        /// <summary>
        /// Every attribute is checked, with no early exit. If opening the entity or reading an
        /// attribute throws, the error is written to the editor and the method returns whatever
        /// result held at that point.
        /// </summary>
        private bool HasAttributeNamed(ObjectId blockId, string name)
        {
            bool result = false;
            Database database = HostApplicationServices.WorkingDatabase;
            Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
            Editor editor = mdiActiveDocument.Editor;
            Transaction transaction = database.TransactionManager.StartTransaction();
            try
            {
                // If blockId is not a block reference, the cast throws and the catch path is
                // taken.
                BlockReference blockReference = (BlockReference)transaction.GetObject(blockId, OpenMode.ForRead);
                AttributeCollection attributeCollection = blockReference.AttributeCollection;
                foreach (object obj in attributeCollection)
                {
                    ObjectId attributeId = (ObjectId)obj;
                    if (this.AttributeHasName(attributeId, name))
                        result = true;
                }

                transaction.Commit();
            }
            catch (System.Exception ex)
            {
                editor.WriteMessage(StringTable.StringAt2574Len22() + ex.ToString());
                transaction.Dispose();
            }
            finally
            {
                if (transaction != null) transaction.Dispose();
            }

            return result;
        }

        /// <summary>
        /// Like HasAttributeNamed, except that any failure returns true. An entity that cannot be
        /// read is therefore treated as having translatable attributes.
        /// </summary>
        private bool HasTranslatableAttributes(ObjectId blockId)
        {
            bool result = false;
            Database database = HostApplicationServices.WorkingDatabase;
            Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
            Editor editor = mdiActiveDocument.Editor;
            Transaction transaction = database.TransactionManager.StartTransaction();
            try
            {
                BlockReference blockReference = (BlockReference)transaction.GetObject(blockId, OpenMode.ForRead);
                AttributeCollection attributeCollection = blockReference.AttributeCollection;
                foreach (object obj in attributeCollection)
                {
                    ObjectId attributeId = (ObjectId)obj;
                    if (this.IsTranslatableAttribute(attributeId))
                    {
                        result = true;
                    }
                }

                transaction.Commit();
            }
            catch (System.Exception ex)
            {
                editor.WriteMessage(StringTable.StringAt2574Len22() + ex.ToString());
                transaction.Dispose();
                return true;
            }
            finally
            {
                if (transaction != null) transaction.Dispose();
            }

            return result;
        }

        /// <summary>
        /// Returns an empty string when the extension data has no entry for key.
        /// </summary>
        private string GetExtensionValue(ObjectId entityId, string key)
        {
            string result = "";
            Dictionary<string, string> dictionary = this.GetExtensionData(entityId);
            if (dictionary.ContainsKey(key))
            {
                result = dictionary[key];
            }

            return result;
        }

        /// <summary>
        /// The lookup uses the keys that GetEntityTranslationKeys(entityId, true) gives. An empty
        /// new list is returned when key is absent.
        /// </summary>
        private List<string> GetExtensionList(ObjectId entityId, string key)
        {
            List<string> result = new List<string>();
            Dictionary<string, List<string>> dictionary = this.GetExtensionListData(entityId, this.GetEntityTranslationKeys(entityId, true));
            if (dictionary.ContainsKey(key))
            {
                result = dictionary[key];
            }

            return result;
        }

        /// <summary>
        /// The first GetDirectoryName gives the assembly's folder, and the second gives its parent.
        /// The file is copied from a subfolder of that parent into the host folder, overwriting any
        /// existing copy. If the source is missing, nothing happens.
        /// </summary>
        public void EnsureConfigFile()
        {
            string directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            directoryName = Path.GetDirectoryName(directoryName);
            if (File.Exists(Path.Combine(directoryName, StringTable.StringAt1048Len30(), StringTable.StringAt4646Len30())))
            {
                File.Copy(Path.Combine(directoryName, StringTable.StringAt1048Len30(), StringTable.StringAt4646Len30()), Path.Combine(GetHostFolder(), StringTable.StringAt4646Len30()), true);
            }
        }

        /// <summary>
        /// Each non-blank line is split on '|'. The key is the first field up to its first '&gt;',
        /// and the value is the second field. Example: "A&gt;x|B" maps "A" to "B". Any failure is
        /// logged, including a missing file, a line with no '|' or a repeated key. The file is then
        /// restored through EnsureConfigFile and read once more, and a second failure propagates.
        /// </summary>
        public Dictionary<string, string> LoadForwardMap()
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            try
            {
                foreach (string line in File.ReadLines(Path.Combine(GetHostFolder(), StringTable.StringAt4646Len30())))
                {
                    if (!string.IsNullOrWhiteSpace(line))
                    {
                        string[] lineParts = line.Split(new char[] { '|' });
                        string[] nameParts = lineParts[0].Split(new char[] { '>' });
                        dictionary.Add(nameParts[0], lineParts[1]);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(StringTable.StringAt2574Len22() + ex.Message);
                this.EnsureConfigFile();
                dictionary = new Dictionary<string, string>();
                foreach (string line in File.ReadLines(Path.Combine(GetHostFolder(), StringTable.StringAt4646Len30())))
                {
                    if (!string.IsNullOrWhiteSpace(line))
                    {
                        string[] lineParts = line.Split(new char[] { '|' });
                        string[] nameParts = lineParts[0].Split(new char[] { '>' });
                        dictionary.Add(nameParts[0], lineParts[1]);
                    }
                }
            }

            return dictionary;
        }

        /// <summary>
        /// Reads a file next to the assembly rather than in the host folder. Each non-blank line is
        /// stored whole under its second '|' field. A repeated second field or a line with no '|'
        /// throws, because nothing catches here.
        /// </summary>
        public Dictionary<string, string> LoadReverseMap()
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            string directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            foreach (string line in File.ReadLines(Path.Combine(directoryName, StringTable.StringAt4638Len38())))
            {
                if (!string.IsNullOrWhiteSpace(line))
                {
                    string[] lineParts = line.Split(new char[] { '|' });
                    string[] nameParts = lineParts[0].Split(new char[] { '>' });
                    dictionary.Add(lineParts[1], line);
                }
            }

            return dictionary;
        }

        /// <summary>
        /// This checks the dictionary's values, not its keys.
        /// </summary>
        private bool HasMappedValue(string key)
        {
            return this.SourceMappings.ContainsValue(key);
        }

        /// <summary>
        /// Nothing is written when key is already a SourceMappings value. Otherwise the
        /// TargetMappings entry for key is appended and the file is reloaded. A key missing from
        /// TargetMappings throws before anything is written.
        /// </summary>
        public void AppendMapping(string key)
        {
            if (!this.HasMappedValue(key))
            {
                string text = Path.Combine(GetHostFolder(), StringTable.StringAt4646Len30());
                using (StreamWriter streamWriter = File.AppendText(text))
                {
                    // WriteLine leaves a line break at the end of the file. The prefix is written
                    // in front of the entry, and the trim below removes the trailing break.
                    streamWriter.WriteLine(StringTable.StringAt1308Len2() + this.TargetMappings[key]);
                }

                string content = File.ReadAllText(text);
                // Every trailing '\r' and '\n' is removed, so the file always ends without a line
                // break.
                File.WriteAllText(text, content.TrimEnd(Environment.NewLine.ToCharArray()));
                // SourceMappings is rebuilt from the file, so HasMappedValue sees the new entry on
                // the next call.
                this.SourceMappings = this.LoadForwardMap();
            }
        }

        /// <summary>
        /// With selectAll, every entity matching filter is returned. Otherwise an existing implied
        /// selection is reused or replaced according to a system variable, which counts as 1 when
        /// it reads null. Without an implied selection, the user is prompted with message.
        /// </summary>
        public PromptSelectionResult SelectEntities(string message, SelectionFilter filter, bool singleOnly = false, bool selectAll = false)
        {
            Database database = HostApplicationServices.WorkingDatabase;
            Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
            PromptSelectionResult result;
            Editor editor = mdiActiveDocument.Editor;
            DocumentLock documentLock = mdiActiveDocument.LockDocument();
            try
            {
                PromptSelectionOptions promptSelectionOptions = new PromptSelectionOptions();
                promptSelectionOptions.MessageForAdding = message;
                promptSelectionOptions.SingleOnly = singleOnly;
                promptSelectionOptions.SinglePickInSpace = true;
                if (selectAll)
                {
                    result = editor.SelectAll(filter);
                }
                else
                {
                    if (editor.SelectImplied().Status == PromptStatus.OK)
                    {
                        object systemVariable = Application.GetSystemVariable(StringTable.StringAt4890Len18());
                        int variableValue = 1;
                        if (systemVariable != null)
                        {
                            variableValue = Convert.ToInt32(systemVariable);
                        }

                        PromptSelectionResult promptSelectionResult = editor.SelectImplied();
                        if (variableValue == 1)
                        {
                            ObjectId[] objectIds = promptSelectionResult.Value.GetObjectIds();
                            ObjectId[] filteredIds = this.FilterSelectedIds(objectIds);
                            if (filteredIds.Length != 0)
                            {
                                // The arrays are compared by reference. The implied selection is
                                // reused unchanged only when FilterSelectedIds returns the same
                                // array instance it was given.
                                if (objectIds == filteredIds)
                                {
                                    result = promptSelectionResult;
                                    return result;
                                }

                                // The implied selection is swapped for the filtered ids and read
                                // back, so the result holds only those ids.
                                editor.RemoveImpliedSelection(objectIds);
                                editor.AddImpliedSelection(filteredIds);
                                result = editor.SelectImplied();
                                return result;
                            }
                            else
                            {
                                // When none of the picked ids pass the filter, the implied
                                // selection is cleared and the user is prompted instead.
                                editor.RemoveImpliedSelection(objectIds);
                                result = editor.GetSelection(promptSelectionOptions, filter);
                                return result;
                            }
                        }
                        else
                        {
                            // For any value other than 1, the implied selection is discarded and
                            // the user is always prompted.
                            ObjectId[] pickedIds = promptSelectionResult.Value.GetObjectIds();
                            editor.RemoveImpliedSelection(pickedIds);
                            result = editor.GetSelection(promptSelectionOptions, filter);
                            return result;
                        }
                    }
                    else
                    {
                        result = editor.GetSelection(promptSelectionOptions, filter);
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

            return result;
        }

        /// <summary>
        /// Returns true only when the entity's extension data holds an entry under the fixed key.
        /// Null data or a missing entry gives false.
        /// </summary>
        public bool IsTranslatable(ObjectId entityId)
        {
            Dictionary<string, string> dictionary = this.GetExtensionData(entityId);
            if (dictionary != null)
            {
                if (dictionary.ContainsKey(StringTable.StringAt582Len6()))
                {
                    return true;
                }

                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Offers two keywords, with GetLocalizedText(60) as the default. The chosen keyword
        /// decides between picking entities and marking every matching entity.
        /// </summary>
        [CommandMethod("TRANSLATOR", "_SETTRANSLATABLE", "SETTRANSLATABLE", CommandFlags.Modal)]
        public void SetTranslatable()
        {
            Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
            Editor editor = mdiActiveDocument.Editor;
            string message = string.Format(GetLocalizedText(103), GetLocalizedText(60), GetLocalizedText(31));
            string keywordList = string.Format(StringTable.StringAt5284Len14(), GetLocalizedText(60), GetLocalizedText(31));
            PromptKeywordOptions promptKeywordOptions = new PromptKeywordOptions(message, keywordList);
            promptKeywordOptions.Keywords.Default = GetLocalizedText(60);
            PromptResult keywords = editor.GetKeywords(promptKeywordOptions);
            if (keywords.Status == PromptStatus.OK)
            {
                string text = keywords.StringResult;
                // When IsFilePath accepts the answer, group 1 of each regex match is parsed as
                // hexadecimal and replaced by the character with that code. Example: a group of
                // "41" becomes 'A'.
                if (this.IsFilePath(text))
                    text = Regex.Replace(text, StringTable.StringAt14474Len42(), (Match match) => ((char)Convert.ToInt32(match.Groups[1].Value, 16)).ToString());
                // The GetLocalizedText(60) keyword prompts for a selection, and the GetLocalizedText(31) keyword
                // applies to all matching entities.
                if (text == GetLocalizedText(60))
                    this.ApplyTranslatableFlag(false);
                if (text == GetLocalizedText(31))
                    this.ApplyTranslatableFlag(true);
            }
        }

        /// <summary>
        /// The filtered set comes from SelectEntities or from a select-all, and MarkTranslatable
        /// receives its ids. SelectEntities takes its own document lock inside this one. On a
        /// cancelled or failed selection, a message is written and nothing is marked.
        /// </summary>
        public void ApplyTranslatableFlag(bool selectAll = false)
        {
            Application.MainWindow.Focus();
            Database database = HostApplicationServices.WorkingDatabase;
            Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
            Editor editor = mdiActiveDocument.Editor;
            DocumentLock documentLock = mdiActiveDocument.LockDocument();
            try
            {
                SelectionFilter filter = new SelectionFilter(new TypedValue[]
                {
                    new TypedValue(0, StringTable.StringAt12084Len208())
                });
                PromptSelectionResult promptSelectionResult = null;
                if (selectAll)
                {
                    promptSelectionResult = editor.SelectAll(filter);
                }
                else
                {
                    promptSelectionResult = SelectEntities(string.Format(GetLocalizedText(54), Environment.NewLine), filter, false, false);
                }

                if (promptSelectionResult.Status != PromptStatus.OK)
                {
                    editor.WriteMessage(string.Format(GetLocalizedText(25), Environment.NewLine));
                    return;
                }
                ObjectId[] objectIds = promptSelectionResult.Value.GetObjectIds();
                MarkTranslatable(objectIds);
            }
            finally
            {
                if (documentLock != null) documentLock.Dispose();
            }
        }

        /// <summary>
        /// Works like SetTranslatable, but with a different prompt text, and it passes the choice
        /// to ApplyUntranslatableFlag.
        /// </summary>
        [CommandMethod("TRANSLATOR", "_UNSETTRANSLATABLE", "UNSETTRANSLATABLE", CommandFlags.Modal)]
        public void UnsetTranslatable()
        {
            Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
            Editor editor = mdiActiveDocument.Editor;
            string message = string.Format(GetLocalizedText(104), GetLocalizedText(60), GetLocalizedText(31));
            string keywordList = string.Format(StringTable.StringAt5284Len14(), GetLocalizedText(60), GetLocalizedText(31));
            PromptKeywordOptions promptKeywordOptions = new PromptKeywordOptions(message, keywordList);
            promptKeywordOptions.Keywords.Default = GetLocalizedText(60);
            PromptResult keywords = editor.GetKeywords(promptKeywordOptions);
            if (keywords.Status == PromptStatus.OK)
            {
                string text = keywords.StringResult;
                // The answer is decoded the same way as in SetTranslatable before it is compared
                // with the keywords.
                if (this.IsFilePath(text))
                    text = Regex.Replace(text, StringTable.StringAt14474Len42(), (Match match) => ((char)Convert.ToInt32(match.Groups[1].Value, 16)).ToString());
                if (text == GetLocalizedText(60))
                    this.ApplyUntranslatableFlag(false);
                if (text == GetLocalizedText(31))
                    this.ApplyUntranslatableFlag(true);
            }
        }
    }
}
