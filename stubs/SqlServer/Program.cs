// Stand-in for SQL Server (replaces the Microsoft SQL Server that holds the Dynamics SL databases).
// Listens on 127.0.0.1 for TDS, the protocol System.Data.SqlClient speaks, and runs each statement
// on one SQLite file per database, made fresh from the seed (seed/<database>.sql) on every start.
// Usage: SqlServer.exe [port] [dataFolder]
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Mono.Data.Sqlite;

namespace Stubs.SqlServer
{
    public static class Program
    {
        public static string DataFolder;

        public static void Main(string[] args)
        {
            SqliteFunction.RegisterFunction(typeof(IsNumericFunction));
            SqliteFunction.RegisterFunction(typeof(YearFunction));
            int port = int.Parse(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Port"] ?? "1433");
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            DataFolder = Path.GetFullPath(Path.Combine(baseDir, args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["DataFolder"] ?? "data"));
            // the port first, so that a second instance stops before it touches the data of the first
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Seed(Path.Combine(baseDir, "seed"));
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port + ", data in " + DataFolder);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread t = new Thread(() => new Session(client).Run());
                t.IsBackground = true;
                t.Start();
            }
        }

        /// <summary>Creates a fresh database file for every seed/&lt;name&gt;.sql (master first).</summary>
        private static void Seed(string seedDir)
        {
            if (Directory.Exists(DataFolder))
                Directory.Delete(DataFolder, true);
            Directory.CreateDirectory(DataFolder);
            string[] files = Directory.GetFiles(seedDir, "*.sql");
            Func<string, string> order = f => Path.GetFileName(f) == "master.sql" ? "" : Path.GetFileNameWithoutExtension(f).Replace(".", "\uffff.");
            Array.Sort(files, (a, b) => string.CompareOrdinal(order(a), order(b)));
            string schema = ConfigurationManager.AppSettings["SchemaScript"];
            schema = schema == null ? null : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, schema);
            foreach (string file in files)
            {
                // <db>.sql makes the database; <db>.<part>.sql adds rows after the schema script.
                string db = Path.GetFileNameWithoutExtension(file);
                bool part = db.Contains(".");
                db = db.Split('.')[0];
                using (Database d = new Database(db, true))
                {
                    Executor exec = new Executor(d, "sa");
                    foreach (string batch in Batches(File.ReadAllText(file)))
                        exec.RunBatch(batch, null);
                    // the project's own schema, as its installer applies it to every company database
                    if (!part && schema != null && File.Exists(schema) && d.Rows("SELECT 1 FROM sqlite_master WHERE name = 'vs_access'").Count > 0)
                        foreach (string batch in Batches(File.ReadAllText(schema)))
                            exec.RunBatch(batch, null);
                }
            }
        }

        /// <summary>A script's batches: the text between lines that start with GO.</summary>
        public static System.Collections.Generic.List<string> Batches(string script)
        {
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (string line in script.Replace("\r", "").Split('\n'))
            {
                if (line.StartsWith("GO", StringComparison.OrdinalIgnoreCase)) { list.Add(sb.ToString()); sb.Length = 0; }
                else sb.AppendLine(line);
            }
            list.Add(sb.ToString());
            return list;
        }

        public static string DatabaseFile(string name)
        {
            foreach (string f in Directory.GetFiles(DataFolder, "*.db"))
                if (string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase))
                    return f;
            return null;
        }
    }
}
