// Stand-in for SQL Server (replaces its T-SQL engine): splits a batch into statements, runs USE,
// IF [NOT] EXISTS, CREATE/ALTER/DROP PROCEDURE and EXEC itself, and hands every other statement to
// SQLite after the smallest rewrite of the T-SQL forms the project's SQL uses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Stubs.SqlServer
{
    public class Result
    {
        public string[] Names;
        public string[] Types;
        public List<object[]> Rows;
        public int Affected = -1;
        public string NewDatabase;
    }

    public class Executor
    {
        public Database Db;
        public readonly string User;
        public readonly List<Result> Results = new List<Result>();
        private const RegexOptions IC = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        public Executor(Database db, string user)
        {
            Db = db;
            User = user;
        }

        public void RunBatch(string sql, Dictionary<string, object> pars)
        {
            pars = pars ?? new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (string stmt in Split(sql))
            {
                string s = Regex.Replace(stmt, @"^(\s*(--[^\n]*(\n|$)|/\*.*?\*/))*\s*", "", RegexOptions.Singleline).Trim();
                if (s.Length > 0)
                    RunStatement(s, pars);
            }
        }

        /// <summary>Splits on ';' outside literals and BEGIN/CASE … END; CREATE PROCEDURE takes the rest of the batch.</summary>
        public static List<string> Split(string sql)
        {
            List<string> list = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'' || c == '"' || c == '[')
                    i = SkipQuoted(sql, i);
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                    while (i < sql.Length && sql[i] != '\n') i++;
                else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                {
                    int e = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = e < 0 ? sql.Length : e + 1;
                }
                else if (char.IsLetter(c) && (i == 0 || !IsWordChar(sql[i - 1])))
                {
                    int j = i;
                    while (j < sql.Length && IsWordChar(sql[j])) j++;
                    string word = sql.Substring(i, j - i).ToUpperInvariant();
                    // A CREATE or ALTER PROCEDURE is taken at the start of any statement, unlike
                    // SQL Server, which rejects it unless it opens the batch.
                    if (depth == 0 && i == FirstWord(sql, start) && (word == "CREATE" || word == "ALTER")
                        && Regex.IsMatch(sql.Substring(i), @"^(CREATE|ALTER)\s+PROC", IC))
                    {
                        list.Add(sql.Substring(start));
                        return list;
                    }
                    if (word == "BEGIN" || word == "CASE") depth++;
                    else if (word == "END" && depth > 0) depth--;
                    i = j - 1;
                }
                else if (c == ';' && depth == 0)
                {
                    // Statements are separated only by ';' here, so two statements with none
                    // between them reach SQLite as one, unlike SQL Server, which needs no
                    // separator.
                    list.Add(sql.Substring(start, i - start));
                    start = i + 1;
                }
            }
            list.Add(sql.Substring(start));
            return list;
        }

        private static int FirstWord(string sql, int start)
        {
            int i = start;
            while (i < sql.Length && char.IsWhiteSpace(sql[i])) i++;
            return i;
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$';
        }

        private static int SkipQuoted(string sql, int i)
        {
            char close = sql[i] == '[' ? ']' : sql[i];
            for (i++; i < sql.Length; i++)
                if (sql[i] == close)
                {
                    if (close != ']' && i + 1 < sql.Length && sql[i + 1] == close) i++;
                    else return i;
                }
            return i;
        }

        /// <summary>Index of the parenthesis that closes the one at open.</summary>
        private static int CloseParen(string s, int open)
        {
            int depth = 0;
            for (int i = open; i < s.Length; i++)
            {
                if (s[i] == '\'' || s[i] == '"' || s[i] == '[') i = SkipQuoted(s, i);
                else if (s[i] == '(') depth++;
                else if (s[i] == ')' && --depth == 0) return i;
            }
            throw new SqlError(102, "Incorrect syntax near '('.");
        }

        private void RunStatement(string stmt, Dictionary<string, object> pars)
        {
            Match m;
            if ((m = Regex.Match(stmt, @"^USE\s+(.+)$", IC)).Success)
            {
                Database db = new Database(Unquote(m.Groups[1].Value), false);
                if (Db != null) Db.Dispose();
                Db = db;
                Results.Add(new Result { NewDatabase = db.Name });
            }
            else if ((m = Regex.Match(stmt, @"^IF\s+(NOT\s+)?EXISTS\s*\(", IC)).Success)
            {
                int close = CloseParen(stmt, m.Length - 1);
                string query = stmt.Substring(m.Length, close - m.Length);
                bool exists = Convert.ToInt64(Scalar("SELECT EXISTS(" + query + ")", pars)) != 0;
                string rest = stmt.Substring(close + 1).Trim();
                // Without BEGIN, the condition governs the whole rest of the statement, and ELSE
                // is recognised only after a BEGIN…END block, unlike SQL Server, where IF governs
                // a single statement.
                string then = rest, other = null;
                if (Regex.IsMatch(rest, @"^BEGIN\b", IC))
                {
                    int end = BlockEnd(rest);
                    then = rest.Substring(5, end - 5);
                    Match e = Regex.Match(rest.Substring(end + 3), @"^\s*ELSE\b(.*)$", IC);
                    if (e.Success) other = e.Groups[1].Value;
                }
                if (exists != m.Groups[1].Success)
                    RunBatch(then, pars);
                else if (other != null)
                    RunBatch(Regex.Replace(other.Trim(), @"^BEGIN\b(.*)\bEND$", "$1", IC), pars);
            }
            else if ((m = Regex.Match(stmt, @"^(CREATE|ALTER)\s+PROC(?:EDURE)?\s+([\w\.\[\]""]+)(.*?)\bAS\b(.*)$", IC)).Success)
            {
                string name = Unquote(m.Groups[2].Value);
                string body = Regex.Replace(m.Groups[4].Value.Trim(), @"^BEGIN\b(.*)\bEND$", "$1", IC);
                if (m.Groups[1].Value.ToUpperInvariant() == "CREATE" && Db.Rows("SELECT 1 FROM sysroutines WHERE name = @p0", name).Count > 0)
                    throw new SqlError(2714, "There is already an object named '" + name + "' in the database.");
                // ALTER of a procedure that does not exist creates it here, unlike SQL Server,
                // which raises an error.
                Db.NonQuery("DELETE FROM sysroutines WHERE name = @p0", name);
                Db.NonQuery("INSERT INTO sysroutines VALUES (@p0, @p1, @p2)", name, m.Groups[3].Value.Trim().Trim('(', ')'), body);
                Results.Add(new Result());
            }
            else if ((m = Regex.Match(stmt, @"^DROP\s+PROC(?:EDURE)?\s+([\w\.\[\]""]+)$", IC)).Success)
            {
                // Dropping a procedure that does not exist does nothing here, unlike SQL Server,
                // which raises error 3701.
                Db.NonQuery("DELETE FROM sysroutines WHERE name = @p0", Unquote(m.Groups[1].Value));
                Results.Add(new Result());
            }
            else if ((m = Regex.Match(stmt, @"^EXEC(?:UTE)?\s+([\w\.\[\]""]+)\s*(.*)$", IC)).Success)
            {
                List<KeyValuePair<string, object>> args = new List<KeyValuePair<string, object>>();
                foreach (string a in SplitTopLevel(m.Groups[2].Value))
                {
                    Match n = Regex.Match(a.Trim(), @"^(@\w+)\s*=\s*(.*)$", IC);
                    string value = Regex.Replace(n.Success ? n.Groups[2].Value : a, @"\s+OUT(PUT)?\s*$", "", IC).Trim();
                    if (value.Length > 0)
                        args.Add(new KeyValuePair<string, object>(n.Success ? n.Groups[1].Value : null, Literal(value, pars)));
                }
                // The values the procedure leaves in OUTPUT parameters are not copied back to the
                // caller's variables, unlike SQL Server.
                RunProcedure(Unquote(m.Groups[1].Value), args);
            }
            else if ((m = Regex.Match(stmt, @"^SELECT\s+(@\w+\s*=.*?)(\s+FROM\b.*)?$", IC)).Success)
            {
                // SELECT @var = expr, … [FROM …]: the variables take the values of the last row
                List<string> names = new List<string>(), exprs = new List<string>();
                foreach (string part in SplitTopLevel(m.Groups[1].Value))
                {
                    Match a = Regex.Match(part.Trim(), @"^(@\w+)\s*=\s*(.*)$", IC);
                    names.Add(a.Groups[1].Value);
                    exprs.Add(a.Groups[2].Value);
                }
                Result r = Execute("SELECT " + string.Join(", ", exprs) + m.Groups[2].Value, pars);
                for (int i = 0; r.Rows.Count > 0 && i < names.Count; i++)
                    pars[names[i]] = r.Rows[r.Rows.Count - 1][i];
                Results.Add(new Result { Affected = r.Rows.Count });
            }
            else if (Regex.IsMatch(stmt, @"^(SET|DECLARE|PRINT)\b", IC))
            {
                // session options, variables and messages have no effect here
            }
            else
                Results.Add(Execute(stmt, pars));
        }

        /// <summary>Index of the END that closes the BEGIN at the start of s.</summary>
        private static int BlockEnd(string s)
        {
            int depth = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\'' || s[i] == '"' || s[i] == '[') { i = SkipQuoted(s, i); continue; }
                if (!char.IsLetter(s[i]) || (i > 0 && IsWordChar(s[i - 1]))) continue;
                int j = i;
                while (j < s.Length && IsWordChar(s[j])) j++;
                string w = s.Substring(i, j - i).ToUpperInvariant();
                if (w == "BEGIN" || w == "CASE") depth++;
                else if (w == "END" && --depth == 0) return i;
                i = j - 1;
            }
            throw new SqlError(102, "Incorrect syntax near 'BEGIN'.");
        }

        private static List<string> SplitTopLevel(string s)
        {
            List<string> list = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\'' || s[i] == '"' || s[i] == '[') i = SkipQuoted(s, i);
                else if (s[i] == '(') depth++;
                else if (s[i] == ')') depth--;
                else if (s[i] == ',' && depth == 0) { list.Add(s.Substring(start, i - start)); start = i + 1; }
            }
            if (s.Trim().Length > 0) list.Add(s.Substring(start));
            return list;
        }

        private static string Unquote(string name)
        {
            name = Regex.Replace(name.Trim(), @"^(\[?dbo\]?|""dbo"")\.", "", RegexOptions.IgnoreCase);
            return name.Trim('[', ']', '"');
        }

        private static object Literal(string value, Dictionary<string, object> pars)
        {
            if (value.StartsWith("@"))
                return pars.ContainsKey(value) ? pars[value] : DBNull.Value;
            if (Regex.IsMatch(value, @"^N?'", IC))
                return value.Substring(value.IndexOf('\'') + 1, value.Length - value.IndexOf('\'') - 2).Replace("''", "'");
            if (value.ToUpperInvariant() == "NULL")
                return DBNull.Value;
            long l;
            if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out l))
                return l;
            return decimal.Parse(value, CultureInfo.InvariantCulture);
        }

        /// <summary>Runs a stored procedure: its declared parameters get the arguments (named or in order) or their defaults;
        /// returns the parameters as the procedure left them (for OUTPUT parameters).</summary>
        public Dictionary<string, object> RunProcedure(string name, List<KeyValuePair<string, object>> args)
        {
            List<object[]> proc = Db.Rows("SELECT params, body FROM sysroutines WHERE name = @p0", name);
            if (proc.Count == 0)
                throw new SqlError(2812, "Could not find stored procedure '" + name + "'.");
            Dictionary<string, object> pars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            int pos = 0;
            foreach (string decl in SplitTopLevel((string)proc[0][0]))
            {
                Match d = Regex.Match(decl.Trim(), @"^(@\w+)[^=]*(?:=\s*(.*?))?(\s+OUT(PUT)?)?$", IC);
                string pname = d.Groups[1].Value;
                object value = d.Groups[2].Success && d.Groups[2].Value.Length > 0 ? Literal(d.Groups[2].Value.Trim(), pars) : DBNull.Value;
                // Named arguments that match no parameter are ignored, and a parameter with
                // neither an argument nor a default gets NULL, unlike SQL Server, which raises an
                // error in both cases.
                foreach (KeyValuePair<string, object> a in args)
                    if (a.Key != null && string.Equals(a.Key, pname, StringComparison.OrdinalIgnoreCase))
                        value = a.Value;
                if (pos < args.Count && args[pos].Key == null)
                    value = args[pos].Value;
                pos++;
                pars[pname] = value;
            }
            RunBatch((string)proc[0][1], pars);
            return pars;
        }

        private object Scalar(string sql, Dictionary<string, object> pars)
        {
            Result r = Execute(sql, pars);
            return r.Rows.Count > 0 ? r.Rows[0][0] : null;
        }

        /// <summary>Runs one statement on SQLite and reads its rows (all of them, so that types can be chosen).</summary>
        private Result Execute(string stmt, Dictionary<string, object> pars)
        {
            string sql = Rewrite(stmt);
            Db.PrepareCatalog(sql);
            using (SqliteCommand cmd = new SqliteCommand(sql, Db.Connection))
            {
                foreach (KeyValuePair<string, object> p in pars)
                    if (Regex.IsMatch(sql, Regex.Escape(p.Key) + @"\b", RegexOptions.IgnoreCase))
                        cmd.Parameters.AddWithValue(p.Key, Bindable(p.Value));
                try
                {
                    using (SqliteDataReader r = cmd.ExecuteReader())
                    {
                        Result res = new Result();
                        if (r.FieldCount == 0)
                        {
                            res.Affected = r.RecordsAffected;
                            return res;
                        }
                        res.Names = new string[r.FieldCount];
                        res.Types = new string[r.FieldCount];
                        for (int i = 0; i < r.FieldCount; i++)
                        {
                            res.Names[i] = r.GetName(i);
                            res.Types[i] = r.GetDataTypeName(i) ?? "";
                        }
                        res.Rows = new List<object[]>();
                        while (r.Read())
                        {
                            object[] row = new object[r.FieldCount];
                            for (int i = 0; i < row.Length; i++)
                            {
                                row[i] = Read(r, i);
                            }
                            res.Rows.Add(row);
                        }
                        return res;
                    }
                }
                catch (SqliteException e)
                {
                    // A UNIQUE constraint failure is always reported as a primary key violation,
                    // and any other SQLite error that is not a missing table or column becomes
                    // error 102, so a failed NOT NULL or CHECK constraint also surfaces as a
                    // syntax error, unlike SQL Server, which has its own numbers for those.
                    if (e.Message.Contains("UNIQUE constraint failed"))
                        throw new SqlError(2627, "Violation of PRIMARY KEY constraint. Cannot insert duplicate key in object (" + e.Message.Replace("\r\n", " ") + ").");
                    throw new SqlError(e.Message.Contains("no such table") ? 208 : e.Message.Contains("no such column") ? 207 : 102, e.Message.Replace("\r\n", " ") + " in: " + sql);
                }
            }
        }

        /// <summary>A value that does not fit its declared type (SQLite keeps any) is read as it is stored.</summary>
        private static object Read(SqliteDataReader r, int i)
        {
            try { return r.GetValue(i); } catch (FormatException) { } catch (InvalidCastException) { }
            try { return r.GetString(i); } catch (InvalidCastException) { }
            try { return r.GetInt64(i); } catch (InvalidCastException) { }
            return r.GetDouble(i);
        }

        private static object Bindable(object v)
        {
            // Decimals are bound as double and dates as text, so a decimal can lose digits that
            // SQL Server would keep.
            if (v is decimal) return (double)(decimal)v;
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            if (v is bool) return (bool)v ? 1 : 0;
            return v;
        }

        /// <summary>The T-SQL forms the project's SQL uses, in SQLite's words; string literals are left alone.</summary>
        public string Rewrite(string sql)
        {
            sql = Regex.Replace(sql, @"IS_SRVROLEMEMBER\s*\(\s*N?'sysadmin'\s*\)", m => IsSysadmin() ? "1" : "0", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"(?<![\w'])N'", "'");
            StringBuilder sb = new StringBuilder();
            int start = 0;
            for (int i = 0; i <= sql.Length; i++)
            {
                if (i == sql.Length || sql[i] == '\'')
                {
                    sb.Append(RewriteCode(sql.Substring(start, i - start)));
                    if (i == sql.Length) break;
                    int end = SkipQuoted(sql, i);
                    sb.Append(sql, i, Math.Min(end, sql.Length - 1) - i + 1);
                    i = end;
                    start = end + 1;
                }
            }
            string result = sb.ToString().Trim().TrimEnd(';');
            // TOP is turned into LIMIT only at the start of the statement; a TOP inside a subquery
            // reaches SQLite unchanged.
            Match top = Regex.Match(result, @"^SELECT\s+(DISTINCT\s+)?TOP\s*\(?\s*(\d+)\s*\)?", IC);
            if (top.Success)
                result = "SELECT " + top.Groups[1].Value + result.Substring(top.Length) + " LIMIT " + top.Groups[2].Value;
            return result;
        }

        private static string RewriteCode(string code)
        {
            code = Regex.Replace(code, @"\[([^\]]*)\]", "\"$1\"");
            code = Regex.Replace(code, @"\bmaster\s*\.\s*(""?dbo""?\s*)?\.\s*", "", RegexOptions.IgnoreCase);
            code = Regex.Replace(code, @"(\bdbo|""dbo"")\s*\.\s*", "", RegexOptions.IgnoreCase);
            code = Regex.Replace(code, @"\bINFORMATION_SCHEMA\s*\.\s*(\w+)", m => "INFORMATION_SCHEMA_" + m.Groups[1].Value.ToUpperInvariant(), RegexOptions.IgnoreCase);
            // GETDATE() gives local time as text to the second, unlike SQL Server's datetime with
            // milliseconds.
            code = Regex.Replace(code, @"\bGETDATE\s*\(\s*\)", "datetime('now','localtime')", RegexOptions.IgnoreCase);
            code = Regex.Replace(code, @"\bHOST_NAME\s*\(\s*\)", "'" + Environment.MachineName + "'", RegexOptions.IgnoreCase);
            code = Regex.Replace(code, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
            code = Regex.Replace(code, @"@@VERSION\b", "'Microsoft SQL Server stand-in on SQLite " + SqliteConnection.SQLiteVersion + "'", RegexOptions.IgnoreCase);
            code = Regex.Replace(code, @"\bLEN\s*\(", "LENGTH(", RegexOptions.IgnoreCase);
            code = Regex.Replace(code, @"\bINSERT(?!\s+(INTO|ON)\b)\s+", "INSERT INTO ", RegexOptions.IgnoreCase);
            code = Regex.Replace(code, @"\bDELETE(?!\s+(FROM|ON)\b)\s+", "DELETE FROM ", RegexOptions.IgnoreCase);
            return code;
        }

        /// <summary>Whether the signed-in login is in the sysadmin role (master's syslogins).</summary>
        private bool IsSysadmin()
        {
            using (SqliteCommand cmd = new SqliteCommand("SELECT sysadmin FROM syslogins WHERE name = @n", Db.Connection))
            {
                cmd.Parameters.AddWithValue("@n", User);
                string master = Program.DatabaseFile("master");
                using (Mono.Data.Sqlite.SqliteConnection con = new SqliteConnection("Data Source=" + master + ";Version=3"))
                {
                    con.Open();
                    cmd.Connection = con;
                    object v = cmd.ExecuteScalar();
                    return v != null && Convert.ToInt32(v) == 1;
                }
            }
        }
    }
}
