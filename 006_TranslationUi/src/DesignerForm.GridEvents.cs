/*
 * Drives the translation grid. It loads key rows and their per-language values from a SQLite
 * store, saves edits to key text and translation cells, deletes keys, fills cells by machine
 * translation, collects new keys from CAD entities the user selects, and exports or merges the
 * store file. Each row's Tag holds the stored key id, column 0 holds the key text, and each later
 * column's Name is the language id used in every store call. Grid-level editing is always
 * cancelled, so edits go through EditCellValue's dialogs into CommitCellEdit. Insert-or-update
 * choices use UpdateItemColumn as an "already stored" test.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanlaZa.ApplicationServices;
using LanlaZa.EditorInput;
using Teigha.DatabaseServices;

namespace TranslationUi
{
    public partial class DesignerForm : Form
    {
        /// <summary>
        /// Appends one row per item, reusing a single connection and running one alternates query
        /// per item. The row holds the item content followed by one cell per Entries key, in
        /// ascending Entries value order. For example, with Entries {a:2, b:1} and stored
        /// alternates {a:"x"}, the row becomes [content, "", "x"].
        /// </summary>
        private void LoadRows(List<TextItem> lst)
        {
            // An empty list returns before any connection is opened.
            if (lst.Count == 0) return;

            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(projectStore.ConnectionString))
                {
                    conn.Open();

                    foreach (var item in lst)
                    {
                        List<string> rowValues = new List<string> { item.Content }; // Col 0 is Text

                        // Fetch alternates from DB for this key
                        string sql = StringTable.StringAt14668Len182();
                        Dictionary<string, string> alts = new Dictionary<string, string>();

                        using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                        {
                            // Binds the item id to the query's named parameter, so only this key's
                            // alternates are read.
                            cmd.Parameters.AddWithValue(StringTable.StringAt11286Len22(), item.Id);
                            using (SQLiteDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    string langId = reader[StringTable.StringAt358Len22()].ToString();
                                    string val = reader[StringTable.StringAt3118Len30()].ToString();
                                    // Uses indexer assignment, so if the reader returns a language
                                    // id twice, the last value wins and nothing is thrown.
                                    alts[langId] = val;
                                }
                            }
                        }

                        // Populate columns based on global header order
                        foreach (var kvp in Entries.OrderBy(x => x.Value))
                        {
                            // Languages without a stored value still get an empty cell, which
                            // keeps every row the same width as the header.
                            if (alts.ContainsKey(kvp.Key))
                                rowValues.Add(alts[kvp.Key]);
                            else
                                rowValues.Add("");
                        }

                        DataGridViewRow r = new DataGridViewRow();
                        foreach (var val in rowValues)
                        {
                            r.Cells.Add(new DataGridViewTextBoxCell { Value = val });
                        }
                        // Every later store call reads this Tag back with Convert.ToInt32, so a
                        // row without a Tag counts as not yet stored.
                        r.Tag = item.Id; // Store ID in Tag
                        dataGrid.Rows.Add(r);
                    }
                    conn.Close();
                }
            }
            catch (SQLiteException)
            {
                // A store failure partway through leaves any rows already added in the grid and
                // shows one message.
                MessageBox.Show(CadExtension.GetLocalizedText(114), StringTable.StringAt802Len20());
            }
        }

        /// <summary>
        /// Replaces Entries with the dialog's translations only when the dialog returns OK, marks
        /// the form modified, then reloads rows and items so the columns follow the new Entries.
        /// </summary>
        private void EditColumnsClick(object sender, EventArgs e)
        {
            ExportForm dlg = new ExportForm(Entries, false);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                IsModified = true;
                Entries = dlg.Translations;
                this.LoadRows();
                LoadItems();
            }
        }

        private void ReloadClick(object sender, EventArgs e)
        {
            // Reload re-runs the current filter rather than reading the store directly.
            ApplyFilter();
        }

        private void NoOpHandler(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Appends a blank row and moves the current cell to its first column. The new row has no
        /// Tag, so its first key-text commit follows the new-key path in CommitCellEdit.
        /// </summary>
        private void SelectCurrentRow(object sender, EventArgs e)
        {
            int i = dataGrid.Rows.Add();
            dataGrid.CurrentCell = dataGrid.Rows[i].Cells[0];
        }

        private void ClearSearch(object sender, EventArgs e)
        {
            // Empties the search text, then calls SelectAllRows.
            searchBox.Text = "";
            SelectAllRows();
        }

        /// <summary>
        /// A row whose first cell holds text is removed from the grid only when ClearItem returns
        /// 0. Rows whose first cell is null or empty were never stored, so they are removed without
        /// a store call.
        /// </summary>
        private void DeleteRow(DataGridViewRow row)
        {
            object value = row.Cells[0].Value;
            if (value != null)
            {
                if (!string.IsNullOrEmpty(value.ToString()))
                {
                    // Here 0 means success, the same convention used by UpdateItemOrder,
                    // UpdateItemPosition and InsertItem below.
                    int result = ClearItem(Convert.ToInt32(row.Tag));
                    if (result == 0) dataGrid.Rows.Remove(row);
                    else MessageBox.Show(CadExtension.GetLocalizedText(114), StringTable.StringAt802Len20());
                }
                else
                    dataGrid.Rows.Remove(row);
            }
            else
            {
                dataGrid.Rows.Remove(row);
            }
        }

        private void DeleteSelectedRows(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection selectedRows = dataGrid.SelectedRows;
            int count = selectedRows.Count;
            // With nothing selected, a message is shown and no confirmation is asked.
            if (count == 0)
            {
                MessageBox.Show(CadExtension.GetLocalizedText(113));
                return;
            }

            // The selected count is formatted into the confirmation text, so the user sees how
            // many rows will go.
            ConfirmDialog confirmDialog = new ConfirmDialog(string.Format(CadExtension.GetLocalizedText(117), count), CadExtension.GetLocalizedText(116), true, CadExtension.GetLocalizedText(117));
            if (confirmDialog.ResolveResult() == DialogResult.Yes)
            {
                // The grid's placeholder new row is excluded, so it never reaches DeleteRow.
                foreach (DataGridViewRow row in from DataGridViewRow row in selectedRows
                                              where !row.IsNewRow
                                              select row)
                {
                    DeleteRow(row);
                }
            }
        }

        /// <summary>
        /// Saves one cell. Column 0 creates, renames or deletes a key. Any other column stores,
        /// updates or checks the translation for that row's key and the column's language. It is
        /// called by the grid and directly by EditCellValue.
        /// </summary>
        private void CommitCellEdit(object sender, DataGridViewCellEventArgs e)
        {
            int row = e.RowIndex;
            int col = e.ColumnIndex;
            DataGridViewRow currentRow = dataGrid.Rows[row];

            if (col == 0)
            {
                // A null Tag means the key text has not been stored yet, so this branch creates
                // it.
                if (currentRow.Tag == null)
                {
                    object keyValue = currentRow.Cells[StringTable.StringAt10606Len28()].Value;
                    // An empty key text on an unstored row is ignored, so the blank row simply
                    // stays.
                    if (keyValue == null || keyValue.Equals(""))
                        return;

                    // Checking by text before creating keeps keys unique by their text.
                    bool duplicate = ItemExists(keyValue.ToString());
                    if (!duplicate)
                    {
                        // The id returned by DeleteItem becomes the row's Tag, and from then on
                        // the row takes the stored-key branch.
                        int id = DeleteItem(keyValue.ToString());
                        currentRow.Tag = id;
                    }
                    else
                    {
                        MessageBox.Show(CadExtension.GetLocalizedText(119), CadExtension.GetLocalizedText(118));
                        // Clearing the text leaves the Tag null, so the next commit tries to
                        // create the key again.
                        currentRow.Cells[StringTable.StringAt10606Len28()].Value = "";
                        return;
                    }
                }
                else
                {
                    // Stored key: the id from the Tag and the stored name from GetItemName are
                    // both needed, one to write and one to restore.
                    int id = Convert.ToInt32(currentRow.Tag);
                    object keyValue = currentRow.Cells[StringTable.StringAt10606Len28()].Value;
                    string name = this.GetItemName(id);
                    // Emptying a stored key's text is treated as a delete request for that one
                    // key.
                    if (keyValue == null || keyValue.Equals(""))
                    {
                        ConfirmDialog confirmDialog = new ConfirmDialog(string.Format(CadExtension.GetLocalizedText(117), 1), CadExtension.GetLocalizedText(116), true, CadExtension.GetLocalizedText(117));
                        if (confirmDialog.ResolveResult() == DialogResult.Yes)
                        {
                            int result = ClearItem(id);
                            if (result == 0)
                                dataGrid.Rows.Remove(currentRow);
                            else
                                MessageBox.Show(CadExtension.GetLocalizedText(114), StringTable.StringAt802Len20());
                        }
                        else
                        {
                            // Declining the delete puts the stored name back into the cell, so
                            // grid and store agree again.
                            currentRow.Cells[StringTable.StringAt10606Len28()].Value = name;
                        }
                        return;
                    }

                    // Renaming to a text that already exists as another key is refused and the old
                    // name is restored. Keys therefore stay unique by text; the key's own text is
                    // no other key.
                    bool duplicate = !keyValue.ToString().Equals(name) && ItemExists(keyValue.ToString());
                    if (!duplicate)
                    {
                        // A non-zero result is reported, but the new text stays in the cell.
                        int result = UpdateItemOrder(id, keyValue.ToString());
                        if (result != 0)
                        {
                            MessageBox.Show(CadExtension.GetLocalizedText(114), StringTable.StringAt802Len20());
                        }
                    }
                    else
                    {
                        MessageBox.Show(CadExtension.GetLocalizedText(119), CadExtension.GetLocalizedText(118));
                        currentRow.Cells[StringTable.StringAt10606Len28()].Value = name;
                    }
                }
            }
            else
            {
                // Translation column: an empty value and a non-empty value take different store
                // paths.
                object cellValue = dataGrid.Rows[row].Cells[col].Value;
                if (cellValue == null || cellValue.Equals(""))
                {
                    int langId = Convert.ToInt32(currentRow.Tag);
                    string langName = dataGrid.Columns[col].Name;
                    // An empty cell whose language already has a stored value leads to
                    // InsertCategory. Unlike the other calls, this one counts a result below 1 as
                    // failure.
                    if (UpdateItemColumn(langId, langName))
                    {
                        int i = InsertCategory(Convert.ToInt32(currentRow.Tag), langName);
                        if (i < 1)
                            MessageBox.Show(CadExtension.GetLocalizedText(114), StringTable.StringAt802Len20());
                    }
                }
                else
                {
                    object mainKey = currentRow.Cells[StringTable.StringAt10606Len28()].Value;
                    // A translation is saved only when the row's key cell has text. Otherwise the
                    // edit stays in the grid only.
                    if (mainKey != null && !mainKey.Equals(""))
                    {
                        int langId = Convert.ToInt32(currentRow.Tag);
                        string langName = dataGrid.Columns[col].Name;
                        object value = dataGrid.Rows[row].Cells[col].Value;
                        if (value != null || !value.Equals(""))
                        {
                            string txt = value.ToString();
                            // When a value for this key and language already exists it goes
                            // through UpdateItemPosition; otherwise it goes through InsertItem. The
                            // same split is used in PropagateCell and in the merge.
                            if (UpdateItemColumn(langId, langName))
                            {
                                // An existing value is replaced in place, so there is never a
                                // second value for the same key and language.
                                int i = UpdateItemPosition(langId, langName, txt);
                                if (i != 0) MessageBox.Show(CadExtension.GetLocalizedText(114), StringTable.StringAt802Len20());
                            }
                            else
                            {
                                int i = InsertItem(langId, langName, txt);
                                if (i != 0) MessageBox.Show(CadExtension.GetLocalizedText(114), StringTable.StringAt802Len20());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets Cancel on every call, so typing directly into a cell never starts. For a language
        /// column on a row with no key text, a message explains why first.
        /// </summary>
        private void ValidateCellEditing(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex > 0)
            {
                object keyValue = dataGrid.Rows[e.RowIndex].Cells[0].Value;
                if (keyValue == null || keyValue.Equals(""))
                {
                    MessageBox.Show(CadExtension.GetLocalizedText(115), CadExtension.GetLocalizedText(106));
                }
            }
            e.Cancel = true;
        }

        /// <summary>
        /// Runs before the grid deletes a row. Rows whose first cell is null or empty pass without
        /// a prompt or a store call.
        /// </summary>
        private void ConfirmRowDelete(object sender, DataGridViewRowCancelEventArgs e)
        {
            object value = e.Row.Cells[0].Value;
            if (value != null)
            {
                if (!string.IsNullOrEmpty(value.ToString()))
                {
                    if (MessageBox.Show(string.Format(CadExtension.GetLocalizedText(117), 1), CadExtension.GetLocalizedText(116), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        // Answering No cancels the deletion, and the store is never touched.
                        e.Cancel = true;
                        return;
                    }

                    // On success the grid removes the row itself once this event returns.
                    int result = ClearItem(Convert.ToInt32(e.Row.Tag));
                    if (result != 0)
                    {
                        // On a store failure, the deletion is cancelled so the row stays and still
                        // matches the store.
                        e.Cancel = true;
                        MessageBox.Show(CadExtension.GetLocalizedText(114), StringTable.StringAt802Len20());
                    }
                }
            }
        }

        /// <summary>
        /// Fills one translation cell by machine translation of the row's key text into the
        /// column's language. When askFirst is false, an existing translation is overwritten without
        /// asking; this is how the bulk paths call it.
        /// </summary>
        private void PropagateCell(int rowIndex, int columnIndex, bool askFirst = true)
        {
            // The key text is read by column name and the language from the column Name. The
            // cell's current content chooses between insert and overwrite.
            DataGridViewRow row = dataGrid.Rows[rowIndex];
            int keyId = Convert.ToInt32(row.Tag);
            string keyText = Convert.ToString(row.Cells[StringTable.StringAt10606Len28()].Value);
            string language = Convert.ToString(dataGrid.Columns[columnIndex].Name);
            object cellValue = row.Cells[columnIndex].Value;
            // An empty cell is translated and inserted without a prompt, whatever askFirst is.
            if (cellValue == null || cellValue.Equals(""))
            {
                string translation = TMOD.TModule.doTranslation(keyText, language, "");
                int result = InsertItem(keyId, language, translation);
                // The cell shows the translation whatever InsertItem returned; only the message
                // reports the result.
                row.Cells[columnIndex].Value = translation;
                if (result != 0)
                {
                    MessageBox.Show(CadExtension.GetLocalizedText(114), StringTable.StringAt802Len20());
                }
            }
            else
            {
                // A non-empty cell is overwritten only when the store already holds a value for
                // this key and language. A non-empty cell with no stored value is left as it is.
                bool stored = UpdateItemColumn(keyId, language);
                if (stored)
                {
                    bool overwrite = false;
                    if (!askFirst)
                    {
                        overwrite = true;
                    }
                    else
                    {
                        // The prompt names the key text, so the user knows which key would be
                        // overwritten.
                        ConfirmDialog confirmDialog = new ConfirmDialog(string.Format(CadExtension.GetLocalizedText(122), keyText), CadExtension.GetLocalizedText(121), true, CadExtension.GetLocalizedText(122));
                        if (confirmDialog.ResolveResult() == DialogResult.Yes)
                        {
                            overwrite = true;
                        }
                    }

                    if (overwrite)
                    {
                        string translation = TMOD.TModule.doTranslation(keyText, language, "");
                        // The update path is used because a stored value is known to exist at this
                        // point.
                        int result = UpdateItemPosition(keyId, language, translation);
                        row.Cells[columnIndex].Value = translation;
                        if (result != 0)
                        {
                            MessageBox.Show(CadExtension.GetLocalizedText(114), StringTable.StringAt802Len20());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new context menu on each right-click over a data cell. Header clicks, with row
        /// or column index below 0, are ignored.
        /// </summary>
        private void ShowContextMenu(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            DataGridViewSelectedCellCollection selectedCells = dataGrid.SelectedCells;
            bool allLanguageCells = true;
            bool clickedInSelection = false;
            // Checks whether every selected cell is in a language column (index 1 or higher) and
            // whether the clicked cell is one of them.
            foreach (DataGridViewCell t in selectedCells)
            {
                if (t.ColumnIndex < 1 || t.RowIndex < 0)
                {
                    allLanguageCells = false;
                }
                if (t.ColumnIndex == e.ColumnIndex && t.RowIndex == e.RowIndex)
                {
                    clickedInSelection = true;
                }
            }

            // The current cell moves to the clicked cell unless two or more language cells are
            // selected and the click was inside them. For example, right-clicking one of three
            // selected language cells keeps the selection, while right-clicking column 0 replaces
            // it.
            if (!(selectedCells.Count != 1 && selectedCells.Count != 0 && allLanguageCells) || !clickedInSelection)
            {
                dataGrid.CurrentCell = dataGrid[e.ColumnIndex, e.RowIndex];
            }

            ContextMenuStrip cms = new ContextMenuStrip();
            ToolStripMenuItem addRow = new ToolStripMenuItem(CadExtension.GetLocalizedText(110));
            addRow.Click += (z, x) => SelectCurrentRow(z, x);
            cms.Items.Add(addRow);

            ToolStripMenuItem deleteRow = new ToolStripMenuItem(CadExtension.GetLocalizedText(111));
            // The handler reads e.RowIndex when the item is clicked, so it deletes the row under
            // the original right-click.
            deleteRow.Click += (z, x) => DeleteRow(dataGrid.Rows[e.RowIndex]);
            cms.Items.Add(deleteRow);

            // Translation items appear only when column 0 is not null. An empty string still
            // passes this test.
            object keyValue = dataGrid.Rows[e.RowIndex].Cells[0].Value;
            if (keyValue != null)
            {
                ToolStripMenuItem autoTranslate = new ToolStripMenuItem(CadExtension.GetLocalizedText(124));
                autoTranslate.Click += (z, x) =>
                {
                    // Marks the clicked row selected, so ApplyToSelectedRows includes it along
                    // with any rows already selected.
                    dataGrid.Rows[e.RowIndex].Selected = true;
                    ApplyToSelectedRows(z, x);
                };
                cms.Items.Add(autoTranslate);
            }

            // Single-cell translation is offered only for language columns within the grid's
            // column count.
            if (e.ColumnIndex > 0 && e.ColumnIndex < dataGrid.Columns.Count)
            {
                if (keyValue != null)
                {
                    ToolStripMenuItem translateCell = new ToolStripMenuItem(CadExtension.GetLocalizedText(121));
                    translateCell.Click += (z, x) => PropagateCell(e.RowIndex, e.ColumnIndex);
                    cms.Items.Add(translateCell);

                    if (allLanguageCells && clickedInSelection)
                    {
                        ToolStripMenuItem translateSelection = new ToolStripMenuItem(CadExtension.GetLocalizedText(127));
                        translateSelection.Click += (z, x) =>
                        {
                            foreach (DataGridViewCell cell in selectedCells)
                            {
                                // askFirst is false, so every selected cell that already has a
                                // stored value is overwritten without a prompt.
                                PropagateCell(cell.RowIndex, cell.ColumnIndex, false);
                            }
                        };
                        cms.Items.Add(translateSelection);
                    }
                }
            }

            cms.Show(Cursor.Position);
        }

        /// <summary>
        /// Uses int.TryParse, so "12" and "-3" count as integers, while "1.5" or a value beyond the
        /// Int32 range does not.
        /// </summary>
        private static bool IsInteger(string text)
        {
            int i;
            return int.TryParse(text, out i);
        }


        /// <summary>
        /// Collects key texts from entities the user picks in the active drawing. The document
        /// stays locked throughout, and edit buttons are disabled at the start and re-enabled on
        /// every exit path. Each unseen text piece becomes a new stored key and grid row. Pieces
        /// already stored are counted once, for a single message at the end.
        /// </summary>
        private void ImportSelectedObjects(object sender, EventArgs e)
        {
            Document doc = LanlaZa.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            LanlaZa.EditorInput.Editor ed = doc.Editor;
            if (busyIndicator != null)
                busyIndicator.DisableEditButtons();
            using (DocumentLock docLock = doc.LockDocument())
            {
                // Group code 0 in a TypedValue filters by entity type, so only the types named by
                // the table string can be picked.
                SelectionFilter filter = new SelectionFilter(new TypedValue[] { new TypedValue(0, StringTable.StringAt9954Len188()) });
                // The form is hidden so the user can pick in the drawing, and it is shown again
                // before the result is checked.
                this.Hide();
                PromptSelectionResult selResult = context.SelectEntities(CadExtension.GetLocalizedText(129), filter, false, false);
                ed.WriteMessage(Environment.NewLine);
                this.Show();
                // A null result and a non-OK status both end the import without changes; only the
                // non-OK case writes a message to the command line.
                if (selResult == null)
                {
                    if (busyIndicator != null)
                        busyIndicator.EnableEditButtons();
                    return;
                }
                if (selResult.Status != PromptStatus.OK)
                {
                    ed.WriteMessage(string.Format(CadExtension.GetLocalizedText(25), Environment.NewLine));
                    ed.WriteMessage(Environment.NewLine);
                    if (busyIndicator != null)
                        busyIndicator.EnableEditButtons();
                    return;
                }
                SelectionSet selSet = selResult.Value;
                ObjectId[] ids = selSet.GetObjectIds();
                if (ids.Length <= 0)
                {
                    if (busyIndicator != null)
                        busyIndicator.EnableEditButtons();
                    return;
                }
                // More than 50 objects needs confirmation; exactly 50 goes ahead without asking.
                if (ids.Length > 50)
                {
                    ConfirmDialog confirmDialog = new ConfirmDialog(string.Format(CadExtension.GetLocalizedText(153), ids.Length), CadExtension.GetLocalizedText(154), true, CadExtension.GetLocalizedText(153));
                    if (confirmDialog.ResolveResult() != DialogResult.Yes)
                    {
                        if (busyIndicator != null)
                            busyIndicator.EnableEditButtons();
                        return;
                    }
                }
                bool duplicateFound = false;
                bool hasTranslatable = false;
                bool useTranslatable = false;
                // The ids are filtered before the translatable scan, so the prompt below considers
                // only the objects that are kept.
                ids = context.FilterEntities(ids);
                foreach (ObjectId objID in ids)
                {
                    if (context.IsTranslatable(objID))
                    {
                        hasTranslatable = true;
                    }
                }

                if (hasTranslatable)
                {
                    // The user is asked once for all objects, not once per object.
                    ConfirmDialog confirmDialog = new ConfirmDialog(string.Format(CadExtension.GetLocalizedText(139), Environment.NewLine), CadExtension.GetLocalizedText(140), false, CadExtension.GetLocalizedText(139));
                    if (confirmDialog.ResolveResult() == DialogResult.Yes)
                    {
                        useTranslatable = true;
                    }
                }
                foreach (ObjectId objID in ids)
                {
                    List<string> texts = new List<string>();
                    // Objects that are not translatable, or all objects when the user declined,
                    // are read with ReadEntityTexts.
                    if (context.IsTranslatable(objID) && useTranslatable)
                    {
                        texts = context.ReadBlockTexts(objID);
                    }
                    else
                    {
                        texts = context.ReadEntityTexts(objID);
                    }
                    foreach (string text in texts)
                    {
                        // StringSplitOptions.None keeps empty pieces, so two adjacent separators
                        // give an empty string, which the checks below skip.
                        string[] parts = text.Split(new string[] { StringTable.StringAt11742Len4() }, StringSplitOptions.None);
                        foreach (string part in parts)
                        {
                            if (part.Equals(""))
                                continue;
                            // Single-character pieces are skipped as well as empty ones.
                            if (part.Length <= 1)
                                continue;
                            // Pure integer pieces, such as dimension numbers like "250", are not
                            // turned into keys.
                            if (IsInteger(part))
                                continue;
                            bool exists = ItemExists(part);
                            if (!exists)
                            {
                                // The id from DeleteItem is stored on the new row's Tag, the same
                                // way CommitCellEdit creates a key.
                                int keyId = DeleteItem(part);
                                // Rows.Add with one value fills only the first cell, so the
                                // language cells start empty.
                                int i = dataGrid.Rows.Add(part);
                                DataGridViewRow row = dataGrid.Rows[i];
                                row.Tag = keyId;
                                // The current cell follows the last added row, so the grid scrolls
                                // to it.
                                dataGrid.CurrentCell = row.Cells[0];
                            }
                            else
                            {
                                duplicateFound = true;
                            }
                        }
                    }
                }
                if (duplicateFound)
                {
                    MessageBox.Show(CadExtension.GetLocalizedText(125), CadExtension.GetLocalizedText(118));
                }
            }
            if (busyIndicator != null)
                busyIndicator.EnableEditButtons();
        }

        /// <summary>
        /// Opens a text dialog for the clicked cell, writes the result into the cell and calls
        /// CommitCellEdit directly. This is needed because ValidateCellEditing cancels in-grid
        /// editing. Header clicks are ignored.
        /// </summary>
        private void EditCellValue(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (e.ColumnIndex == 0)
            {
                object currentVal = dataGrid.Rows[e.RowIndex].Tag;
                string currentText = "";
                // For an unstored row, with a null Tag, the dialog opens empty even if the cell
                // holds text.
                if (currentVal != null) currentText = Convert.ToString(dataGrid.Rows[e.RowIndex].Cells[StringTable.StringAt10606Len28()].Value);

                MessageDialog dialog = new MessageDialog(currentText);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string newText = dialog.ResultText;
                    dataGrid.Rows[e.RowIndex].Cells[StringTable.StringAt10606Len28()].Value = newText;
                    CommitCellEdit(dataGrid, new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
                }
            }
            else
            {
                object langCheck = dataGrid.Rows[e.RowIndex].Cells[0].Value;
                // Language cells can be edited only once the row has key text, the same rule
                // ValidateCellEditing explains.
                if (langCheck == null || langCheck.Equals(""))
                {
                    MessageBox.Show(CadExtension.GetLocalizedText(115), CadExtension.GetLocalizedText(106));
                    return;
                }

                string keyText = dataGrid.Rows[e.RowIndex].Cells[StringTable.StringAt10606Len28()].Value.ToString();
                object cellVal = dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                string currentText = "";
                if (cellVal != null) currentText = cellVal.ToString();

                string colName = dataGrid.Columns[e.ColumnIndex].Name;

                // This dialog also gets the column's language name and the key text, alongside the
                // current translation.
                MessageDialog dialog = new MessageDialog(currentText, colName, keyText);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string newText = dialog.ResultText;
                    dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = newText;
                    CommitCellEdit(dataGrid, new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
                }
            }
        }

        /// <summary>
        /// After a Yes, the whole store is recreated and rows and items are reloaded, so the grid
        /// shows the new empty store.
        /// </summary>
        private void ClearAllData(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(CadExtension.GetLocalizedText(164), CadExtension.GetLocalizedText(163), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                projectStore.Recreate();
                this.LoadRows();
                LoadItems();
            }
        }

        /// <summary>
        /// For each selected row, a first pass finds whether any non-null language cell already has
        /// a stored value. If so, the user is asked once for that row. The second pass then
        /// translates every column, skipping stored columns unless overwrite is set. For example,
        /// with language A stored and B empty, answering No translates only B.
        /// </summary>
        private void ApplyToSelectedRows(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection rows = dataGrid.SelectedRows;
            int count = rows.Count;
            if (count == 0)
            {
                MessageBox.Show(CadExtension.GetLocalizedText(169));
                return;
            }

            foreach (DataGridViewRow row in rows)
            {
                bool hasExisting = false;
                bool overwrite = false;
                int itemId = Convert.ToInt32(row.Tag);
                string keyText = Convert.ToString(row.Cells[StringTable.StringAt10606Len28()].Value);

                for (int i = 1; i < dataGrid.ColumnCount; i++)
                {
                    string language = dataGrid.Columns[i].Name;
                    object cellValue = row.Cells[i].Value;
                    // Null cells are skipped in the scan, but a cell holding "" is still checked
                    // against the store.
                    if (cellValue != null)
                    {
                        if (UpdateItemColumn(itemId, language))
                        {
                            hasExisting = true;
                        }
                    }
                }

                if (hasExisting)
                {
                    ConfirmDialog confirm = new ConfirmDialog(string.Format(CadExtension.GetLocalizedText(145), keyText), CadExtension.GetLocalizedText(124), false, CadExtension.GetLocalizedText(145));
                    if (confirm.ResolveResult() == DialogResult.Yes)
                    {
                        overwrite = true;
                    }
                }
                else
                {
                    // With nothing stored, overwrite is set without asking, and every column goes
                    // to PropagateCell.
                    overwrite = true;
                }

                for (int i = 1; i < dataGrid.ColumnCount; i++)
                {
                    string language = dataGrid.Columns[i].Name;
                    if (hasExisting)
                    {
                        if (UpdateItemColumn(itemId, language))
                        {
                            if (overwrite)
                            {
                                // Called with askFirst false, because the row-level answer already
                                // covers every column.
                                PropagateCell(row.Index, i, false);
                            }
                        }
                        else
                        {
                            // Columns with no stored value are translated even when the user
                            // declined to overwrite.
                            PropagateCell(row.Index, i, false);
                        }
                    }
                    else
                    {
                        PropagateCell(row.Index, i, false);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the project's store file to the chosen path and replaces any file already there.
        /// Any exception shows one message and leaves the store unchanged.
        /// </summary>
        private void ExportToFile(object sender, EventArgs e)
        {
            LanlaZa.Windows.SaveFileDialog saveDialog = new LanlaZa.Windows.SaveFileDialog(CadExtension.GetLocalizedText(173), StringTable.StringAt5570Len46(), StringTable.StringAt156Len4(), CadExtension.GetLocalizedText(171), LanlaZa.Windows.SaveFileDialog.SaveFileDialogFlags.DefaultIsFolder);
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                string fullPath = saveDialog.Filename;
                string justFile = Path.GetFileName(fullPath);
                string directory = Path.GetDirectoryName(fullPath);
                string targetPath = Path.Combine(directory, justFile);

                try
                {
                    // The copy reads projectStore.FilePath directly, so what is exported is
                    // whatever is saved in the store, not the grid's contents.
                    File.Copy(projectStore.FilePath, targetPath, true);
                }
                catch (System.Exception)
                {
                    MessageBox.Show(CadExtension.GetLocalizedText(175));
                }
            }
        }

        /// <summary>
        /// Merges a second store file into the project's store inside one transaction. Missing keys
        /// are added by text, translations the target lacks are inserted, and those it already has
        /// are overwritten only if the user agrees once for all of them. Any exception rolls
        /// everything back.
        /// </summary>
        private void ImportFromFile(object sender, EventArgs e)
        {
            LanlaZa.Windows.OpenFileDialog openDialog = new LanlaZa.Windows.OpenFileDialog(CadExtension.GetLocalizedText(174), StringTable.StringAt5570Len46(), StringTable.StringAt156Len4(), CadExtension.GetLocalizedText(172), LanlaZa.Windows.OpenFileDialog.OpenFileDialogFlags.DefaultIsFolder);
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                string[] fileNames = openDialog.GetFilenames();
                // Only the first chosen file is used.
                string sourcePath = fileNames[0];
                // The source connection string is built from the same prefix and suffix used for
                // the project's own file below.
                string connectionString = string.Concat(StringTable.StringAt4926Len24(), sourcePath, StringTable.StringAt4616Len22());
                DatabaseManager source = new DatabaseManager(sourcePath, connectionString, projectStore.GetRequiredTables(), context.TargetMappings);

                // An invalid source returns before the project store is opened and without
                // reloading the grid.
                if (!source.IsValid())
                {
                    MessageBox.Show(CadExtension.GetLocalizedText(177));
                    return;
                }

                // The overloads below that take conn run on this connection, so their writes fall
                // inside the transaction and are undone together on rollback.
                using (SQLiteConnection conn = new SQLiteConnection(string.Concat(StringTable.StringAt4926Len24(), projectStore.FilePath, StringTable.StringAt4616Len22())))
                {
                    conn.Open();

                    using (SQLiteTransaction transaction = conn.BeginTransaction())
                    {
                        try
                        {
                            bool conflictDetected = false;
                            List<TextItem> sourceItems = source.LoadEntries();
                            foreach (TextItem sourceItem in sourceItems)
                            {
                                // Keys are matched by text, not id, because ids in the source file
                                // are unrelated to ids in the target.
                                if (!ItemExists(conn, sourceItem.Content)) DeleteItem(conn, sourceItem.Content);
                            }

                            // The target keys are read again after the inserts, so every source
                            // key text now has a target id.
                            var targetItems = DatabaseManager.LoadEntries(conn);
                            List<SentenceTranslation> details = source.LoadDetails(sourceItems);
                            List<SentenceTranslation> conflicts = new List<SentenceTranslation>();

                            foreach (var detail in details)
                            {
                                // A source translation's key id is mapped to its text and then to
                                // the target id. For example, source id 7 "Door" maps to target id
                                // 12 with the same text, and the value is written under 12.
                                string keyText = sourceItems.FirstOrDefault(item => item.Id == detail.id_Sentence).Content;
                                int keyId = targetItems.FirstOrDefault(item => item.Content == keyText).Id;

                                // A translation the target lacks is inserted at once. One it
                                // already has is kept aside as a conflict.
                                if (!UpdateItemColumn(conn, keyId, detail.id_Language))
                                {
                                    InsertItem(conn, keyId, detail.id_Language, detail.Content);
                                }
                                else
                                {
                                    conflictDetected = true;
                                    conflicts.Add(detail);
                                }
                            }

                            if (conflictDetected)
                            {
                                DialogResult answer = MessageBox.Show(CadExtension.GetLocalizedText(178), CadExtension.GetLocalizedText(172), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                // Answering No keeps the target's existing values, while the new
                                // keys and inserted translations are still committed.
                                if (answer == DialogResult.Yes)
                                {
                                    foreach (var conflict in conflicts)
                                    {
                                        string key = sourceItems.FirstOrDefault(item => item.Id == conflict.id_Sentence).Content;
                                        int KeyID = targetItems.FirstOrDefault(item => item.Content == key).Id;
                                        UpdateItemPosition(conn, KeyID, conflict.id_Language, conflict.Content);
                                    }
                                }
                            }

                            // Commit runs only when every step above succeeds. The first exception
                            // skips it and rolls back all of the merge.
                            transaction.Commit();
                        }
                        catch (System.Exception)
                        {
                            transaction.Rollback();
                            MessageBox.Show(CadExtension.GetLocalizedText(176));
                        }
                    }
                    conn.Close();
                }

                // Upgrade and the reload run after both a commit and a rollback, so the grid
                // always shows the store as it now is.
                projectStore.Upgrade();
                this.LoadRows();
                LoadItems();
            }
        }

        /// <summary>
        /// Only forwards to the base class, with no cleanup of its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
