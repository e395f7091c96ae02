/*
 * Runs a command-line text translation tool inside a CAD host. The -TRANSLATEDWG command calls
 * Initialize and then loops over keyword prompts, sending each choice to a routine that translates
 * selected entities, the whole drawing or a nested entity, edits stored per-language texts, or
 * toggles settings. Initialize reads settings from an INI file in the host folder and copies a
 * default file there if it is missing. It then loads the forward and reverse mappings and
 * registers the drawing's profile and used languages. Text is split into tokens, and each
 * translatable token is taken from a known translation, then the ProgressSink cache, then
 * TMOD.TModule.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Teigha.DatabaseServices;
using Teigha.Runtime;
using LanlaZa.ApplicationServices;
using LanlaZa.EditorInput;
using IniFiles;
using Application = LanlaZa.ApplicationServices.Core.Application;

namespace TranslationUi
{
    public partial class CadExtension : IExtensionApplication
    {
        //Translate empty texts for lookups
        private static void TranslateEntry(Dictionary<string, string> dic, string currentLanguage, string sourceLanguage) {
            // Fills dic[currentLanguage] from the original text held under a fixed key. That text
            // may be a description and a value joined by a separator; in that case both halves are
            // translated token by token and joined again with the same separator.
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;

            // A source language equal to this constant becomes empty for the translation call, but
            // the cache lookup below maps empty back to the constant, so cache keys stay the same
            // either way.
            if (sourceLanguage.ToLower() == StringTable.StringAt862Len8()) {
                sourceLanguage = "";
            }
            var origStr = dic[StringTable.StringAt582Len6()];
            var isMLeader = true;

            var splitPosition = origStr.IndexOf(StringTable.StringAt2820Len4());
            string desStr = "";
            string valueStr = "";
            // Without the separator the whole text is the description, isMLeader is false, and
            // only desOut[0] ends up in the result.
            if (splitPosition != -1) {
                desStr = origStr.Substring(0, splitPosition);
                valueStr = origStr.Substring(splitPosition + StringTable.StringAt2820Len4().Length);
            } else {
                desStr = origStr;
                isMLeader = false;
            }

            string[] desOut = {
        desStr,
        valueStr};

            // Both halves are always processed. When there is no split, the second half is empty,
            // and the result ignores it.
            for (int i = 0; i < 2; i++) {
                string cleanWords = "";
                var desArr = desOut[i].Split(new string[] { StringTable.StringAt11742Len4() }, StringSplitOptions.None);

                try {
                    foreach (var s in desArr) {
                        string translatedWord = "";
                        // Token order is fixed: a known translation (reported on the command
                        // line), then the cache, then a live request. Non-translatable tokens pass
                        // through unchanged, and empty tokens add nothing but a separator.
                        if (IsTranslatableWord(s)) {
                            string knownWord = FindKnownTranslation(s, currentLanguage);
                            if (!string.IsNullOrWhiteSpace(knownWord)) {
                                translatedWord = knownWord;
                                ed.WriteMessage(string.Format(GetLocalizedText(141), knownWord, s));
                                ed.WriteMessage(Environment.NewLine);
                            } else {
                                string cachedWord = ProgressSink.Lookup(sourceLanguage == "" ? StringTable.StringAt862Len8() : sourceLanguage, s, currentLanguage);
                                if (!string.IsNullOrWhiteSpace(cachedWord)) {
                                    translatedWord = cachedWord;
                                } else {
                                    translatedWord = TMOD.TModule.doTranslation(s, currentLanguage, sourceLanguage);
                                }
                            }
                        } else {
                            if (!string.IsNullOrEmpty(s)) translatedWord = s;
                        }

                        cleanWords = String.Concat(cleanWords, translatedWord, StringTable.StringAt11742Len4());
                    }
                    desOut[i] = cleanWords.Substring(0, cleanWords.Length - (2));
                } catch (System.Net.Http.HttpRequestException) //Lost Connection
                {
                    string text = GetLocalizedText(183);
                    MessageBox.Show(string.Format(text, dic[StringTable.StringAt582Len6()]), StringTable.StringAt802Len20());
                } catch (System.Exception) {
                    string text = GetLocalizedText(50);
                    MessageBox.Show(string.Format(text, dic[StringTable.StringAt582Len6()], Environment.NewLine), StringTable.StringAt802Len20());
                }
            }
            if (isMLeader) {
                dic[currentLanguage] = String.Concat(desOut[0], StringTable.StringAt2820Len4(), desOut[1]);
            } else {
                dic[currentLanguage] = desOut[0];
            }
        }

        /// <summary>
        /// Passes the host-folder database path, the composed output path, three table names and
        /// TargetMappings to DatabaseManager and runs its Upgrade. This is the last step of
        /// Initialize.
        /// </summary>
        private void SendReport() {
            string databasePath = Path.Combine(GetHostFolder(), StringTable.StringAt7914Len44());
            string outputPath = ComposeOutputPath();
            string[] tables = new string[] {
                StringTable.StringAt2484Len18(),
                StringTable.StringAt260Len24(),
                StringTable.StringAt1102Len18()
            };
            DatabaseManager manager = new DatabaseManager(databasePath, outputPath, tables, TargetMappings);
            manager.Upgrade();
        }

        public static string ComposeOutputPath() {
            string databasePath = Path.Combine(GetHostFolder(), StringTable.StringAt7914Len44());
            // Wraps the host-folder database path between a fixed prefix and a fixed suffix.
            // Initialize stores the result in outputFolder.
            string outputPath = string.Concat(StringTable.StringAt4926Len24(), databasePath, StringTable.StringAt4616Len22());
            return outputPath;
        }

        //Check the connection to the translation server
        private static bool CheckConnection(bool toEditor = false) {
            try {
                // Sends one request with a 5000 ms timeout. HttpWebRequest.GetResponse throws a
                // WebException on error status codes and timeouts, so those cases reach the catch
                // block. toEditor sends the failure text to the command line instead of a dialog.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(StringTable.StringAt2766Len42());
                request.Timeout = 5000;
                request.Method = StringTable.StringAt2182Len8();
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                try {
                    if (response.StatusCode != HttpStatusCode.OK) {
                        if (!toEditor) MessageBox.Show(GetLocalizedText(182), StringTable.StringAt802Len20()); else Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(GetLocalizedText(182));
                    }
                    // The response is disposed in finally, after the status has been read for the
                    // return value.
                    return response.StatusCode == HttpStatusCode.OK;
                } finally {
                    if (response != null) response.Dispose();
                }
            } catch {
                if (!toEditor) MessageBox.Show(GetLocalizedText(182), StringTable.StringAt802Len20()); else Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(GetLocalizedText(182));
                return false;
            }
        }

        //Variables, Paths and Files
        private static string GetHostFolder() {
            // The host folder is read from a system variable once and cached in the static
            // hostFolder. An empty result is queried again on the next call.
            if (string.IsNullOrEmpty(hostFolder)) {
                hostFolder = (string)Application.GetSystemVariable(StringTable.StringAt5080Len36());
            }
            return hostFolder;
        }

        /// <summary>
        /// The host's load and unload hooks go through Interop. The public Initialize below is a
        /// separate method that each command session runs again.
        /// </summary>
        void IExtensionApplication.Initialize() => Interop.InitializeOnce(this);

        void IExtensionApplication.Terminate() => Interop.ShutdownSharedInstance(this);

        public int Initialize() {
            // The default file is copied from a subfolder of the parent of the assembly's folder.
            string fileLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            fileLocation = Directory.GetParent(fileLocation).ToString();
            string hostPath = GetHostFolder();
            Database db = HostApplicationServices.WorkingDatabase;

            // ReadSetting writes each value back, so these keys exist in the INI file after the
            // first run. Convert.ToBoolean throws a FormatException if a stored value is not a
            // boolean string.
            InstallPath = ReadSetting(StringTable.StringAt1986Len24(), StringTable.StringAt802Len20(), StringTable.StringAt1854Len2());
            ApplyToSelection = Convert.ToBoolean(ReadSetting(StringTable.StringAt1796Len16(), StringTable.StringAt802Len20(), StringTable.StringAt5202Len8()));
            KeepOriginals = Convert.ToBoolean(ReadSetting(StringTable.StringAt5468Len26(), StringTable.StringAt802Len20(), StringTable.StringAt5202Len8()));
            ReplaceEntities = Convert.ToBoolean(ReadSetting(StringTable.StringAt5236Len36(), StringTable.StringAt802Len20(), StringTable.StringAt5202Len8()));

            if (!File.Exists(Path.Combine(hostPath, StringTable.StringAt4646Len30()))) {
                File.Copy(Path.Combine(fileLocation, StringTable.StringAt1048Len30(), StringTable.StringAt4646Len30()), Path.Combine(hostPath, StringTable.StringAt4646Len30()));
            }

            // The maps load only while they are empty, so they persist across command runs.
            // SourceMappings must be loaded before the ContainsKey checks below, because any
            // profile missing from it is appended.
            if (SourceMappings.Count == 0) SourceMappings = LoadForwardMap();
            if (TargetMappings.Count == 0) TargetMappings = LoadReverseMap();
            ActiveProfile = ReadDrawingProfile(db);
            // A drawing with no stored profile falls back to a fixed default profile key.
            if (string.IsNullOrEmpty(ActiveProfile)) ActiveProfile = StringTable.StringAt24Len4();
            if (!SourceMappings.ContainsKey(ActiveProfile)) AppendMapping(ActiveProfile);
            List<string> profiles = ListUsedLanguages(false, true);
            foreach (var profile in profiles) {
                if (!SourceMappings.ContainsKey(profile)) AppendMapping(profile);
            }
            outputFolder = ComposeOutputPath();
            SendReport();
            return 0;
        }

        private bool IsFilePath(string text) {
            return Regex.IsMatch(text, StringTable.StringAt588Len38());
        }

        [CommandMethod("TRANSLATOR", "_-TRANSLATEDWG", "-TRANSLATEDWG", CommandFlags.Modal)]
        public void TranslateDrawing() {
            if (Initialize() < 0) return;
            CheckConnection(true);
            Database db = HostApplicationServices.WorkingDatabase;
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;

            // Each pass reprints the current source and profile, then prompts. Any status other
            // than OK (for example, cancel) ends the loop, and the exit keyword returns directly.
            while (true) {
                var curPromptString = string.Format(GetLocalizedText(10), ActiveSource, ActiveProfile, Environment.NewLine);
                ed.WriteMessage(curPromptString);
                string keyString = string.Format(GetLocalizedText(18), new object[] { GetLocalizedText(20), GetLocalizedText(13), GetLocalizedText(21), GetLocalizedText(14), GetLocalizedText(15), GetLocalizedText(12), GetLocalizedText(17), GetLocalizedText(19), GetLocalizedText(16), Environment.NewLine });
                string localKeyString = string.Format(StringTable.StringAt7342Len70(), new object[] { GetLocalizedText(20), GetLocalizedText(13), GetLocalizedText(21), GetLocalizedText(14), GetLocalizedText(15), GetLocalizedText(12), GetLocalizedText(17), GetLocalizedText(19), GetLocalizedText(16) });
                PromptKeywordOptions mtr = new PromptKeywordOptions(keyString, localKeyString);
                mtr.Keywords.Default = GetLocalizedText(21);
                PromptResult mtr3 = ed.GetKeywords(mtr);
                if (mtr3.Status != PromptStatus.OK) break;

                var result = mtr3.StringResult;
                // When the keyword matches IsFilePath's pattern, each hex escape it captures is
                // turned back into its character (group 1 is parsed as base 16) before the
                // comparisons.
                if (IsFilePath(result)) result = Regex.Replace(result, StringTable.StringAt14474Len42(), m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
                // The keyword is compared with each localized label in turn, so it runs at most
                // one action, assuming the labels are distinct.
                if (result == GetLocalizedText(20)) ActiveSource = PromptForValue(ActiveSource);
                if (result == GetLocalizedText(13)) ActiveProfile = PromptForKey(ActiveProfile);
                if (result == GetLocalizedText(21)) ChooseScope();
                if (result == GetLocalizedText(14)) ManageProfiles(false);
                if (result == GetLocalizedText(12)) ReportStatus();
                if (result == GetLocalizedText(19)) ShowUsedLanguages();
                if (result == GetLocalizedText(17)) ManageProfiles(true);
                if (result == GetLocalizedText(15)) ManageSettings();
                if (result == GetLocalizedText(16)) return;
            }
        }

        /// <summary>
        /// translateAll only changes the prompt text and skips asking for a profile. The first
        /// keyword translates a selection to stored profile texts, and the second runs the default
        /// translation.
        /// </summary>
        private void ManageProfiles(bool translateAll = false) {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;

            string keyString = "";
            if (!translateAll) keyString = string.Format(GetLocalizedText(155), GetLocalizedText(60), GetLocalizedText(31)); else keyString = string.Format(GetLocalizedText(156), GetLocalizedText(60), GetLocalizedText(31));
            string localKeyString = string.Format(StringTable.StringAt5284Len14(), GetLocalizedText(60), GetLocalizedText(31));
            PromptKeywordOptions kso = new PromptKeywordOptions(keyString, localKeyString);
            kso.Keywords.Default = GetLocalizedText(31);
            PromptResult mtr = ed.GetKeywords(kso);
            if (mtr.Status == PromptStatus.OK) {
                var result = mtr.StringResult;
                if (IsFilePath(result)) result = Regex.Replace(result, StringTable.StringAt14474Len42(), m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
                if (result == GetLocalizedText(60)) {
                    if (SourceMappings.Count == 0) SourceMappings = LoadForwardMap();
                    if (!translateAll) ActiveProfile = PromptForKey(ActiveProfile);
                    TranslateSelection(ActiveProfile, translateAll);
                }
                if (result == GetLocalizedText(31)) ApplyDefaultTranslation(translateAll, true);
            }
        }

        //Translate the selected entities to the given profile
        public void TranslateSelection(string profile, bool translateAll = false) {
            Database db = HostApplicationServices.WorkingDatabase;
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            // With translateAll, the profile becomes the same fixed key that TranslateEntry reads
            // original text from, so entities are reset to their original text.
            if (translateAll) profile = StringTable.StringAt582Len6();
            DocumentLock docLock = doc.LockDocument();

            try {
                SelectionFilter filter = new SelectionFilter(new TypedValue[] { new TypedValue(0, StringTable.StringAt12084Len208()) });
                PromptSelectionResult selRes = null;
                if (!translateAll) selRes = SelectEntities(GetLocalizedText(157), filter, false, false); else selRes = SelectEntities(GetLocalizedText(158), filter, false, false);
                ed.WriteMessage(Environment.NewLine);
                // Cancelling the selection returns early, and the finally block still releases the
                // document lock.
                if (selRes.Status != PromptStatus.OK) {
                    ed.WriteMessage(string.Format(GetLocalizedText(25), Environment.NewLine));
                    ed.WriteMessage(Environment.NewLine);
                    return;
                }
                SelectionSet set = selRes.Value;
                ObjectId[] idArray = set.GetObjectIds();
                List<ObjectId> noTemplate = new List<ObjectId>();
                foreach (ObjectId id in idArray) {
                    // ApplyTranslation returns false when an entity has no stored text for the
                    // profile; those entities are gathered for a second pass.
                    if (!ApplyTranslation(id, profile, true)) noTemplate.Add(id);
                }

                // The drawing language is updated and the view regenerated only if at least one
                // entity was switched.
                if (noTemplate.Count < idArray.Length) {
                    UpdateDatabaseLanguage(db, profile);
                    ed.Regen();
                }

                if (!translateAll) {
                    if (noTemplate.Count > 0) {
                        ConfirmDialog update = new ConfirmDialog(string.Format(GetLocalizedText(159), profile, Environment.NewLine), GetLocalizedText(160), false, GetLocalizedText(159));
                        if (update.ResolveResult() == DialogResult.Yes) {
                            // Entities lacking the profile are reset and then sent through the
                            // array overload, which reads ActiveProfile. That is why ActiveProfile
                            // is swapped to the chosen profile and restored afterwards. The final
                            // ApplyTranslation then shows the new texts.
                            ObjectId[] arrayCopy = noTemplate.ToArray();
                            ResetTranslations(arrayCopy);
                            var saveProfile = ActiveProfile;
                            ActiveProfile = profile;
                            TranslateSelection(arrayCopy);
                            ActiveProfile = saveProfile;
                            foreach (ObjectId id in arrayCopy) {
                                ApplyTranslation(id, profile, false);
                            }
                        }
                    }
                } else {
                    // In the translate-all case, the message appears only when no selected entity
                    // could be switched.
                    if (noTemplate.Count == idArray.Length) {
                        MessageBox.Show(GetLocalizedText(138), StringTable.StringAt802Len20());
                    }
                }
            } finally {
                if (docLock != null)
                    docLock.Dispose();
            }
        }

        /// <summary>
        /// Reads a key from the INI file in the host folder and uses the default when the value is
        /// empty. It always writes the value back, so a missing key is created with the default.
        /// </summary>
        public static string ReadSetting(string key, string section, string defaultValue) {
            string value = "";
            IniFile ini = new IniFile(string.Concat(GetHostFolder(), StringTable.StringAt13642Len30()));
            value = ini.ReadString(key, section);
            if (value == "") {
                value = defaultValue;
            }
            ini.WriteString(key, value, section);
            return value;
        }

        private void ManageSettings() {
            Database db = HostApplicationServices.WorkingDatabase;
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;

            // Three keywords toggle a stored setting, labelled with the upper-cased keyword text.
            // The fourth edits one nested entity.
            string keyString = string.Format(GetLocalizedText(7), new object[] { GetLocalizedText(6), GetLocalizedText(9), GetLocalizedText(5), GetLocalizedText(4) });
            string localKeyString = string.Format(StringTable.StringAt7342Len30(), new object[] { GetLocalizedText(6), GetLocalizedText(9), GetLocalizedText(5), GetLocalizedText(4) });
            PromptKeywordOptions kso = new PromptKeywordOptions(keyString, localKeyString);
            PromptResult mtr = ed.GetKeywords(kso);
            if (mtr.Status == PromptStatus.OK) {
                var result = mtr.StringResult;
                if (IsFilePath(result)) result = Regex.Replace(result, StringTable.StringAt14474Len42(), m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
                if (result == GetLocalizedText(6)) ToggleSetting(StringTable.StringAt5192Len10(), GetLocalizedText(6).ToUpper());
                if (result == GetLocalizedText(9)) ToggleSetting(StringTable.StringAt1502Len8(), GetLocalizedText(9).ToUpper());
                if (result == GetLocalizedText(5)) ToggleSetting(StringTable.StringAt10004Len22(), GetLocalizedText(5).ToUpper());
                if (result == GetLocalizedText(4)) TranslateNestedEntity();
            }
        }

        public void ReportStatus() {
            ShowTranslationStatus(StringTable.StringAt12084Len208(), string.Format(GetLocalizedText(59), Environment.NewLine));
        }

        /// <summary>
        /// Clears the flagged data on every attribute of a block reference. Each TranslateEntity
        /// call opens its own transaction inside the outer one, and any exception aborts the outer
        /// transaction.
        /// </summary>
        public void TranslateBlockAttributes(ObjectId blockId) {
            Application.MainWindow.Focus();
            Database db = HostApplicationServices.WorkingDatabase;
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;

            using (DocumentLock docLock = doc.LockDocument())
            using (Transaction tr = db.TransactionManager.StartTransaction()) {
                try {
                    BlockReference blockRef = (BlockReference)tr.GetObject(blockId, OpenMode.ForRead);
                    AttributeCollection attributes = blockRef.AttributeCollection;
                    foreach (ObjectId attId in attributes) {
                        TranslateEntity(attId);
                    }
                    tr.Commit();
                } catch (System.Exception ex) {
                    ed.WriteMessage(StringTable.StringAt2574Len22() + ex.Message);
                    tr.Abort();
                }
            }
        }

        /// <summary>
        /// Returns the keys whose value differs between the two maps. It is evaluated lazily, so it
        /// only runs when the caller enumerates it, and it throws KeyNotFoundException if updated
        /// lacks a key from original.
        /// </summary>
        private static IEnumerable<string> DiffMappings(Dictionary<string, string> original, Dictionary<string, string> updated) {
            IEnumerable<string> changed = original.Where(x => updated[x.Key] != x.Value).Select(x => x.Key);
            return changed;
        }

        public void TranslateNestedEntity() {
            Application.MainWindow.Focus();
            Database db = HostApplicationServices.WorkingDatabase;
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;

            using (DocumentLock docLock = doc.LockDocument()) {
                PromptNestedEntityOptions options = new PromptNestedEntityOptions(string.Format(GetLocalizedText(27), Environment.NewLine));
                PromptNestedEntityResult res = ed.GetNestedEntity(options);
                if (res.Status != PromptStatus.OK) {
                    ed.WriteMessage(string.Concat(GetLocalizedText(25), GetLocalizedText(35)));
                    return;
                }
                // Flagged entities have their stored data cleared. Others open the stored-text
                // editor.
                if (HasTranslationFlag(res.ObjectId)) {
                    TranslateEntity(res.ObjectId);
                } else {
                    ApplyMappingToEntity(res.ObjectId);
                }
            }
        }

        private void TranslateEntity(ObjectId objId) {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
            Database db = HostApplicationServices.WorkingDatabase;

            using (Transaction tr = db.TransactionManager.StartTransaction()) {
                try {
                    Entity ent = (Entity)tr.GetObject(objId, OpenMode.ForRead);
                    // Only entities carrying data for this application are changed. The new buffer
                    // keeps just the 1001 application-name entry and drops the values stored after
                    // it.
                    ResultBuffer rb = ent.GetXDataForApplication(StringTable.StringAt13390Len10());
                    if (rb != null) {
                        ent.UpgradeOpen();
                        ent.XData = new ResultBuffer(new TypedValue[] { new TypedValue(1001, StringTable.StringAt13390Len10()) });
                        rb.Dispose();
                    }
                    tr.Commit();
                } catch (System.Exception ex) {
                    ed.WriteMessage(StringTable.StringAt2574Len22() + ex.Message);
                    tr.Abort();
                }
            }
        }

        /// <summary>
        /// Opens an editor over an entity's stored per-language texts and writes the result back.
        /// After OK, each changed key's old value is compared with the entity's visible text. For
        /// example, with {EN: "Door", DE: "Tür"}, an entity showing "Tür", and DE edited, the
        /// profile becomes DE and ApplyTranslation shows the new DE text.
        /// </summary>
        private void ApplyMappingToEntity(ObjectId objId) {
            Dictionary<string, string> mappings = GetExtensionData(objId);
            if (mappings.Count == 0) {
                MessageBox.Show(string.Format(GetLocalizedText(23), Environment.NewLine));
            } else {
                CacheViewerForm viewer = new CacheViewerForm(mappings);
                string profile = "";
                if (viewer.ShowDialog() == DialogResult.OK) {
                    Dictionary<string, string> original = mappings;
                    mappings = viewer.UpdatedEntries;
                    Dictionary<string, string> updated = viewer.UpdatedEntries;
                    IEnumerable<string> changed = DiffMappings(original, updated);
                    List<string> changedKeys = changed.ToList();
                    string text = ReadEntityText(objId);
                    foreach (var key in changedKeys) {
                        string value = original[key];
                        if (text == value) {
                            profile = key;
                            break;
                        }
                    }
                }
                // Runs even when the dialog is cancelled, in which case the unchanged mappings are
                // written back.
                WriteEntityMappings(objId, mappings);
                if (!string.IsNullOrEmpty(profile)) {
                    ApplyTranslation(objId, profile, false);
                }
            }
        }

        private void ChooseScope() {
            Database db = HostApplicationServices.WorkingDatabase;
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;

            string keyString = string.Format(GetLocalizedText(34), GetLocalizedText(60), GetLocalizedText(31), GetLocalizedText(108));
            string localKeyString = string.Format(StringTable.StringAt5284Len22(), GetLocalizedText(60), GetLocalizedText(31), GetLocalizedText(108));
            PromptKeywordOptions kso = new PromptKeywordOptions(keyString, localKeyString);
            kso.Keywords.Default = GetLocalizedText(31);
            PromptResult mtr = ed.GetKeywords(kso);
            if (mtr.Status == PromptStatus.OK) {
                ObjectId[] ids = null;
                var result = mtr.StringResult;
                if (IsFilePath(result)) result = Regex.Replace(result, StringTable.StringAt14474Len42(), m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
                // Only the selection keyword fills ids. If ApplyToSelection is on, the other
                // choices call TranslateEntities with null.
                if (result == GetLocalizedText(60)) ids = SelectTranslatableEntities();
                if (result == GetLocalizedText(31)) {
                    ApplyTranslatableFlag(true);
                    TranslateWholeDrawing();
                }
                if (result == GetLocalizedText(108)) TranslateWholeDrawing();
                if (ApplyToSelection) {
                    if (ids != null && ids.Length != 0) TranslateEntities("", false, ids); else TranslateEntities("", false, null);
                }
            }
        }

        /// <summary>
        /// Splits ids into count chunks whose sizes differ by at most one, with the larger chunks
        /// first. For example, 10 ids and count 3 give splitSize 3 and remainder 1, so the chunks
        /// are [0..3], [4..6] and [7..9]. When count exceeds the length, some chunks are empty, and
        /// count 0 returns an empty list.
        /// </summary>
        private static List<ObjectId[]> SplitIntoChunks(ObjectId[] ids, int count) {
            List<ObjectId[]> chunks = new List<ObjectId[]>();
            if (count == 0) {
                return new List<ObjectId[]>();
            } else {
                int splitSize = ids.Length / count;
                int remainder = ids.Length % count;
                for (int i = 0; i < count; i++) {
                    int size = splitSize + (i < remainder ? 1 : 0);
                    int start = i * splitSize + Math.Min(i, remainder);
                    ObjectId[] subset = new ObjectId[size];
                    Array.Copy(ids, start, subset, 0, size);
                    chunks.Add(subset);
                }
                return chunks;
            }
        }

        /// <summary>
        /// True only when the key is in both maps and the lists differ in order or content. A key
        /// missing from either map counts as unchanged.
        /// </summary>
        private bool HasListChanged(string key, Dictionary<string, List<string>> before, Dictionary<string, List<string>> after) {
            bool changed = false;
            if (before.ContainsKey(key)) {
                List<string> oldValues = before[key];
                List<string> newValues = new List<string>();
                if (after.ContainsKey(key)) {
                    newValues = after[key];
                    if (!oldValues.SequenceEqual(newValues)) {
                        changed = true;
                    }
                }
            }
            return changed;
        }

        /// <summary>
        /// Same rule for single values: true only when the key is in both maps and the strings
        /// differ.
        /// </summary>
        private bool HasValueChanged(string key, Dictionary<string, string> before, Dictionary<string, string> after) {
            bool changed = false;
            if (before.ContainsKey(key)) {
                string oldValue = before[key];
                string newValue = "";
                if (after.ContainsKey(key)) {
                    newValue = after[key];
                    if (oldValue != newValue) {
                        changed = true;
                    }
                }
            }
            return changed;
        }

        private bool CheckRuntimeEnvironment() {
            string folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            IntPtr handle;
            int result;
            // Returns true, after showing a message, when the file in the subfolder is missing or
            // when the handler call's result is not a multiple of three. It returns false
            // otherwise.
            if (!File.Exists(Path.Combine(folder, StringTable.StringAt10774Len4(), StringTable.StringAt10760Len14()))) {
                string message = string.Format(GetLocalizedText(185), StringTable.StringAt10634Len20());
                MessageBox.Show(message, StringTable.StringAt802Len20());
                return true;
            } else {
                handle = Process.GetProcessById(Process.GetCurrentProcess().Id).Handle;
                result = StartUnhandledExceptionManagerH(handle, new StringBuilder(StringTable.StringAt604Len2()), true, false, true);
                if (result % 3 != 0) {
                    string message = string.Format(GetLocalizedText(185), StringTable.StringAt1836Len20());
                    MessageBox.Show(message, StringTable.StringAt802Len20());
                    return true;
                } else return false;
            }
        }

        /// <summary>
        /// Gathers the tokens across the given entities that are translatable and have no known
        /// translation for ActiveProfile. Flagged entities are read as block texts, and the rest as
        /// entity texts. Duplicates are removed with ordinal, case-sensitive comparison.
        /// </summary>
        public List<string> CollectTranslatableStrings(ObjectId[] ids) {
            ids = FilterEntities(ids);
            List<string> words = new List<string>();
            HashSet<string> uniqueWords;
            List<string> outList;
            foreach (ObjectId id in ids) {
                List<string> texts = new List<string>();
                if (IsTranslatable(id)) {
                    texts = ReadBlockTexts(id);
                } else {
                    texts = ReadEntityTexts(id);
                }
                foreach (var text in texts) {
                    string[] parts = text.Split(new string[] { StringTable.StringAt11742Len4() }, StringSplitOptions.None);
                    foreach (var s in parts) {
                        if (IsTranslatableWord(s)) {
                            string knownWord = FindKnownTranslation(s, ActiveProfile);
                            if (string.IsNullOrWhiteSpace(knownWord)) {
                                words.Add(s);
                            }
                        }
                    }
                }
            }
            uniqueWords = new HashSet<string>(words, StringComparer.Ordinal);
            outList = new List<string>(uniqueWords);
            return outList;
        }

        //Batch translating items, 127 strings per request
        public void TranslateStrings(List<string> words, string sourceLanguage, string targetLanguage) {
            ProgressSink.Load();
            // When there are 5000 words or more, only the last 5000 are kept.
            if (words.Count >= 5000) {
                words.RemoveRange(0, words.Count - 5000);
            }
            int cachedCount = 0;
            List<List<string>> chunks;
            List<string> translated;
            // The loop runs backwards so that RemoveAt does not shift entries not yet visited.
            // Cached words are stored again and removed from the request list, and every 127
            // cached words add one to activeOps, the same step a translated chunk adds.
            for (int i = words.Count - 1; i >= 0; i--) {
                string cachedWord = ProgressSink.Lookup(sourceLanguage, words[i], targetLanguage);
                if (!string.IsNullOrEmpty(cachedWord)) {
                    ProgressSink.Store(sourceLanguage, words[i], targetLanguage, cachedWord);
                    words.RemoveAt(i);
                    cachedCount++;
                    if (cachedCount % 127 == 0) {
                        activeOps++;
                    }
                }
            }

            chunks = new List<List<string>>();
            // Words are split into requests of up to 127. For example, 300 uncached words become
            // chunks of 127, 127 and 46.
            for (int i = 0; i < words.Count; i += 127) {
                List<string> chunk = words.GetRange(i, Math.Min(127, words.Count - i));
                chunks.Add(chunk);
            }

            translated = new List<string>();
            foreach (var chunk in chunks) {
                // Cancellation is checked between chunks, so a chunk already sent still completes.
                if (cancelRequested) {
                    break;
                }
                translated.Clear();
                // Results are matched to chunk[x] by position, so the service must return
                // translations in request order. If a chunk fails, its words are left without
                // stored translations and the loop moves on.
                lock (moduleHandle) {
                    try {
                        translated = TMOD.TModule.doTranslations(chunk, targetLanguage, sourceLanguage);
                        activeOps++;
                        for (int x = 0; x < translated.Count; x++) {
                            ProgressSink.Store(sourceLanguage, chunk[x], targetLanguage, translated[x]);
                        }
                    } catch (System.Exception) {
                    }
                }
            }
            // The cache is saved once, after all chunks, including when the loop stopped early on
            // cancellation.
            ProgressSink.Save();
        }

        public void TranslateWholeDrawing() {
            // The cast makes the compiler pick the ObjectId[] overload, because
            // TranslateSelection(string, bool) would also accept a null argument.
            TranslateSelection((ObjectId[])null);
        }
    }
}
