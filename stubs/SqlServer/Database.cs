// Stand-in for SQL Server (replaces one SQL Server database): a SQLite file, plus the catalogue views
// (sysdatabases, sysobjects, syscolumns, INFORMATION_SCHEMA.*) computed from it when a statement reads them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Stubs.SqlServer
{
    public class Database : IDisposable
    {
        public readonly string Name;
        public readonly SqliteConnection Connection;

        public Database(string name, bool create)
        {
            string file = Program.DatabaseFile(name);
            if (file == null && !create)
                throw new SqlError(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
            file = file ?? Path.Combine(Program.DataFolder, name + ".db");
            Name = Path.GetFileNameWithoutExtension(file);
            Connection = new SqliteConnection("Data Source=" + file + ";Version=3");
            Connection.Open();
            NonQuery("PRAGMA busy_timeout = 10000");
            NonQuery("CREATE TABLE IF NOT EXISTS sysroutines (name varchar(128) COLLATE NOCASE, params text, body text)");
        }

        public void Dispose()
        {
            Connection.Dispose();
        }

        public void NonQuery(string sql, params object[] args)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, Connection))
            {
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                cmd.ExecuteNonQuery();
            }
        }

        public List<object[]> Rows(string sql, params object[] args)
        {
            List<object[]> rows = new List<object[]>();
            using (SqliteCommand cmd = new SqliteCommand(sql, Connection))
            {
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                using (SqliteDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        object[] row = new object[r.FieldCount];
                        r.GetValues(row);
                        rows.Add(row);
                    }
            }
            return rows;
        }

        /// <summary>Tables and views of this database (not SQLite's own nor the procedure store).</summary>
        private List<object[]> Objects()
        {
            return Rows("SELECT name, type FROM sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite%' AND name <> 'sysroutines' ORDER BY rowid");
        }

        /// <summary>Fills the catalogue views that the statement names, as temporary tables of this connection.</summary>
        public void PrepareCatalog(string sql)
        {
            string s = sql.ToUpperInvariant();
            if (s.Contains("SYSDATABASES"))
            {
                Temp("sysdatabases", "name varchar(128) COLLATE NOCASE, dbid int");
                // Ids follow the order in which the .db files are listed, and only those files
                // appear, unlike SQL Server, where master is always database 1 and tempdb, model
                // and msdb are listed too.
                int id = 1;
                foreach (string f in Directory.GetFiles(Program.DataFolder, "*.db"))
                    NonQuery("INSERT INTO temp.sysdatabases VALUES (@p0, @p1)", Path.GetFileNameWithoutExtension(f), id++);
            }
            if (s.Contains("SYSOBJECTS") || s.Contains("SYSCOLUMNS"))
            {
                Temp("sysobjects", "id int, name varchar(128) COLLATE NOCASE, xtype char(2)");
                Temp("syscolumns", "id int, name varchar(128) COLLATE NOCASE, colid int, length int");
                int id = 1;
                foreach (object[] o in Objects())
                {
                    // Object ids count from 1 in sqlite_master order and are rebuilt on each read,
                    // so adding or dropping a table shifts later ids, unlike SQL Server, where an
                    // object keeps its id.
                    NonQuery("INSERT INTO temp.sysobjects VALUES (@p0, @p1, @p2)", id, o[0], (string)o[1] == "view" ? "V" : "U");
                    foreach (object[] c in Rows("PRAGMA table_info(\"" + o[0] + "\")"))
                        NonQuery("INSERT INTO temp.syscolumns VALUES (@p0, @p1, @p2, @p3)", id, c[1], Convert.ToInt32(c[0]) + 1, TypeLength((string)c[2]));
                    id++;
                }
                foreach (object[] p in Rows("SELECT name FROM sysroutines"))
                    NonQuery("INSERT INTO temp.sysobjects VALUES (@p0, @p1, 'P')", id++, p[0]);
            }
            if (s.Contains("INFORMATION_SCHEMA_TABLES"))
            {
                Temp("INFORMATION_SCHEMA_TABLES", "TABLE_CATALOG varchar(128), TABLE_SCHEMA varchar(128) COLLATE NOCASE, TABLE_NAME varchar(128) COLLATE NOCASE, TABLE_TYPE varchar(10)");
                foreach (object[] o in Objects())
                    NonQuery("INSERT INTO temp.INFORMATION_SCHEMA_TABLES VALUES (@p0, 'dbo', @p1, @p2)", Name, o[0], (string)o[1] == "view" ? "VIEW" : "BASE TABLE");
            }
            if (s.Contains("INFORMATION_SCHEMA_COLUMNS") || s.Contains("INFORMATION_SCHEMA_KEY_COLUMN_USAGE"))
            {
                Temp("INFORMATION_SCHEMA_COLUMNS", "TABLE_CATALOG varchar(128), TABLE_SCHEMA varchar(128) COLLATE NOCASE, TABLE_NAME varchar(128) COLLATE NOCASE, COLUMN_NAME varchar(128) COLLATE NOCASE, ORDINAL_POSITION int, COLUMN_DEFAULT varchar(4000), IS_NULLABLE varchar(3), DATA_TYPE varchar(128) COLLATE NOCASE, CHARACTER_MAXIMUM_LENGTH int");
                Temp("INFORMATION_SCHEMA_KEY_COLUMN_USAGE", "TABLE_SCHEMA varchar(128) COLLATE NOCASE, TABLE_NAME varchar(128) COLLATE NOCASE, COLUMN_NAME varchar(128) COLLATE NOCASE");
                foreach (object[] o in Objects())
                    foreach (object[] c in Rows("PRAGMA table_info(\"" + o[0] + "\")"))
                    {
                        string type = (string)c[2];
                        Match m = Regex.Match(type, @"^\s*(\w+)\s*(?:\(\s*(\d+))?");
                        object len = m.Groups[2].Success && type.ToLowerInvariant().Contains("char") ? (object)int.Parse(m.Groups[2].Value) : DBNull.Value;
                        NonQuery("INSERT INTO temp.INFORMATION_SCHEMA_COLUMNS VALUES (@p0, 'dbo', @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                            Name, o[0], c[1], Convert.ToInt32(c[0]) + 1, c[4], Convert.ToInt32(c[3]) != 0 ? "NO" : "YES", m.Groups[1].Value.ToLowerInvariant(), len);
                        // Only primary key columns are listed, and the view has no constraint
                        // columns, unlike SQL Server, which also lists unique and foreign key
                        // columns with their constraint names.
                        if (Convert.ToInt32(c[5]) != 0)
                            NonQuery("INSERT INTO temp.INFORMATION_SCHEMA_KEY_COLUMN_USAGE VALUES ('dbo', @p0, @p1)", o[0], c[1]);
                    }
            }
            if (s.Contains("INFORMATION_SCHEMA_ROUTINES"))
            {
                Temp("INFORMATION_SCHEMA_ROUTINES", "ROUTINE_CATALOG varchar(128), ROUTINE_SCHEMA varchar(128), ROUTINE_NAME varchar(128) COLLATE NOCASE, ROUTINE_TYPE varchar(20), ROUTINE_DEFINITION varchar(4000)");
                foreach (object[] p in Rows("SELECT name, body FROM sysroutines"))
                    NonQuery("INSERT INTO temp.INFORMATION_SCHEMA_ROUTINES VALUES (@p0, 'dbo', @p1, 'PROCEDURE', @p2)", Name, p[0], p[1]);
            }
        }

        private void Temp(string name, string columns)
        {
            NonQuery("DROP TABLE IF EXISTS temp." + name);
            NonQuery("CREATE TEMP TABLE " + name + " (" + columns + ")");
        }

        /// <summary>The storage length SQL Server gives a column of this declared type.</summary>
        private static int TypeLength(string type)
        {
            Match m = Regex.Match(type.ToLowerInvariant(), @"^\s*(\w+)\s*(?:\(\s*(\d+))?");
            string t = m.Groups[1].Value;
            int n = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 1;
            switch (t)
            {
                case "nchar": case "nvarchar": return 2 * n;
                case "char": case "varchar": case "binary": case "varbinary": return n;
                case "bit": case "tinyint": return 1;
                case "smallint": return 2;
                case "int": case "real": case "smalldatetime": case "smallmoney": return 4;
                // Always 17 here, unlike SQL Server, where the length of a decimal column depends
                // on its precision (5, 9, 13 or 17).
                case "decimal": case "numeric": return 17;
                default: return 8;
            }
        }
    }

    public class SqlError : Exception
    {
        public readonly int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }
}
