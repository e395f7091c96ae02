/*
 * A dialog that shows a grid with one fixed first column plus one column per entry in a
 * key-to-label dictionary, fills its rows from a SQLite database through a DatabaseManager, and
 * hides rows that do not match a search text. Every constructor runs the same sequence: set the
 * paint style, build the controls, read the support folder, create the DatabaseManager on a
 * database file in that folder, store the entries and the extension, pick the match mode, then
 * size the form, build columns, set the width and load rows. The other methods run single
 * parameterized SQL statements against the meubles, rapport3 and categories tables. Most of them
 * come in two forms: one opens and closes its own connection from projectStore.ConnectionString,
 * the other runs on an open connection the caller passes in and leaves open. In every SQL helper a
 * SQLiteException is caught and reported, and the helper returns false, -1 or an empty string;
 * other exceptions reach the caller.
 */
using PRIDAVAN;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Exception = System.Exception;
using InteliCADApplication = LanlaZa.ApplicationServices.Core.Application;




namespace TranslationUi
{
    public partial class DesignerForm : Form
    {
        private const int TextId107 = 0x0000006b;
        private const int TextId109 = 0x0000006d;
        private const int TextId95 = 0x0000005f;
        private const int TextId110 = 0x0000006e;
        private const int TextId111 = 0x0000006f;
        private const int TextId168 = 0x000000a8;
        private const int TextId112 = 0x00000070;
        private const int TextId113 = 0x00000071;
        private const int TextId115 = 0x00000073;
        private const int TextId116 = 0x00000074;
        private const int TextId117 = 0x00000075;
        private const int TextId118 = 0x00000076;
        private const int TextId119 = 0x00000077;
        private const int TextId120 = 0x00000078;
        private const int TextId121 = 0x00000079;
        private const int TextId122 = 0x0000007a;
        private const int TextId123 = 0x0000007b;
        private const int TextId124 = 0x0000007c;
        private const int TextId125 = 0x0000007d;
        private const int TextId127 = 0x0000007f;
        private const int TextId128 = 0x00000080;
        private const int TextId129 = 0x00000081;
        private const int TextId139 = 0x0000008b;
        private const int TextId140 = 0x0000008c;
        private const int TextId145 = 0x00000091;
        private const int TextId153 = 0x00000099;
        private const int TextId154 = 0x0000009a;
        private const int TextId163 = 0x000000a3;
        private const int TextId164 = 0x000000a4;
        private const int TextId165 = 0x000000a5;
        private const int TextId169 = 0x000000a9;
        private const int TextId171 = 0x000000ab;
        private const int TextId172 = 0x000000ac;
        private const int TextId173 = 0x000000ad;
        private const int TextId174 = 0x000000ae;
        private const int TextId175 = 0x000000af;
        private const int TextId176 = 0x000000b0;
        private const int TextId177 = 0x000000b1;
        private const int TextId178 = 0x000000b2;
        /// <summary>
        /// MaxDialogWidth is 0x4b0 (1200 pixels) and MinDialogWidth is 0x2ee (750 pixels), the same
        /// limits AdjustWidth clamps the form width to.
        /// </summary>
        private const int MaxDialogWidth = 0x000004b0;
        private const int MinDialogWidth = 0x000002ee;
        private const int DialogMargin = 0x00000032;
        /// <summary>
        /// Maps each column name to its header label; LoadRows adds one grid column per pair,
        /// ordered by label.
        /// </summary>
        private Dictionary<string, string> Entries = new Dictionary<string, string>();
        /// <summary>
        /// The extension this form was opened from; LoadRows reads its TargetMappings when Entries
        /// is empty, so it must be assigned before LoadRows runs.
        /// </summary>
        private CadExtension context;
        /// <summary>
        /// Each constructor resets this to false after the controls and data sources are set up.
        /// </summary>
        public bool IsModified = false;
        /// <summary>
        /// Only the constructor that takes a TranslationPanel sets this; the other constructors
        /// leave it null.
        /// </summary>
        private TranslationPanel busyIndicator = null;
        /// <summary>
        /// Selects the search mode in ApplyFilter: true needs a cell to equal the search text
        /// exactly, false accepts a case-insensitive substring.
        /// </summary>
        private bool filterByName = true;
        /// <summary>
        /// Static, so all instances share it; each constructor and ReadNamesFromFile overwrite it
        /// with the DWGPREFIX value.
        /// </summary>
        private static string supportPath;
        /// <summary>
        /// Holds the database connection string the SQL helpers use and supplies the entries
        /// LoadItems shows.
        /// </summary>
        private DatabaseManager projectStore = null;








        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView dataGrid;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private Panel searchPanel;
        private Panel gridPanel;
        private Panel buttonPanel;
        private Button firstButton;
        private TextBox searchBox;
        private Label searchLabel;
        private Button navigateButton;
        private Button closeButton;
        private Button searchButton;
        private PictureBox infoIcon;
        private Label infoLabel;
        private Button findSelectButton;
        private TableLayoutPanel layoutPanel;
        private Button pageButton;
        private Panel findPanel;
        private Label findLabel;
        private Button upButton;
        private Button deleteButton;
        private Button downButton;

        /// <summary>
        /// Uses the entries given by the caller as columns and reads the match mode from the
        /// attribute_block_insensitif setting in config.ini.
        /// </summary>
        public DesignerForm(CadExtension extension, Dictionary<string, string> entries)
        {
            ApplyStyle();
            InitializeComponents();
            supportPath = GetSupportPath();
            busyIndicator = null;
            infoIcon.Image = global::PRIDAVAN.Properties.Resources.information_icon;
            dataGrid.Columns[0].DefaultCellStyle.BackColor = Color.FromArgb(173, 216, 230);
            this.MinimizeBox = false;
            // The database file is looked up inside the folder returned by the DWGPREFIX system
            // variable, so a different active drawing folder means a different database.
            string dbPath = Path.Combine(supportPath, "CADTblocks.db3");
            string[] str = { "id", "nom", "description"};
            Dictionary<string, string> rapports = extension.TargetMappings;
            // The three names are passed together with the extension's TargetMappings and the
            // output path built by ComposeOutputPath; the helpers below rely only on the
            // ConnectionString this object exposes.
            projectStore = new DatabaseManager(dbPath, CadExtension.ComposeOutputPath(), str, rapports);
            this.Entries = entries;
            context = extension;
            filterByName = Convert.ToBoolean(CadExtension.ReadSetting("config.ini", "PRIDAVAN_options", "attribute_block_insensitif"));
            IsModified = false;
            // The order matters: FitToScreen limits the designer size first, LoadRows must add the
            // columns before AdjustWidth can measure them, and LoadItems fills rows into the
            // columns that now exist.
            FitToScreen();
            LoadRows();
            AdjustWidth();
            LoadItems();

        }

        /// <summary>
        /// Same as the first constructor, except the column entries come from the text file read by
        /// ReadNamesFromFile.
        /// </summary>
        public DesignerForm(CadExtension extension)
        {
            ApplyStyle();
            InitializeComponents();
            supportPath = GetSupportPath();
            busyIndicator = null;
            infoIcon.Image = global::PRIDAVAN.Properties.Resources.information_icon;
            dataGrid.Columns[0].DefaultCellStyle.BackColor = Color.FromArgb(173, 216, 230);
            this.MinimizeBox = false;
            string dbPath = Path.Combine(supportPath, "CADTblocks.db3");
            string[] str = { "id", "nom", "description" };
            Dictionary<string, string> rapports = extension.TargetMappings;
            projectStore = new DatabaseManager(dbPath, CadExtension.ComposeOutputPath(), str, rapports);
            // This throws if the file is missing or a line is malformed, and the exception leaves
            // the constructor before the form is sized or filled.
            this.Entries = ReadNamesFromFile();
            context = extension;
            filterByName = Convert.ToBoolean(CadExtension.ReadSetting("config.ini", "PRIDAVAN_options", "attribute_block_insensitif"));
            IsModified = false;
            FitToScreen();
            LoadRows();
            AdjustWidth();
            LoadItems();

        }

        /// <summary>
        /// Reads column entries from the file like the previous constructor, but the caller chooses
        /// the match mode instead of the config.ini setting.
        /// </summary>
        public DesignerForm(CadExtension extension, bool filter)
        {
            ApplyStyle();
            InitializeComponents();
            supportPath = GetSupportPath();
            busyIndicator = null;
            infoIcon.Image = global::PRIDAVAN.Properties.Resources.information_icon;
            dataGrid.Columns[0].DefaultCellStyle.BackColor = Color.FromArgb(173, 216, 230);
            this.MinimizeBox = false;




            string dbPath = Path.Combine(supportPath, "CADTblocks.db3");
            string[] str = { "id", "nom", "description" };
            Dictionary<string, string> rapports = extension.TargetMappings;
            projectStore = new DatabaseManager(dbPath, CadExtension.ComposeOutputPath(), str, rapports);
            this.Entries = ReadNamesFromFile();
            context = extension;
            // true gives exact, case-sensitive cell matching in ApplyFilter; false gives
            // case-insensitive substring matching.
            filterByName = filter;
            IsModified = false;
            FitToScreen();
            LoadRows();
            AdjustWidth();
            LoadItems();

        }

        /// <summary>
        /// Same as the first constructor, but it also keeps the given TranslationPanel in
        /// busyIndicator.
        /// </summary>
        public DesignerForm(CadExtension extension, Dictionary<string, string> entries, TranslationPanel indicator)
        {
            ApplyStyle();
            InitializeComponents();
            supportPath = GetSupportPath();
            busyIndicator = indicator;
            infoIcon.Image = global::PRIDAVAN.Properties.Resources.information_icon;
            dataGrid.Columns[0].DefaultCellStyle.BackColor = Color.FromArgb(173, 216, 230);
            this.MinimizeBox = false;
            string dbPath = Path.Combine(supportPath, "CADTblocks.db3");
            string[] str = { "id", "nom", "description" };
            Dictionary<string, string> rapports = extension.TargetMappings;
            projectStore = new DatabaseManager(dbPath, CadExtension.ComposeOutputPath(), str, rapports);
            this.Entries = entries;
            context = extension;
            filterByName = Convert.ToBoolean(CadExtension.ReadSetting("config.ini", "PRIDAVAN_options", "attribute_block_insensitif"));
            IsModified = false;
            FitToScreen();
            LoadRows();
            AdjustWidth();
            LoadItems();

        }

        /// <summary>The grid redraws often: the form paints through a buffer.</summary>
        private void ApplyStyle()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>Shrinks the form to the working area of its screen when it is larger.</summary>
        private void FitToScreen()
        {
            Rectangle area = Screen.FromControl(this).WorkingArea;
            // Each side is clamped on its own; for example, a 1400 by 900 form on a 1280 by 1000
            // working area becomes 1280 by 900. AdjustWidth runs later in the constructors and may
            // change the width again.
            Size = new Size(Math.Min(Width, area.Width), Math.Min(Height, area.Height));
        }

        /// <summary>
        /// Returns the DWGPREFIX system variable from the host application as a string; the cast
        /// fails if the variable is not a string.
        /// </summary>
        private static string GetSupportPath()
        {
            string path = "";
            path = (string)InteliCADApplication.GetSystemVariable("DWGPREFIX");
            return path;
        }

        /// <summary>
        /// Sets the form width to the total width of the grid's columns, clamped to between 750 and
        /// 1200 pixels.
        /// </summary>
        private void AdjustWidth()
        {
            // DataGridViewElementStates.None applies no state filter, so the sum includes every
            // column, hidden ones as well.
            int width_all_cols = dataGrid.Columns.GetColumnsWidth(DataGridViewElementStates.None);

            // Examples: columns totalling 1500 give 1200, 400 give 750, and 900 give exactly 900.
            if (width_all_cols > 1200)
            {
                this.Width = 1200;
            }
            else if (width_all_cols < 750)
            {
                this.Width = 750;
            }
            else
            {
                this.Width = width_all_cols;
            }

        }

        /// <summary>
        /// Removes every column except the first, so LoadRows can rebuild the dynamic columns
        /// without duplicating them.
        /// </summary>
        private void RemoveExtraColumns()
        {
            if (dataGrid.Columns.Count > 1)
            {
                // Runs from the last index down to 1, so each RemoveAt leaves the indices still to
                // be visited unchanged; column 0 is never touched.
                for (int i = dataGrid.Columns.Count - 1; i > 0; i--)
                {
                    dataGrid.Columns.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Rebuilds the columns after the first: when Entries is empty it adds one column taken
        /// from the extension's mappings, otherwise one column per entry.
        /// </summary>
        private void LoadRows()
        {
            RemoveExtraColumns();

            // The fallback column's name comes from the string table and must exist as a key in
            // TargetMappings, otherwise the indexer throws KeyNotFoundException.
            if (Entries.Count == 0)
            {
                string temp = context.TargetMappings[StringTable.StringAt24Len4()];
                string[] c_id = temp.Split('|');
                // The header is the text after the first '>' of the part before the first '|'; for
                // a value "a>Heading|b" the header is "Heading". A value without '>' makes
                // b_nom[1] throw IndexOutOfRangeException.
                string[] b_nom = c_id[0].Split('>');
                dataGrid.Columns.Add(StringTable.StringAt24Len4(), b_nom[1]);
            }

            // Columns are added in label order, not key order; for example {k1: "Zone", k2:
            // "Area"} gives Area before Zone.
            foreach (KeyValuePair<string, string> kvp in Entries.OrderBy(x => x.Value))
            {
                this.dataGrid.Columns.Add(kvp.Key, kvp.Value);
            }
        }

        /// <summary>
        /// A row counts as empty when every cell has a null value or a formatted value made only of
        /// whitespace; one non-blank cell makes it non-empty.
        /// </summary>
        private bool IsRowEmpty(DataGridViewRow row)
        {
            foreach (DataGridViewCell cell in row.Cells)
            {
                if (cell.Value != null && string.IsNullOrWhiteSpace(cell.FormattedValue.ToString()) == false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Makes every row visible again; ApplyFilter calls it when the search box is empty.
        /// </summary>
        private void SelectAllRows()
        {
            foreach (DataGridViewRow row in dataGrid.Rows)
            {
                row.Visible = true;
            }

        }

        /// <summary>
        /// Hides every non-empty row that has no matching cell and shows every non-empty row that
        /// has one; an empty search text shows all rows instead.
        /// </summary>
        private void ApplyFilter()
        {
            string rechercher = searchBox.Text;
            if (string.IsNullOrEmpty(rechercher) == false)
            {
                foreach (DataGridViewRow row in dataGrid.Rows)
                {
                    // Empty rows, such as the grid's new-row placeholder, are skipped and keep
                    // whatever visibility they already had.
                    if (!this.IsRowEmpty(row))
                    {
                        var found = false;
                        foreach (DataGridViewCell cell in row.Cells)
                        {
                            if (cell.Value != null)
                            {
                                // Example with search text "tab" and a cell "Table": exact mode
                                // uses ordinal, case-sensitive Equals and does not match;
                                // substring mode finds "Tab" at index 0 while ignoring case and
                                // does match.
                                if (filterByName == true)
                                {
                                    if ((cell.Value.ToString().Equals(rechercher)) == true)
                                    {
                                        found = true;
                                    }
                                }
                                else
                                {
                                    if ((cell.Value.ToString().IndexOf(rechercher, StringComparison.OrdinalIgnoreCase)) >= 0)
                                    {
                                        found = true;
                                    }
                                }
                            }
                        }
                        if (found)
                        {
                            row.Visible = true;
                        }
                        else
                        {
                            row.Visible = false;
                        }
                    }

                }
            }
            else
            {
                SelectAllRows();
            }
        }
        /// <summary>
        /// Clears all grid rows, then passes the entries loaded by projectStore to the LoadRows
        /// overload that takes a list.
        /// </summary>
        private void LoadItems()
        {
            // Clearing first means a reload replaces the rows rather than adding a second copy of
            // them.
            dataGrid.Rows.Clear();

            try
            {
                List<TextItem> items = projectStore.LoadEntries();
                LoadRows(items);


            }
            catch (SQLiteException)
            {
                // A database error leaves the grid empty and shows localized text 114; exceptions
                // other than SQLiteException are not caught here.
                MessageBox.Show(CadExtension.GetLocalizedText(114), "PRIDAVAN_options");
            }


        }




        /// <summary>
        /// Returns true when meubles has at least one row whose id equals the given value; this
        /// version opens and closes its own connection.
        /// </summary>
        private bool ItemExists(string filename)
        {
            try
            {

                bool ret = false;

                // The using block disposes the connection even when ExecuteScalar throws, so the
                // explicit Close is only reached on success.
                using (SQLiteConnection cnn = new SQLiteConnection(projectStore.ConnectionString))
                {
                    cnn.Open();
                    string sql = "SELECT  COUNT(*) FROM meubles WHERE id =@id;";
                    using (SQLiteCommand command = new SQLiteCommand(sql, cnn))
                    {
                        command.Parameters.AddWithValue("@id", filename);
                        int rowCount = Convert.ToInt32(command.ExecuteScalar());


                        if (rowCount > 0) { ret = true; }
                        else { ret = false; }
                    }

                    cnn.Close();
                }
                return ret;
            }
            catch (SQLiteException ex)
            {
                InteliCADApplication.DocumentManager.MdiActiveDocument.Editor.WriteMessage(StringTable.StringAt2574Len22() + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same count query, run on a connection the caller has already opened; this method does
        /// not open or close it.
        /// </summary>
        private bool ItemExists(SQLiteConnection conn, string filename)
        {
            try
            {

                bool ret = false;


                string sql = "SELECT  COUNT(*) FROM meubles WHERE id =@id;";
                using (SQLiteCommand command = new SQLiteCommand(sql, conn))
                {
                    command.Parameters.AddWithValue("@id", filename);
                    int rowCount = Convert.ToInt32(command.ExecuteScalar());


                    if (rowCount > 0) { ret = true; }
                    else { ret = false; }
                }


                return ret;
            }
            catch (SQLiteException ex)
            {
                InteliCADApplication.DocumentManager.MdiActiveDocument.Editor.WriteMessage(StringTable.StringAt2574Len22() + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sets col to c_id on every rapport3 row whose c_nom equals b_nom and returns true if at
        /// least one row changed; no matching row gives false, the same result as a caught error.
        /// </summary>
        private bool UpdateItemColumn(int c_id, string b_nom)
        {
            try
            {

                bool ret = false;

                using (SQLiteConnection conn = new SQLiteConnection(projectStore.ConnectionString))
                {
                    conn.Open();

                    string update = "UPDATE rapport3 SET col=@col WHERE c_nom=@c_nom";
                    using (SQLiteCommand command = new SQLiteCommand(update, conn))
                    {
                        command.Parameters.AddWithValue("@col", c_id);
                        command.Parameters.AddWithValue("@c_nom", b_nom);
                        int rowCount = command.ExecuteNonQuery();

                        if (rowCount > 0) { ret = true; }
                    }


                    conn.Close();
                }

                return ret;
            }
            catch (SQLiteException ex)
            {
                InteliCADApplication.DocumentManager.MdiActiveDocument.Editor.WriteMessage(StringTable.StringAt2574Len22() + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same UPDATE on a caller-owned open connection, so several calls can share one
        /// connection.
        /// </summary>
        private bool UpdateItemColumn(SQLiteConnection conn, int c_id, string b_nom)
        {
            try
            {

                bool ret = false;

                string update = "UPDATE rapport3 SET col=@col WHERE c_nom=@c_nom";
                using (SQLiteCommand command = new SQLiteCommand(update, conn))
                {
                    command.Parameters.AddWithValue("@col", c_id);
                    command.Parameters.AddWithValue("@c_nom", b_nom);
                    int rowCount = command.ExecuteNonQuery();

                    if (rowCount > 0) { ret = true; }
                }


                return ret;
            }
            catch (SQLiteException ex)
            {
                InteliCADApplication.DocumentManager.MdiActiveDocument.Editor.WriteMessage(StringTable.StringAt2574Len22() + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// This is the reverse lookup of UpdateItemColumn: it renames by col instead of setting col
        /// by name. Every row sharing that col gets the new c_nom.
        /// </summary>
        private bool RenameItemByColumn(string c_id, string b_nom)
        {
            try
            {

                bool ret = false;

                using (SQLiteConnection conn = new SQLiteConnection(projectStore.ConnectionString))
                {
                    conn.Open();

                    string update = "UPDATE rapport3 SET c_nom=@b_nom WHERE col=@c_id";
                    using (SQLiteCommand command = new SQLiteCommand(update, conn))
                    {
                        command.Parameters.AddWithValue("@b_nom", b_nom);
                        command.Parameters.AddWithValue("@c_id", c_id);
                        int rowCount = command.ExecuteNonQuery();

                        // Returns true if at least one row was renamed; zero matching rows and a
                        // caught SQLiteException both give false.
                        if (rowCount > 0) { ret = true; }
                    }


                    conn.Close();
                }

                return ret;
            }
            catch (SQLiteException ex)
            {
                InteliCADApplication.DocumentManager.MdiActiveDocument.Editor.WriteMessage(StringTable.StringAt2574Len22() + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sets position only on rapport3 rows matching both col and c_nom; returns 0 when at least
        /// one row changed and -1 when none matched or the command failed.
        /// </summary>
        private int UpdateItemPosition(int c_id, string b_nom, string pos)
        {
            try
            {

                int ret = -1;

                using (SQLiteConnection conn = new SQLiteConnection(projectStore.ConnectionString))
                {
                    conn.Open();

                    string update = "UPDATE rapport3 SET position=@position WHERE col=@c_id AND c_nom=@b_nom";
                    using (SQLiteCommand command = new SQLiteCommand(update, conn))
                    {
                        command.Parameters.AddWithValue("@position", pos);
                        command.Parameters.AddWithValue("@c_id", c_id);
                        command.Parameters.AddWithValue("@b_nom", b_nom);
                        int rowCount = command.ExecuteNonQuery();

                        if (rowCount > 0)
                        {
                            ret = 0;

                        }
                    }

                    conn.Close();
                }

                return ret;
            }
            catch (SQLiteException ex)
            {
                InteliCADApplication.DocumentManager.MdiActiveDocument.Editor.WriteMessage(StringTable.StringAt2574Len22() + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Same update and return codes, on a connection the caller opened and still owns.
        /// </summary>
        private int UpdateItemPosition(SQLiteConnection conn, int c_id, string b_nom, string pos)
        {
            try
            {

                int ret = -1;


                string update = "UPDATE rapport3 SET position=@position WHERE col=@c_id AND c_nom=@b_nom";
                using (SQLiteCommand command = new SQLiteCommand(update, conn))
                {
                    command.Parameters.AddWithValue("@position", pos);
                    command.Parameters.AddWithValue("@c_id", c_id);
                    command.Parameters.AddWithValue("@b_nom", b_nom);
                    int rowCount = command.ExecuteNonQuery();

                    if (rowCount > 0)
                    {
                        ret = 0;

                    }
                }


                return ret;
            }
            catch (SQLiteException ex)
            {
                InteliCADApplication.DocumentManager.MdiActiveDocument.Editor.WriteMessage(StringTable.StringAt2574Len22() + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Adds one rapport3 row; returns 0 on success, -1 if nothing was inserted or SQLite raised
        /// an error such as a constraint failure.
        /// </summary>
        private int InsertItem(int c_id, string b_nom, string position)
        {
            try
            {

                int ret = -1;

                using (SQLiteConnection conn = new SQLiteConnection(projectStore.ConnectionString))
                {
                    conn.Open();

                    string req = "INSERT INTO rapport3 (col,c_nom,position) VALUES(@col,@c_nom,@position)";

                    using (SQLiteCommand command = new SQLiteCommand(req, conn))
                    {
                        command.Parameters.AddWithValue("@col", c_id);
                        command.Parameters.AddWithValue("@c_nom", b_nom);
                        command.Parameters.AddWithValue("@position", position);
                        int rowCount = command.ExecuteNonQuery();

                        if (rowCount > 0)
                        {
                            ret = 0;
                        }
                    }


                    conn.Close();
                }

                return ret;
            }
            catch (SQLiteException ex)
            {
                InteliCADApplication.DocumentManager.MdiActiveDocument.Editor.WriteMessage(StringTable.StringAt2574Len22() + ex.Message);
                return -1;

            }
        }


        /// <summary>
        /// Same insert on the caller's open connection; the connection stays open afterwards.
        /// </summary>
        private int InsertItem(SQLiteConnection conn, int c_id, string b_nom, string position)
        {
            try
            {

                int ret = -1;



                string req = "INSERT INTO rapport3 (col,c_nom,position) VALUES(@col,@c_nom,@position)";

                using (SQLiteCommand command = new SQLiteCommand(req, conn))
                {
                    command.Parameters.AddWithValue("@col", c_id);
                    command.Parameters.AddWithValue("@c_nom", b_nom);
                    command.Parameters.AddWithValue("@position", position);
                    int rowCount = command.ExecuteNonQuery();

                    if (rowCount > 0)
                    {
                        ret = 0;
                    }
                }


                return ret;
            }
            catch (SQLiteException ex)
            {
                InteliCADApplication.DocumentManager.MdiActiveDocument.Editor.WriteMessage(StringTable.StringAt2574Len22() + ex.Message);
                return -1;

            }
        }

        /// <summary>
        /// Unlike the other helpers, this returns the number of deleted meubles rows, so 0 means no
        /// id matched and -1 means a database error.
        /// </summary>
        private int DeleteItem(string filename)
        {
            try
            {

                int ret = -1;

                using (SQLiteConnection conn = new SQLiteConnection(projectStore.ConnectionString))
                {
                    conn.Open();

                    // SQLite table names are case-insensitive, so MEUBLES names the same table
                    // that ItemExists queries as meubles.
                    string sql = "DELETE FROM MEUBLES WHERE id = @id;";

                    using (SQLiteCommand command = new SQLiteCommand(sql, conn))
                    {
                        command.Parameters.AddWithValue("@id", filename);
                        ret = command.ExecuteNonQuery();
                    }



                    conn.Close();
                }

                return ret;
            }
            catch (SQLiteException ex)
            {
                InteliCADApplication.DocumentManager.MdiActiveDocument.Editor.WriteMessage(StringTable.StringAt2574Len22() + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Same delete and return values as the connection-owning version, run on the caller's open
        /// connection.
        /// </summary>
        private int DeleteItem(SQLiteConnection conn, string filename)
        {
            try
            {

                int ret = -1;



                string sql = "DELETE FROM MEUBLES WHERE id = @id;";

                using (SQLiteCommand command = new SQLiteCommand(sql, conn))
                {
                    command.Parameters.AddWithValue("@id", filename);
                    ret = command.ExecuteNonQuery();
                }




                return ret;
            }
            catch (SQLiteException ex)
            {
                InteliCADApplication.DocumentManager.MdiActiveDocument.Editor.WriteMessage(StringTable.StringAt2574Len22() + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Deletes every rapport3 row with the given col; returns 0 if any were deleted and -1 if
        /// none existed or an error occurred.
        /// </summary>
        private int DeleteItemDetails(int col)
        {
            try
            {

                int ret = -1;

                using (SQLiteConnection conn = new SQLiteConnection(projectStore.ConnectionString))
                {
                    conn.Open();
                    string sql = "DELETE FROM rapport3 WHERE col = @col;";
                    using (SQLiteCommand command = new SQLiteCommand(sql, conn))
                    {
                        command.Parameters.AddWithValue("@col", col);
                        int rowCount = command.ExecuteNonQuery();




                        if (rowCount > 0)
                        {
                            ret = 0;

                        }
                    }




                    conn.Close();
                }

                return ret;
            }
            catch (SQLiteException ex)
            {
                InteliCADApplication.DocumentManager.MdiActiveDocument.Editor.WriteMessage(StringTable.StringAt2574Len22() + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Returns the number of inserted rows, normally 1; a constraint failure or other SQLite
        /// error gives -1.
        /// </summary>
        private int InsertCategory(int c_id, string b_nom)
        {
            try
            {
                int ret = 0;

                using (SQLiteConnection conn = new SQLiteConnection(projectStore.ConnectionString))
                {
                    conn.Open();
                    string sql = "INSERT INTO categories(c_id,c_nom) VALUES(@c_id,@c_nom);";
                    using (SQLiteCommand command = new SQLiteCommand(sql, conn))
                    {
                        command.Parameters.AddWithValue("@c_id", c_id);
                        command.Parameters.AddWithValue("@c_nom", b_nom);
                        ret = command.ExecuteNonQuery();
                    }

                    conn.Close();
                }

                return ret;
            }
            catch (SQLiteException ex)
            {
                InteliCADApplication.DocumentManager.MdiActiveDocument.Editor.WriteMessage(StringTable.StringAt2574Len22() + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Returns the number of deleted categories rows, so 0 means no category had that c_id, and
        /// -1 signals a database error.
        /// </summary>
        private int DeleteCategory(int c_id)
        {
            try
            {

                int ret = 0;

                using (SQLiteConnection conn = new SQLiteConnection(projectStore.ConnectionString))
                {
                    conn.Open();
                    string sql = "DELETE FROM categories WHERE c_id = @c_id;";
                    using (SQLiteCommand command = new SQLiteCommand(sql, conn))
                    {
                        command.Parameters.AddWithValue("@c_id", c_id);
                        ret = command.ExecuteNonQuery();
                    }




                    conn.Close();
                }

                return ret;
            }
            catch (SQLiteException ex)
            {
                InteliCADApplication.DocumentManager.MdiActiveDocument.Editor.WriteMessage(StringTable.StringAt2574Len22() + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Deletes the category first and its rapport3 rows second, each on its own connection, so
        /// the second delete does not undo the first when it fails.
        /// </summary>
        private int ClearItem(int c_id)
        {
            int val = DeleteCategory(c_id);
            int val2 = DeleteItemDetails(c_id);
            // Because DeleteItemDetails returns -1 when no rows match, ClearItem returns -1 for a
            // category that has no rapport3 rows even if the category itself was deleted; example:
            // DeleteCategory gives 1 and DeleteItemDetails gives -1, so the result is -1.
            if (val == -1 || val2 == -1) { return -1; }
            else { return 0; }

        }

        /// <summary>
        /// Runs an update whose SQL text and parameter names come from the string table, binding
        /// order and c_id; returns 0 when at least one row changed, otherwise -1.
        /// </summary>
        private int UpdateItemOrder(int c_id, string order)
        {
            try
            {
                int ret = -1;

                using (SQLiteConnection conn = new SQLiteConnection(projectStore.ConnectionString))
                {
                    conn.Open();
                    string update = StringTable.StringAt4754Len136();
                    using (SQLiteCommand command = new SQLiteCommand(update, conn))
                    {
                        command.Parameters.AddWithValue(StringTable.StringAt2700Len16(), order);
                        command.Parameters.AddWithValue(StringTable.StringAt4884Len6(), c_id);
                        int rowCount = command.ExecuteNonQuery();

                        if (rowCount > 0)
                        {
                            ret = 0;
                        }
                    }

                    conn.Close();
                }

                return ret;
            }
            catch (SQLiteException ex)
            {
                InteliCADApplication.DocumentManager.MdiActiveDocument.Editor.WriteMessage(StringTable.StringAt2574Len22() + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Looks up the c_nom stored in categories for c_id; returns an empty string when no row
        /// matches or the query fails.
        /// </summary>
        private string GetItemName(int c_id)
        {
            string ret = "";
            try
            {
                bool exist = false;

                using (SQLiteConnection conn = new SQLiteConnection(projectStore.ConnectionString))
                {
                    conn.Open();

                    string req = "SELECT c_nom FROM categories WHERE c_id = @c_id;";


                    using (SQLiteCommand command = new SQLiteCommand(req, conn))
                    {
                        command.Parameters.AddWithValue("@c_id", c_id);


                        using (SQLiteDataReader reader = command.ExecuteReader())
                        {
                            // If several rows share the c_id, each read overwrites ret, so the
                            // last row returned wins.
                            while (reader.Read())
                            {
                                exist = true;
                                ret = Convert.ToString(reader[StringTable.StringAt22Len24()]);
                            }
                        }
                    }



                    conn.Close();
                }


                if (exist)
                {
                    return ret;
                }
                else
                {
                    return "";
                }


            }
            catch (SQLiteException)
            {
                // Unlike the other helpers, this reports the failure with a message box showing
                // localized text 114 rather than a line in the command editor.
                MessageBox.Show(CadExtension.GetLocalizedText(114), "PRIDAVAN_options");
                return "";
            }
        }

        /// <summary>
        /// Builds the key-to-label map from a text file in the DWGPREFIX folder, skipping blank or
        /// whitespace-only lines; it also overwrites the shared supportPath.
        /// </summary>
        private Dictionary<string, string> ReadNamesFromFile()
        {
            supportPath = (string)InteliCADApplication.GetSystemVariable("DWGPREFIX");
            Dictionary<string, string> names = new Dictionary<string, string>();
            foreach (string line in File.ReadLines(Path.Combine(supportPath, StringTable.StringAt4646Len30())))
            {
                if (!string.IsNullOrWhiteSpace(line))
                {
                    // For a line "a>Label|key" the entry is key → "Label". A line without '|' or
                    // '>' throws IndexOutOfRangeException, and a repeated key makes Dictionary.Add
                    // throw ArgumentException.
                    string[] parts = line.Split('|');
                    string[] labels = parts[0].Split('>');
                    names.Add(parts[1], labels[1]);
                }
            }
            return names;
        }
    }
}
