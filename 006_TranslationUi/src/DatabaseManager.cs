/*
 * Keeps a SQLite file of texts and their translations in shape, and reads it back. Upgrade creates
 * the three tables when they are absent and adds the required meubles columns the file lacks.
 * Recreate drops the tables and leaves the rebuilding to Upgrade. IsValid only reads: meubles must
 * hold every required column, and every c_nom in rapport3 must be a key of the languages map.
 * LoadEntries yields the texts with their rowids, and LoadDetails then fetches, for each text, the
 * rapport3 rows whose col equals that rowid.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;

namespace TranslationUi
{
    /// <summary>
    /// The store of custom translations (SQLite): the texts in meubles (the text in id), their
    /// translations in rapport3 (col is the text's rowid, c_nom the language, position the
    /// translation) and categories. The texts table must hold the required columns, and every
    /// language of a translation must be one of the known languages.
    /// </summary>
    public class DatabaseManager
    {
        /// <summary>
        /// Column names that meubles must hold. The constructor takes them as its tables argument,
        /// and Upgrade and IsValid compare them case-insensitively.
        /// </summary>
        private readonly string[] requiredColumns;
        /// <summary>
        /// Only the keys are used: IsValid looks up each distinct c_nom of rapport3 among them.
        /// </summary>
        private readonly Dictionary<string, string> languages;

        public DatabaseManager(string filePath, string connectionString, string[] tables, Dictionary<string, string> languages)
        {
            FilePath = filePath;
            ConnectionString = connectionString;
            requiredColumns = tables;
            this.languages = languages;
        }

        public string FilePath { get; }
        public string ConnectionString { get; }

        public string[] GetRequiredTables()
        {
            return requiredColumns;
        }

        /// <summary>Creates the tables that are missing and adds the required columns the texts table lacks.</summary>
        public void Upgrade()
        {
            using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
            {
                conn.Open();
                // IF NOT EXISTS keeps these statements harmless on a file that already has the
                // tables, so running Upgrade again on an upgraded file changes nothing.
                Execute(conn, "CREATE TABLE IF NOT EXISTS meubles (id TEXT);");
                Execute(conn, "CREATE TABLE IF NOT EXISTS rapport3 (col INTEGER, c_nom TEXT, position TEXT);");
                Execute(conn, "CREATE TABLE IF NOT EXISTS categories (c_id INTEGER, c_nom TEXT);");
                List<string> columns = ReadColumns(conn);
                // Adds only what is missing. With required columns id and Note and a table holding
                // ID alone, the case-insensitive match finds id present, so one ALTER adds Note as
                // TEXT.
                foreach (string column in requiredColumns.Where(c => !columns.Contains(c, StringComparer.OrdinalIgnoreCase)))
                    Execute(conn, "ALTER TABLE meubles ADD COLUMN " + QuoteName(column) + " TEXT;");
            }
        }

        /// <summary>Drops every table and creates them empty.</summary>
        public void Recreate()
        {
            using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
            {
                conn.Open();
                // Three statements go in one command text. This connection is closed before
                // Upgrade opens its own.
                Execute(conn, "DROP TABLE IF EXISTS meubles; DROP TABLE IF EXISTS rapport3; DROP TABLE IF EXISTS categories;");
            }
            Upgrade();
        }

        /// <summary>True when the file exists, its texts table holds the required columns and its translations only known languages.</summary>
        public bool IsValid()
        {
            // A missing file gives false before any connection is opened.
            if (!File.Exists(FilePath))
                return false;
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
                {
                    conn.Open();
                    List<string> columns = ReadColumns(conn);
                    if (!requiredColumns.All(c => columns.Contains(c, StringComparer.OrdinalIgnoreCase)))
                        return false;
                    using (SQLiteCommand command = new SQLiteCommand("SELECT DISTINCT c_nom FROM rapport3;", conn))
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // One language outside the map is enough to reject the file; an empty
                            // rapport3 passes.
                            if (!languages.ContainsKey(Convert.ToString(reader[0])))
                                return false;
                        }
                    }
                    return true;
                }
            }
            catch (SQLiteException)
            {
                return false;
            }
        }

        public List<TextItem> LoadEntries()
        {
            using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
            {
                conn.Open();
                return LoadEntries(conn);
            }
        }

        /// <summary>The texts of the store, each with its rowid.</summary>
        public static List<TextItem> LoadEntries(SQLiteConnection conn)
        {
            List<TextItem> items = new List<TextItem>();
            using (SQLiteCommand command = new SQLiteCommand("SELECT rowid, id FROM meubles;", conn))
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                    items.Add(new TextItem(Convert.ToInt32(reader[0]), Convert.ToString(reader[1])));
            }
            return items;
        }

        /// <summary>The translations of the given texts.</summary>
        public List<SentenceTranslation> LoadDetails(List<TextItem> items)
        {
            List<SentenceTranslation> details = new List<SentenceTranslation>();
            using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
            {
                conn.Open();
                // Runs one query per item on the shared connection; an empty list runs none and
                // returns an empty list.
                foreach (TextItem item in items)
                {
                    using (SQLiteCommand command = new SQLiteCommand("SELECT rowid, c_nom, position FROM rapport3 WHERE col = @col;", conn))
                    {
                        command.Parameters.AddWithValue("@col", item.Id);
                        using (SQLiteDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                                details.Add(new SentenceTranslation { Id = Convert.ToInt32(reader[0]), id_Sentence = item.Id, id_Language = Convert.ToString(reader[1]), Content = Convert.ToString(reader[2]) });
                        }
                    }
                }
            }
            return details;
        }

        private static List<string> ReadColumns(SQLiteConnection conn)
        {
            List<string> columns = new List<string>();
            using (SQLiteCommand command = new SQLiteCommand("PRAGMA table_info(meubles);", conn))
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                    columns.Add(Convert.ToString(reader["name"]));
            }
            return columns;
        }

        private static string QuoteName(string name)
        {
            // Wraps the name in double quotes and doubles any inner quote, so a column named a"b
            // becomes "a""b" in the ALTER statement.
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        private static void Execute(SQLiteConnection conn, string sql)
        {
            using (SQLiteCommand command = new SQLiteCommand(sql, conn))
                command.ExecuteNonQuery();
        }
    }
}
