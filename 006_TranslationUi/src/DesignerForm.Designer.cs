using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TranslationUi
{
    public partial class DesignerForm : Form
    {
        #region  Form component Initialization 

        private void InitializeComponents()
        {
            dataGrid = new DataGridView();
            nameColumn = new DataGridViewTextBoxColumn();
            addButton = new Button();
            searchPanel = new Panel();
            searchLabel = new Label();
            searchButton = new Button();
            searchBox = new TextBox();
            findPanel = new Panel();
            findLabel = new Label();
            findSelectButton = new Button();
            firstButton = new Button();
            gridPanel = new Panel();
            buttonPanel = new Panel();
            deleteButton = new Button();
            downButton = new Button();
            upButton = new Button();
            pageButton = new Button();
            infoIcon = new PictureBox();
            infoLabel = new Label();
            navigateButton = new Button();
            closeButton = new Button();
            layoutPanel = new TableLayoutPanel();
            ((ISupportInitialize)dataGrid).BeginInit();
            searchPanel.SuspendLayout();
            findPanel.SuspendLayout();
            gridPanel.SuspendLayout();
            buttonPanel.SuspendLayout();
            ((ISupportInitialize)infoIcon).BeginInit();
            layoutPanel.SuspendLayout();
            SuspendLayout();
            dataGrid.AllowUserToAddRows = false;
            dataGrid.AllowUserToDeleteRows = false;
            dataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGrid.Columns.AddRange(nameColumn);
            dataGrid.Dock = DockStyle.Fill;
            dataGrid.Location = new Point(0, 0);
            dataGrid.Name = "dataGridView1";
            dataGrid.Size = new Size(955, 379);
            dataGrid.TabIndex = 0;
            dataGrid.CellBeginEdit += new DataGridViewCellCancelEventHandler(ValidateCellEditing);
            dataGrid.CellEndEdit += new DataGridViewCellEventHandler(EditCellValue);
            dataGrid.CellValueChanged += new DataGridViewCellEventHandler(CommitCellEdit);
            dataGrid.CellMouseUp += new DataGridViewCellMouseEventHandler(ShowContextMenu);
            dataGrid.UserDeletingRow += new DataGridViewRowCancelEventHandler(ConfirmRowDelete);
            nameColumn.HeaderText = "NEW IDENTIFIER";
            nameColumn.Name = "NEW";
            addButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            addButton.AutoSize = true;
            addButton.DialogResult = DialogResult.OK;
            addButton.Location = new Point(877, 78);
            addButton.Name = "button9";
            addButton.Size = new Size(59, 26);
            addButton.TabIndex = 9;
            addButton.Text = "OK";
            addButton.UseVisualStyleBackColor = true;
            addButton.Click += new EventHandler(NoOpHandler);
            searchPanel.Controls.Add(searchLabel);
            searchPanel.Controls.Add(searchButton);
            searchPanel.Controls.Add(searchBox);
            searchPanel.Controls.Add(findPanel);
            searchPanel.Dock = DockStyle.Fill;
            searchPanel.Location = new Point(10, 10);
            searchPanel.Margin = new Padding(10);
            searchPanel.Name = "panel1";
            searchPanel.Padding = new Padding(5);
            searchPanel.Size = new Size(941, 54);
            searchPanel.TabIndex = 8;
            searchLabel.AutoSize = true;
            searchLabel.Location = new Point(8, 20);
            searchLabel.Name = "label1";
            searchLabel.Size = new Size(32, 13);
            searchLabel.TabIndex = 12;
            searchLabel.Text = "Rule:";
            searchButton.AutoSize = true;
            searchButton.BackColor = Color.Transparent;
            searchButton.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            searchButton.Location = new Point(486, 14);
            searchButton.Name = "button1";
            searchButton.Size = new Size(94, 25);
            searchButton.TabIndex = 2;
            searchButton.Text = "Test rule";
            searchButton.UseVisualStyleBackColor = false;
            searchButton.Click += new EventHandler(ClearSearch);
            searchBox.Location = new Point(71, 17);
            searchBox.Name = "textBox1";
            searchBox.Size = new Size(391, 20);
            searchBox.TabIndex = 1;
            searchBox.TextChanged += new EventHandler(ReloadClick);
            findPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            findPanel.Controls.Add(findLabel);
            findPanel.Controls.Add(findSelectButton);
            findPanel.Location = new Point(662, 0);
            findPanel.Name = "panel3";
            findPanel.Size = new Size(279, 54);
            findPanel.TabIndex = 15;
            findLabel.AutoSize = true;
            findLabel.Location = new Point(116, 20);
            findLabel.Name = "label2";
            findLabel.Size = new Size(107, 13);
            findLabel.TabIndex = 15;
            findLabel.Text = "Find Matching Rules";
            findSelectButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            findSelectButton.Image = PRIDAVAN.Properties.Resources.SM_FINDSELECT;
            findSelectButton.Location = new Point(233, 11);
            findSelectButton.Name = "button2";
            findSelectButton.Size = new Size(30, 30);
            findSelectButton.TabIndex = 3;
            findSelectButton.UseVisualStyleBackColor = true;
            findSelectButton.Click += new EventHandler(ImportSelectedObjects);
            firstButton.AutoSize = true;
            firstButton.BackColor = Color.Transparent;
            firstButton.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            firstButton.Location = new Point(390, 14);
            firstButton.Name = "button2";
            firstButton.Size = new Size(94, 25);
            firstButton.TabIndex = 7;
            firstButton.Text = "Search";
            firstButton.UseVisualStyleBackColor = false;
            firstButton.Click += new EventHandler(EditColumnsClick);
            gridPanel.Controls.Add(dataGrid);
            gridPanel.Dock = DockStyle.Fill;
            gridPanel.Location = new Point(3, 77);
            gridPanel.Name = "panel2";
            gridPanel.Size = new Size(955, 379);
            gridPanel.TabIndex = 9;
            buttonPanel.Controls.Add(deleteButton);
            buttonPanel.Controls.Add(downButton);
            buttonPanel.Controls.Add(upButton);
            buttonPanel.Controls.Add(firstButton);
            buttonPanel.Controls.Add(pageButton);
            buttonPanel.Controls.Add(infoIcon);
            buttonPanel.Controls.Add(infoLabel);
            buttonPanel.Controls.Add(navigateButton);
            buttonPanel.Controls.Add(closeButton);
            buttonPanel.Controls.Add(addButton);
            buttonPanel.Dock = DockStyle.Fill;
            buttonPanel.Location = new Point(3, 462);
            buttonPanel.Name = "panel4";
            buttonPanel.Size = new Size(955, 113);
            buttonPanel.TabIndex = 10;
            deleteButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            deleteButton.AutoSize = true;
            deleteButton.BackColor = Color.Transparent;
            deleteButton.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            deleteButton.Location = new Point(842, 14);
            deleteButton.Name = "button8";
            deleteButton.Size = new Size(94, 25);
            deleteButton.TabIndex = 16;
            deleteButton.Text = "Clear Column";
            deleteButton.UseVisualStyleBackColor = false;
            deleteButton.Click += new EventHandler(ImportFromFile);
            downButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            downButton.AutoSize = true;
            downButton.BackColor = Color.Transparent;
            downButton.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            downButton.Location = new Point(727, 14);
            downButton.Name = "buttonw";
            downButton.Size = new Size(94, 25);
            downButton.TabIndex = 15;
            downButton.Text = "Clear Selected";
            downButton.UseVisualStyleBackColor = false;
            downButton.Click += new EventHandler(ExportToFile);
            upButton.AutoSize = true;
            upButton.BackColor = Color.Transparent;
            upButton.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            upButton.Location = new Point(266, 14);
            upButton.Name = "button6";
            upButton.Size = new Size(94, 25);
            upButton.TabIndex = 6;
            upButton.Text = "Delete Row";
            upButton.UseVisualStyleBackColor = false;
            upButton.Click += new EventHandler(ApplyToSelectedRows);
            pageButton.AutoSize = true;
            pageButton.BackColor = Color.Transparent;
            pageButton.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            pageButton.Location = new Point(18, 78);
            pageButton.Name = "button5";
            pageButton.Size = new Size(94, 25);
            pageButton.TabIndex = 8;
            pageButton.Text = "Export Sentences File";
            pageButton.UseVisualStyleBackColor = false;
            pageButton.Click += new EventHandler(ClearAllData);
            infoIcon.Image = PRIDAVAN.Properties.Resources.information_icon;
            infoIcon.Location = new Point(18, 50);
            infoIcon.Name = "pictureBox1";
            infoIcon.Size = new Size(20, 20);
            infoIcon.SizeMode = PictureBoxSizeMode.Zoom;
            infoIcon.TabIndex = 14;
            infoIcon.TabStop = false;
            infoLabel.AutoSize = true;
            infoLabel.ImageAlign = ContentAlignment.MiddleLeft;
            infoLabel.Location = new Point(40, 53);
            infoLabel.Name = "label3";
            infoLabel.Size = new Size(181, 13);
            infoLabel.TabIndex = 13;
            infoLabel.Text = "Transferred number embedded in the text";
            navigateButton.AutoSize = true;
            navigateButton.BackColor = Color.Transparent;
            navigateButton.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            navigateButton.Location = new Point(142, 14);
            navigateButton.Name = "button3";
            navigateButton.Size = new Size(94, 25);
            navigateButton.TabIndex = 5;
            navigateButton.Text = "Insert New Row";
            navigateButton.UseVisualStyleBackColor = false;
            navigateButton.Click += new EventHandler(DeleteSelectedRows);
            closeButton.AutoSize = true;
            closeButton.BackColor = Color.Transparent;
            closeButton.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            closeButton.Location = new Point(18, 14);
            closeButton.Name = "button4";
            closeButton.Size = new Size(94, 25);
            closeButton.TabIndex = 4;
            closeButton.Text = "Import";
            closeButton.UseVisualStyleBackColor = false;
            closeButton.Click += new EventHandler(SelectCurrentRow);
            layoutPanel.ColumnCount = 1;
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            layoutPanel.Controls.Add(gridPanel, 0, 1);
            layoutPanel.Controls.Add(searchPanel, 0, 0);
            layoutPanel.Controls.Add(buttonPanel, 0, 2);
            layoutPanel.Dock = DockStyle.Fill;
            layoutPanel.Location = new Point(0, 0);
            layoutPanel.Name = "tableLayoutPanel1";
            layoutPanel.RowCount = 3;
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 16.122F));
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 83.878F));
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 118F));
            layoutPanel.Size = new Size(961, 578);
            layoutPanel.TabIndex = 1;
            AutoScaleDimensions = new Size(6, 13);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(961, 578);
            Controls.Add(layoutPanel);
            MinimumSize = new Size(850, 549);
            Name = "Sentence Editor";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Sentence Editor";
            ((ISupportInitialize)dataGrid).EndInit();
            searchPanel.ResumeLayout(false);
            searchPanel.PerformLayout();
            findPanel.ResumeLayout(false);
            findPanel.PerformLayout();
            gridPanel.ResumeLayout(false);
            buttonPanel.ResumeLayout(false);
            buttonPanel.PerformLayout();
            ((ISupportInitialize)infoIcon).EndInit();
            layoutPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion


        [Serializable]
        private sealed class OrderingCache
        {
            public static readonly OrderingCache Instance = new OrderingCache();
            public static Func<KeyValuePair<string, string>, string> FirstValueSelector;
            public static Func<KeyValuePair<string, string>, string> SecondValueSelector;

            internal string SelectValue(KeyValuePair<string, string> v) => v.Value;
            internal string SelectStoredValue(KeyValuePair<string, string> v) => v.Value;
        }

        private sealed class RowUpdateState
        {
            public SentenceTranslation target;

            internal bool MatchesSentenceId(TextItem v) => v.Id == target.id_Sentence;
        }

        private sealed class ColumnLookupState
        {
            public string searchText;

            internal bool MatchesSearchText(TextItem v) => StringEquality.AreEqual(v.Content, searchText);

            internal class StringEquality
            {
                internal static bool AreEqual(string v, string w) => v == w;
            }
        }

        private sealed class SentenceIdMatcher
        {
            public SentenceTranslation target;

            internal bool MatchesSentenceId(TextItem v) => v.Id == target.id_Sentence;
        }

        private sealed class TextMatcher
        {
            public string searchText;

            internal bool MatchesText(TextItem v) => TextEquality.AreEqual(v.Content, searchText);

            internal class TextEquality
            {
                internal static bool AreEqual(string v, string w) => v == w;
            }
        }

        private sealed class GridEventHandlers
        {
            public DesignerForm owner;
            public DataGridViewCellMouseEventArgs cellEvent;

            internal void SelectLastRow(object sender, EventArgs e)
            {
                int index = GridAccessor.AddNewRow(GridAccessor.GetGridRows(owner.dataGrid));
                GridAccessor.SetCurrentCell(owner.dataGrid, GridAccessor.GetCellByIndex(GridAccessor.GetRowCells(GridAccessor.GetRowAt(GridAccessor.GetGridRowsForAdd(owner.dataGrid), index)), 0));
            }

            internal void DeleteRow(object sender, EventArgs e)
            {
                var confirm = new ConfirmDialog(GridAccessor.FormatText(CadExtension.GetLocalizedText(117), 1), CadExtension.GetLocalizedText(116), true, CadExtension.GetLocalizedText(117));
                if (confirm.ResolveResult() == DialogResult.Yes)
                {
                    var rw = GridAccessor.GetRowFromMouse(GridAccessor.GetGridRowsForRead(owner.dataGrid), GridAccessor.GetMouseRowIndex(cellEvent));
                    owner.DeleteRow(rw);
                }
            }

            internal void ToggleRowSelection(object sender, EventArgs e)
            {
                bool abs = false;
                bool any = false;
                var row = GridAccessor.GetRowForSelect(GridAccessor.GetGridRowsForSelect(owner.dataGrid), GridAccessor.GetMouseRowIndexForSelect(cellEvent));
                int id = GridAccessor.ToInt(GridAccessor.GetRowTag(row));
                var t = GridAccessor.ToText(GridAccessor.GetCellValue(GridAccessor.GetCellByName(GridAccessor.GetRowCellsForKey(row), StringTable.StringAt10606Len28())));
                for (int j = 1; j < GridAccessor.GetBaseCount(GridAccessor.GetColumnsForCount(owner.dataGrid)); j++)
                {
                    var name = GridAccessor.GetColumnName(GridAccessor.GetColumnByIndex(GridAccessor.GetGridColumns(owner.dataGrid), j));
                    var x = GridAccessor.GetCellValueOf(GridAccessor.GetCellValueAt(GridAccessor.GetCellsForValue(GridAccessor.GetRowByCellIndex(GridAccessor.GetRowsForCell(owner.dataGrid), GridAccessor.GetMouseRowIndexForCell(cellEvent))), j));
                    if (x != null)
                    {
                        if (owner.UpdateItemColumn(id, name))
                            abs = true;
                    }
                }
                if (abs)
                {
                    var answer = new ConfirmDialog(GridAccessor.FormatMessage(CadExtension.GetLocalizedText(145), t), CadExtension.GetLocalizedText(124), false, CadExtension.GetLocalizedText(145));
                    if (answer.ResolveResult() == DialogResult.Yes)
                    {
                        any = true;
                    }
                }
                else
                    any = true;


                for (int j = 1; j < GridAccessor.GetColumnCount(GridAccessor.GetColumnsForScan(owner.dataGrid)); j++)
                {
                    var name2 = GridAccessor.GetColumnNameOf(GridAccessor.GetColumnAt(GridAccessor.GetColumnsForName(owner.dataGrid), j));
                    if (abs)
                    {
                        if (owner.UpdateItemColumn(id, name2))
                        {
                            if (any)
                                owner.PropagateCell(GridAccessor.GetMouseRowForLeft(cellEvent), j, false);
                        }
                        else
                            owner.PropagateCell(GridAccessor.GetMouseRowForRight(cellEvent), j, false);
                    }
                    else
                        owner.PropagateCell(GridAccessor.GetMouseRowForDefault(cellEvent), j, false);
                }
            }

            internal void SelectRowCells(object sender, EventArgs e) => owner.PropagateCell(GridAccessor.GetMouseRowForSelectCell(cellEvent), GridAccessor.GetMouseColumnIndex(cellEvent), true);

            internal class GridAccessor
            {
                internal static DataGridViewRowCollection GetGridRows(DataGridView v) => v.Rows;
                internal static int AddNewRow(DataGridViewRowCollection v) => v.Add();
                internal static DataGridViewRowCollection GetGridRowsForAdd(DataGridView v) => v.Rows;
                internal static DataGridViewRow GetRowAt(DataGridViewRowCollection v, int w) => v[w];
                internal static DataGridViewCellCollection GetRowCells(DataGridViewRow v) => v.Cells;
                internal static DataGridViewCell GetCellByIndex(DataGridViewCellCollection v, int w) => v[w];
                internal static void SetCurrentCell(DataGridView v, DataGridViewCell w) => v.CurrentCell = w;
                internal static string FormatText(string v, object w) => string.Format(v, w);
                internal static DataGridViewRowCollection GetGridRowsForRead(DataGridView v) => v.Rows;
                internal static int GetMouseRowIndex(DataGridViewCellMouseEventArgs v) => v.RowIndex;
                internal static DataGridViewRow GetRowFromMouse(DataGridViewRowCollection v, int w) => v[w];
                internal static DataGridViewRowCollection GetGridRowsForSelect(DataGridView v) => v.Rows;
                internal static int GetMouseRowIndexForSelect(DataGridViewCellMouseEventArgs v) => v.RowIndex;
                internal static DataGridViewRow GetRowForSelect(DataGridViewRowCollection v, int w) => v[w];
                internal static object GetRowTag(DataGridViewBand v) => v.Tag;
                internal static int ToInt(object v) => Convert.ToInt32(v);
                internal static DataGridViewCellCollection GetRowCellsForKey(DataGridViewRow v) => v.Cells;
                internal static DataGridViewCell GetCellByName(DataGridViewCellCollection v, string w) => v[w];
                internal static object GetCellValue(DataGridViewCell v) => v.Value;
                internal static string ToText(object v) => Convert.ToString(v);
                internal static DataGridViewColumnCollection GetGridColumns(DataGridView v) => v.Columns;
                internal static DataGridViewColumn GetColumnByIndex(DataGridViewColumnCollection v, int w) => v[w];
                internal static string GetColumnName(DataGridViewColumn v) => v.Name;
                internal static DataGridViewRowCollection GetRowsForCell(DataGridView v) => v.Rows;
                internal static int GetMouseRowIndexForCell(DataGridViewCellMouseEventArgs v) => v.RowIndex;
                internal static DataGridViewRow GetRowByCellIndex(DataGridViewRowCollection v, int w) => v[w];
                internal static DataGridViewCellCollection GetCellsForValue(DataGridViewRow v) => v.Cells;
                internal static DataGridViewCell GetCellValueAt(DataGridViewCellCollection v, int w) => v[w];
                internal static object GetCellValueOf(DataGridViewCell v) => v.Value;
                internal static DataGridViewColumnCollection GetColumnsForCount(DataGridView v) => v.Columns;
                internal static int GetBaseCount(BaseCollection v) => v.Count;
                internal static string FormatMessage(string v, object w) => string.Format(v, w);
                internal static DataGridViewColumnCollection GetColumnsForName(DataGridView v) => v.Columns;
                internal static DataGridViewColumn GetColumnAt(DataGridViewColumnCollection v, int w) => v[w];
                internal static string GetColumnNameOf(DataGridViewColumn v) => v.Name;
                internal static int GetMouseRowForLeft(DataGridViewCellMouseEventArgs v) => v.RowIndex;
                internal static int GetMouseRowForRight(DataGridViewCellMouseEventArgs v) => v.RowIndex;
                internal static int GetMouseRowForDefault(DataGridViewCellMouseEventArgs v) => v.RowIndex;
                internal static DataGridViewColumnCollection GetColumnsForScan(DataGridView v) => v.Columns;
                internal static int GetColumnCount(BaseCollection v) => v.Count;
                internal static int GetMouseRowForSelectCell(DataGridViewCellMouseEventArgs v) => v.RowIndex;
                internal static int GetMouseColumnIndex(DataGridViewCellMouseEventArgs v) => v.ColumnIndex;
            }
        }

        private sealed partial class ContextMenuState
        {
            public DataGridViewSelectedCellCollection selectedCells;
            public GridEventHandlers owner;

            internal void ApplySelection(object sender, EventArgs e)
            {
                bool changed = false;
                bool any = false;
                var enumerator = CellAccessors.GetCollectionEnumerator(selectedCells);
                try
                {
                    while (CellAccessors.MoveNextEnumerator(enumerator))
                    {
                        var cell = (DataGridViewCell)CellAccessors.GetEnumeratorCurrent(enumerator);
                        var row = CellAccessors.GetRowAt(CellAccessors.GetRowsOfGrid(owner.owner.dataGrid), CellAccessors.GetCellRowIndex(cell));
                        int id = CellAccessors.ToIntValue(CellAccessors.GetBandTag(row));
                        if (CellAccessors.GetBandTagB(row) != null)
                        {
                            var name = CellAccessors.GetColumnName(CellAccessors.GetColumnAt(CellAccessors.GetGridColumnsOf(owner.owner.dataGrid), CellAccessors.GetCellColumnIndex(cell)));
                            var x = CellAccessors.GetCellValueOf(CellAccessors.GetCellAt(CellAccessors.GetRowCellsOf(CellAccessors.GetRowAtB(CellAccessors.GetRowsOfGridB(owner.owner.dataGrid), CellAccessors.GetCellRowIndexB(cell))), CellAccessors.GetCellColumnIndexB(cell)));
                            if (x != null)
                            {
                                if (owner.owner.UpdateItemColumn(id, name))
                                    changed = true;
                            }
                        }
                    }
                }
                finally
                {
                    var d = enumerator as IDisposable;
                    if (d != null) CellAccessors.DisposeEnumerator(d);
                }

                if (changed)
                {
                    var answer = new ConfirmDialog(CadExtension.GetLocalizedText(128), CadExtension.GetLocalizedText(127), false, "");
                    if (answer.ResolveResult() == DialogResult.Yes)
                    {
                        any = true;
                    }
                }
                else
                    any = true;

                var e2 = CellAccessors.GetCollectionEnumeratorB(selectedCells);
                try
                {
                    while (CellAccessors.MoveNextEnumeratorB(e2))
                    {
                        var cell = (DataGridViewCell)CellAccessors.GetEnumeratorCurrentB(e2);
                        var row = CellAccessors.GetRowAtC(CellAccessors.GetRowsOfGridC(owner.owner.dataGrid), CellAccessors.GetCellRowIndexC(cell));
                        int id = CellAccessors.ToIntValueB(CellAccessors.GetBandTagC(row));
                        var name = CellAccessors.GetColumnNameB(CellAccessors.GetColumnAtB(CellAccessors.GetGridColumnsOfB(owner.owner.dataGrid), CellAccessors.GetCellColumnIndexC(cell)));
                        var x = CellAccessors.GetBandTagD(row);
                        if (x != null)
                        {
                            if (changed)
                            {
                                if (owner.owner.UpdateItemColumn(id, name))
                                {
                                    if (any)
                                        owner.owner.PropagateCell(CellAccessors.GetCellRowIndexD(cell), CellAccessors.GetCellColumnIndexD(cell), false);
                                }
                                else
                                    owner.owner.PropagateCell(CellAccessors.GetCellRowIndexE(cell), CellAccessors.GetCellColumnIndexE(cell), false);
                            }
                            else
                                owner.owner.PropagateCell(CellAccessors.GetCellRowIndexF(cell), CellAccessors.GetCellColumnIndexF(cell), false);
                        }
                    }
                }
                finally
                {
                    var d = e2 as IDisposable;
                    if (d != null) CellAccessors.DisposeEnumeratorB(d);
                }
            }

            internal partial class CellAccessors
            {
                internal static void DisposeEnumerator(object d) => ((IDisposable)d).Dispose();
                internal static void DisposeEnumeratorB(object d) => ((IDisposable)d).Dispose();
                internal static object GetBandTag(object d) => ((DataGridViewBand)d).Tag;
                internal static object GetBandTagB(object d) => ((DataGridViewBand)d).Tag;
                internal static object GetBandTagC(object d) => ((DataGridViewBand)d).Tag;
                internal static object GetBandTagD(object d) => ((DataGridViewBand)d).Tag;
                internal static DataGridViewCell GetCellAt(object d, int e) => ((DataGridViewCellCollection)d)[e];
                internal static int GetCellColumnIndex(object d) => ((DataGridViewCell)d).ColumnIndex;
                internal static int GetCellColumnIndexB(object d) => ((DataGridViewCell)d).ColumnIndex;
                internal static int GetCellColumnIndexC(object d) => ((DataGridViewCell)d).ColumnIndex;
                internal static int GetCellColumnIndexD(object d) => ((DataGridViewCell)d).ColumnIndex;
                internal static int GetCellColumnIndexE(object d) => ((DataGridViewCell)d).ColumnIndex;
                internal static int GetCellColumnIndexF(object d) => ((DataGridViewCell)d).ColumnIndex;
                internal static int GetCellRowIndex(object d) => ((DataGridViewCell)d).RowIndex;
                internal static int GetCellRowIndexB(object d) => ((DataGridViewCell)d).RowIndex;
                internal static int GetCellRowIndexC(object d) => ((DataGridViewCell)d).RowIndex;
                internal static int GetCellRowIndexD(object d) => ((DataGridViewCell)d).RowIndex;
                internal static int GetCellRowIndexE(object d) => ((DataGridViewCell)d).RowIndex;
                internal static int GetCellRowIndexF(object d) => ((DataGridViewCell)d).RowIndex;
                internal static object GetCellValueOf(object d) => ((DataGridViewCell)d).Value;
                internal static System.Collections.IEnumerator GetCollectionEnumerator(object d) => ((DataGridViewSelectedCellCollection)d).GetEnumerator();
                internal static System.Collections.IEnumerator GetCollectionEnumeratorB(object d) => ((DataGridViewSelectedCellCollection)d).GetEnumerator();
                internal static DataGridViewColumn GetColumnAt(object d, int e) => ((DataGridViewColumnCollection)d)[e];
                internal static DataGridViewColumn GetColumnAtB(object d, int e) => ((DataGridViewColumnCollection)d)[e];
                internal static string GetColumnName(object d) => ((DataGridViewColumn)d).Name;
                internal static string GetColumnNameB(object d) => ((DataGridViewColumn)d).Name;
                internal static object GetEnumeratorCurrent(object d) => ((System.Collections.IEnumerator)d).Current;
                internal static object GetEnumeratorCurrentB(object d) => ((System.Collections.IEnumerator)d).Current;
                internal static DataGridViewColumnCollection GetGridColumnsOf(object d) => ((DataGridView)d).Columns;
                internal static DataGridViewColumnCollection GetGridColumnsOfB(object d) => ((DataGridView)d).Columns;
                internal static DataGridViewRow GetRowAt(object d, int e) => ((DataGridViewRowCollection)d)[e];
                internal static DataGridViewRow GetRowAtB(object d, int e) => ((DataGridViewRowCollection)d)[e];
                internal static DataGridViewRow GetRowAtC(object d, int e) => ((DataGridViewRowCollection)d)[e];
                internal static DataGridViewCellCollection GetRowCellsOf(object d) => ((DataGridViewRow)d).Cells;
                internal static DataGridViewRowCollection GetRowsOfGrid(object d) => ((DataGridView)d).Rows;
                internal static DataGridViewRowCollection GetRowsOfGridB(object d) => ((DataGridView)d).Rows;
                internal static DataGridViewRowCollection GetRowsOfGridC(object d) => ((DataGridView)d).Rows;
                internal static bool MoveNextEnumerator(object d) => ((System.Collections.IEnumerator)d).MoveNext();
                internal static bool MoveNextEnumeratorB(object d) => ((System.Collections.IEnumerator)d).MoveNext();
                internal static int ToIntValue(object d) => Convert.ToInt32(d);
                internal static int ToIntValueB(object d) => Convert.ToInt32(d);
            }
        }
    }
}
