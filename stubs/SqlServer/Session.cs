// Stand-in for SQL Server (replaces its network side): one client connection speaking TDS 7.2 —
// prelogin (no encryption), login7 checked against master's syslogins, SQL batches, RPC (sp_executesql
// and procedures by name), attention; answers with LOGINACK, ENVCHANGE, COLMETADATA/ROW, ERROR, DONE.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace Stubs.SqlServer
{
    public class Session
    {
        /// <summary>
        /// The packet size is fixed at 4096 and announced at login whatever size the client's login
        /// asks for. SQL Server instead takes the size from the client's request.
        /// </summary>
        private const int PacketSize = 4096;
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private readonly TcpClient client;
        private Stream stream;
        private Executor exec;
        private string loginDb;

        public Session(TcpClient client)
        {
            this.client = client;
        }

        public void Run()
        {
            try
            {
                using (client)
                {
                    stream = client.GetStream();
                    byte type, status;
                    byte[] msg;
                    while ((msg = ReadMessage(out type, out status)) != null)
                    {
                        // When a message is flagged to reset the connection, this stub only
                        // reopens the login database. SQL Server also resets the rest of the
                        // session state, such as temporary tables, SET options and open
                        // transactions.
                        if (exec != null && (status & 0x18) != 0 && !string.Equals(exec.Db.Name, loginDb, StringComparison.OrdinalIgnoreCase))
                        {
                            exec.Db.Dispose();
                            exec.Db = new Database(loginDb, false);
                        }
                        if (type == 0x12) Prelogin();
                        else if (type == 0x10) { if (!Login(msg)) return; }
                        else if (type == 0x01) Batch(msg);
                        else if (type == 0x03) Rpc(msg);
                        else if (type == 0x06) Send(Done(0xFD, 0x0020, 0, 0));
                        else if (type == 0x0E) Transaction(msg);
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (Exception e) { Console.Error.WriteLine(e); }
            finally
            {
                if (exec != null && exec.Db != null) exec.Db.Dispose();
            }
        }

        private byte[] ReadMessage(out byte type, out byte status)
        {
            MemoryStream ms = new MemoryStream();
            type = status = 0;
            byte[] header = new byte[8];
            bool first = true;
            while (true)
            {
                if (!ReadFully(header, 8)) return null;
                if (first) { type = header[0]; status = header[1]; first = false; }
                int len = (header[2] << 8) | header[3];
                byte[] body = new byte[len - 8];
                if (!ReadFully(body, body.Length)) return null;
                ms.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) return ms.ToArray();
            }
        }

        private bool ReadFully(byte[] buf, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buf, read, count - read);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }

        /// <summary>Sends a tabular-result message, cut into packets.</summary>
        private void Send(byte[] data)
        {
            int offset = 0;
            byte id = 1;
            do
            {
                int len = Math.Min(PacketSize - 8, data.Length - offset);
                byte[] packet = new byte[len + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(offset + len >= data.Length ? 1 : 0);
                packet[2] = (byte)((len + 8) >> 8);
                packet[3] = (byte)(len + 8);
                packet[6] = id++;
                Buffer.BlockCopy(data, offset, packet, 8, len);
                stream.Write(packet, 0, packet.Length);
                offset += len;
            } while (offset < data.Length);
            stream.Flush();
        }

        private void Prelogin()
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT, MARS (off)
            byte[] r = {
                0x00, 0, 21, 0, 6,  0x01, 0, 27, 0, 1,  0x02, 0, 28, 0, 1,  0x04, 0, 29, 0, 1,  0xFF,
                10, 50, 0x06, 0x40, 0, 0,  0x02,  0x00,  0x00 };
            Send(r);
        }

        private static string LoginString(byte[] m, int at)
        {
            int offset = BitConverter.ToUInt16(m, at), len = BitConverter.ToUInt16(m, at + 2);
            return Encoding.Unicode.GetString(m, offset, len * 2);
        }

        private bool Login(byte[] m)
        {
            string user = LoginString(m, 40), db = LoginString(m, 68);
            int poff = BitConverter.ToUInt16(m, 44), plen = BitConverter.ToUInt16(m, 46);
            byte[] pw = new byte[plen * 2];
            for (int i = 0; i < pw.Length; i++)
            {
                int b = m[poff + i] ^ 0xA5;
                pw[i] = (byte)(((b << 4) | (b >> 4)) & 0xFF);
            }
            string password = Encoding.Unicode.GetString(pw);
            TokenWriter w = new TokenWriter();
            using (Database master = new Database("master", false))
                if (master.Rows("SELECT 1 FROM syslogins WHERE name = @p0 AND password = @p1", user, password).Count == 0)
                {
                    Error(w, 18456, 14, "Login failed for user '" + user + "'.");
                    w.Raw(Done(0xFD, 0x0002, 0, 0));
                    Send(w.ToArray());
                    return false;
                }
            loginDb = db.Length > 0 ? db : "master";
            Database d;
            try { d = new Database(loginDb, false); }
            catch (SqlError)
            {
                Error(w, 4060, 11, "Cannot open database \"" + loginDb + "\" requested by the login. The login failed.");
                w.Raw(Done(0xFD, 0x0002, 0, 0));
                Send(w.ToArray());
                return false;
            }
            loginDb = d.Name;
            exec = new Executor(d, user);
            EnvDatabase(w, d.Name, "master");
            w.Byte(0xE3); w.UShort(8); w.Byte(7); w.Byte(5); w.Bytes(Collation); w.Byte(0);
            string ps = PacketSize.ToString(CultureInfo.InvariantCulture);
            w.Byte(0xE3); w.UShort((ushort)(3 + 4 * ps.Length)); w.Byte(4); w.BVarChar(ps); w.BVarChar(ps);
            string prog = "Microsoft SQL Server";
            w.Byte(0xAD); w.UShort((ushort)(10 + 2 * prog.Length)); w.Byte(1);
            w.Bytes(new byte[] { 0x72, 0x09, 0x00, 0x02 }); w.BVarChar(prog); w.Bytes(new byte[] { 10, 50, 0x06, 0x40 });
            w.Raw(Done(0xFD, 0, 0, 0));
            Send(w.ToArray());
            return true;
        }

        private static void EnvDatabase(TokenWriter w, string newDb, string oldDb)
        {
            w.Byte(0xE3); w.UShort((ushort)(3 + 2 * newDb.Length + 2 * oldDb.Length)); w.Byte(1); w.BVarChar(newDb); w.BVarChar(oldDb);
        }

        private static int SkipHeaders(byte[] m)
        {
            return BitConverter.ToInt32(m, 0);
        }

        private void Batch(byte[] m)
        {
            int start = SkipHeaders(m);
            string sql = Encoding.Unicode.GetString(m, start, m.Length - start);
            Respond(() => exec.RunBatch(sql, null), false);
        }

        private void Rpc(byte[] m)
        {
            int p = SkipHeaders(m);
            int nameLen = BitConverter.ToUInt16(m, p); p += 2;
            string proc;
            // In this stub only procedure id 10 is recognised, as sp_executesql. Any other id is
            // passed on as the name "#" plus the number. SQL Server maps its whole set of
            // well-known procedure ids, such as sp_prepare and sp_execute.
            if (nameLen == 0xFFFF) { proc = BitConverter.ToUInt16(m, p) == 10 ? "sp_executesql" : "#" + BitConverter.ToUInt16(m, p); p += 2; }
            else { proc = Encoding.Unicode.GetString(m, p, nameLen * 2); p += nameLen * 2; }
            p += 2;
            List<KeyValuePair<string, object>> args = new List<KeyValuePair<string, object>>();
            List<int> outputs = new List<int>();
            while (p < m.Length && m[p] != 0x80 && m[p] != 0xFF)
            {
                int nl = m[p++];
                string name = Encoding.Unicode.GetString(m, p, nl * 2); p += nl * 2;
                if ((m[p++] & 0x01) != 0) outputs.Add(args.Count);
                args.Add(new KeyValuePair<string, object>(name.Length > 0 ? name : null, ReadValue(m, ref p)));
            }
            if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                Dictionary<string, object> pars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                for (int i = 2; i < args.Count; i++)
                    pars[args[i].Key] = args[i].Value;
                Respond(() => exec.RunBatch((string)args[0].Value, pars), true);
            }
            else
            {
                Dictionary<string, object> result = null;
                Respond(() => result = exec.RunProcedure(proc.Trim('[', ']').Replace("dbo.", ""), args), true, w =>
                {
                    // RETURNVALUE for each OUTPUT parameter, with the value the procedure left in it
                    foreach (int i in outputs)
                    {
                        object v = result != null && args[i].Key != null && result.ContainsKey(args[i].Key) ? result[args[i].Key] : DBNull.Value;
                        Result one = new Result { Types = new[] { "" }, Rows = new List<object[]> { new[] { v } } };
                        byte scale;
                        Kind kind = KindOf(one, 0, out scale);
                        w.Byte(0xAC); w.UShort((ushort)i); w.BVarChar(args[i].Key ?? ""); w.Byte(1); w.Int(0); w.UShort(0x0001);
                        WriteType(w, kind, scale, false);
                        WriteValue(w, kind, scale, false, v);
                    }
                });
            }
        }

        /// <summary>Transaction manager requests: begin, commit and roll back a transaction on the current database.</summary>
        private void Transaction(byte[] m)
        {
            int request = BitConverter.ToUInt16(m, SkipHeaders(m));
            TokenWriter w = new TokenWriter();
            // Every transaction gets the same descriptor, 1, in this stub, and the isolation level
            // and transaction name in the request are never read. SQL Server hands out a distinct
            // descriptor for each transaction and honours those fields.
            byte[] descriptor = BitConverter.GetBytes(1L);
            // Requests other than begin, commit and rollback, such as save or promote, get a bare
            // DONE here with no action taken. SQL Server carries them out.
            string sql = request == 5 ? "BEGIN" : request == 7 ? "COMMIT" : request == 8 ? "ROLLBACK" : null;
            try
            {
                if (sql != null)
                {
                    exec.Db.NonQuery(sql);
                    w.Byte(0xE3); w.UShort(11); w.Byte((byte)(request == 5 ? 8 : request == 7 ? 9 : 10));
                    if (request == 5) { w.Byte(8); w.Bytes(descriptor); w.Byte(0); }
                    else { w.Byte(0); w.Byte(8); w.Bytes(descriptor); }
                }
                w.Raw(Done(0xFD, 0, 0, 0));
            }
            catch (Exception e)
            {
                Error(w, 3902, 16, e.Message);
                w.Raw(Done(0xFD, 0x0002, 0, 0));
            }
            Send(w.ToArray());
        }

        /// <summary>A parameter value: TYPE_INFO then the value, for the types SqlClient sends.</summary>
        private static object ReadValue(byte[] m, ref int p)
        {
            byte type = m[p++];
            switch (type)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                    {
                        p++;
                        int len = m[p++];
                        int at = p;
                        p += len;
                        if (len == 0) return DBNull.Value;
                        if (type == 0x26) return len == 1 ? m[at] : len == 2 ? BitConverter.ToInt16(m, at) : len == 4 ? BitConverter.ToInt32(m, at) : (object)BitConverter.ToInt64(m, at);
                        if (type == 0x68) return m[at] != 0;
                        if (type == 0x6D) return len == 4 ? BitConverter.ToSingle(m, at) : BitConverter.ToDouble(m, at);
                        if (type == 0x6E) return len == 4 ? BitConverter.ToInt32(m, at) / 10000m : ((long)BitConverter.ToInt32(m, at) << 32 | BitConverter.ToUInt32(m, at + 4)) / 10000m;
                        if (type == 0x24) { byte[] g = new byte[16]; Buffer.BlockCopy(m, at, g, 0, 16); return new Guid(g).ToString(); }
                        if (len == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(m, at)).AddMinutes(BitConverter.ToUInt16(m, at + 2));
                        return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(m, at)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(m, at + 4) / 0.3));
                    }
                case 0x6A: case 0x6C:
                    {
                        p++;
                        p++;
                        byte scale = m[p++];
                        int len = m[p++];
                        int at = p;
                        p += len;
                        if (len == 0) return DBNull.Value;
                        int[] bits = new int[4];
                        for (int i = 0; i < 3 && 1 + 4 * i < len; i++)
                            bits[i] = BitConverter.ToInt32(m, at + 1 + 4 * i);
                        return new decimal(bits[0], bits[1], bits[2], m[at] == 0, scale);
                    }
                case 0xE7: case 0xA7: case 0xEF: case 0xAF: case 0xA5: case 0xAD:
                    {
                        int max = BitConverter.ToUInt16(m, p); p += 2;
                        bool text = type != 0xA5 && type != 0xAD;
                        if (text) p += 5;
                        byte[] data;
                        if (max == 0xFFFF)
                        {
                            ulong total = BitConverter.ToUInt64(m, p); p += 8;
                            if (total == ulong.MaxValue) return DBNull.Value;
                            MemoryStream ms = new MemoryStream();
                            int chunk;
                            while ((chunk = BitConverter.ToInt32(m, p)) != 0) { ms.Write(m, p + 4, chunk); p += 4 + chunk; }
                            p += 4;
                            data = ms.ToArray();
                        }
                        else
                        {
                            int len = BitConverter.ToUInt16(m, p); p += 2;
                            if (len == 0xFFFF) return DBNull.Value;
                            data = new byte[len];
                            Buffer.BlockCopy(m, p, data, 0, len);
                            p += len;
                        }
                        if (!text) return data;
                        return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(data) : Encoding.GetEncoding(28591).GetString(data);
                    }
                default:
                    throw new SqlError(8016, "The incoming RPC has a parameter of an unsupported type 0x" + type.ToString("X2") + ".");
            }
        }

        /// <summary>Runs the work and sends its results, then an ERROR if it failed, ending with DONE (or DONEPROC).</summary>
        private void Respond(Action work, bool rpc, Action<TokenWriter> returnValues = null)
        {
            exec.Results.Clear();
            string db = exec.Db.Name;
            SqlError error = null;
            try { work(); }
            catch (SqlError e) { error = e; }
            catch (Exception e) { error = new SqlError(50000, e.Message); Console.Error.WriteLine(e); }
            TokenWriter w = new TokenWriter();
            foreach (Result r in exec.Results)
            {
                if (r.NewDatabase != null)
                {
                    EnvDatabase(w, r.NewDatabase, db);
                    db = r.NewDatabase;
                    w.Raw(Done(rpc ? 0xFF : 0xFD, 0x0001, 0, 0));
                    continue;
                }
                if (r.Rows != null)
                    WriteRows(w, r);
                ushort status = (ushort)(0x0001 | (r.Rows != null || r.Affected >= 0 ? 0x0010 : 0));
                w.Raw(Done(rpc ? 0xFF : 0xFD, status, (ushort)(r.Rows != null ? 0xC1 : 0), r.Rows != null ? r.Rows.Count : Math.Max(r.Affected, 0)));
            }
            if (error != null)
                Error(w, error.Number, 16, error.Message);
            if (rpc)
            {
                w.Byte(0x79); w.Int(error == null ? 0 : -6);
                if (error == null && returnValues != null)
                    returnValues(w);
            }
            w.Raw(Done(rpc ? 0xFE : 0xFD, (ushort)(error != null ? 0x0002 : 0), 0, 0));
            Send(w.ToArray());
        }

        private static byte[] Done(int token, ushort status, ushort cmd, long count)
        {
            TokenWriter w = new TokenWriter();
            w.Byte((byte)token); w.UShort(status); w.UShort(cmd); w.Long(count);
            return w.ToArray();
        }

        private static void Error(TokenWriter w, int number, byte cls, string message)
        {
            string server = "127.0.0.1";
            if (message.Length > 2000) message = message.Substring(0, 2000);
            w.Byte(0xAA);
            w.UShort((ushort)(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 4));
            w.Int(number); w.Byte(1); w.Byte(cls);
            w.UShort((ushort)message.Length); w.Bytes(Encoding.Unicode.GetBytes(message));
            w.BVarChar(server); w.BVarChar(""); w.Int(1);
        }

        private enum Kind { Int, BigInt, SmallInt, TinyInt, Bit, Float, Money, Decimal, DateTime, Text }

        /// <summary>The SQL Server type of a result column: from the declared column type, else from its values.</summary>
        private static Kind KindOf(Result r, int col, out byte scale)
        {
            scale = 4;
            string t = r.Types[col].ToLowerInvariant();
            if (t.Contains("char") || t.Contains("text")) return Kind.Text;
            if (t.StartsWith("bigint") || t.StartsWith("timestamp")) return Kind.BigInt;
            if (t.StartsWith("smallint")) return Kind.SmallInt;
            if (t.StartsWith("tinyint")) return Kind.TinyInt;
            if (t.StartsWith("int")) return Kind.Int;
            if (t.StartsWith("bit")) return Kind.Bit;
            if (t.Contains("money")) return Kind.Money;
            if (t.StartsWith("float") || t.StartsWith("real") || t.StartsWith("double")) return Kind.Float;
            if (t.Contains("date")) return Kind.DateTime;
            if (t.StartsWith("decimal") || t.StartsWith("numeric"))
            {
                string[] ps = t.Split('(', ',', ')');
                scale = ps.Length > 2 ? byte.Parse(ps[2].Trim()) : (byte)0;
                return Kind.Decimal;
            }
            Kind kind = Kind.Text;
            bool any = false;
            foreach (object[] row in r.Rows)
            {
                object v = row[col];
                if (v == null || v is DBNull) continue;
                Kind k = v is long || v is int || v is short ? (Convert.ToInt64(v) > int.MaxValue || Convert.ToInt64(v) < int.MinValue ? Kind.BigInt : Kind.Int)
                    : v is double || v is float ? Kind.Float : v is decimal ? Kind.Decimal : v is bool ? Kind.Bit : v is DateTime ? Kind.DateTime : Kind.Text;
                if (!any || (kind == Kind.Int && k == Kind.BigInt)) kind = k;
                else if (k != kind && !(kind == Kind.BigInt && k == Kind.Int)) kind = (kind == Kind.Float || k == Kind.Float) && k != Kind.Text && kind != Kind.Text ? Kind.Float : Kind.Text;
                any = true;
                if (v is decimal) scale = Math.Max(scale, (byte)((decimal.GetBits((decimal)v)[3] >> 16) & 0xFF));
            }
            return any ? kind : Kind.Text;
        }

        private static void WriteRows(TokenWriter w, Result r)
        {
            int n = r.Names.Length;
            Kind[] kinds = new Kind[n];
            byte[] scales = new byte[n];
            bool[] plp = new bool[n];
            w.Byte(0x81); w.UShort((ushort)n);
            for (int i = 0; i < n; i++)
            {
                kinds[i] = KindOf(r, i, out scales[i]);
                w.Int(0); w.UShort(0x0001);
                foreach (object[] row in r.Rows)
                    if (kinds[i] == Kind.Text && row[i] != null && !(row[i] is DBNull) && Text(row[i]).Length > 4000) plp[i] = true;
                WriteType(w, kinds[i], scales[i], plp[i]);
                w.BVarChar(r.Names[i]);
            }
            foreach (object[] row in r.Rows)
            {
                w.Byte(0xD1);
                for (int i = 0; i < n; i++)
                    WriteValue(w, kinds[i], scales[i], plp[i], row[i]);
            }
        }

        /// <summary>The TYPE_INFO of a column or return value of this kind.</summary>
        private static void WriteType(TokenWriter w, Kind kind, byte scale, bool plp)
        {
            // Here decimals always go out with precision 38, every date type as datetime and all
            // text as nvarchar. SQL Server reports each column's declared type, length and
            // precision.
            switch (kind)
            {
                case Kind.Int: w.Byte(0x26); w.Byte(4); break;
                case Kind.BigInt: w.Byte(0x26); w.Byte(8); break;
                case Kind.SmallInt: w.Byte(0x26); w.Byte(2); break;
                case Kind.TinyInt: w.Byte(0x26); w.Byte(1); break;
                case Kind.Bit: w.Byte(0x68); w.Byte(1); break;
                case Kind.Float: w.Byte(0x6D); w.Byte(8); break;
                case Kind.Money: w.Byte(0x6E); w.Byte(8); break;
                case Kind.DateTime: w.Byte(0x6F); w.Byte(8); break;
                case Kind.Decimal: w.Byte(0x6A); w.Byte(17); w.Byte(38); w.Byte(scale); break;
                default: w.Byte(0xE7); w.UShort(plp ? (ushort)0xFFFF : (ushort)8000); w.Bytes(Collation); break;
            }
        }

        private static string Text(object v)
        {
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            if (v is byte[]) return Encoding.UTF8.GetString((byte[])v);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        private static void WriteValue(TokenWriter w, Kind kind, byte scale, bool plp, object v)
        {
            bool isNull = v == null || v is DBNull;
            CultureInfo ci = CultureInfo.InvariantCulture;
            switch (kind)
            {
                case Kind.Int: case Kind.BigInt: case Kind.SmallInt: case Kind.TinyInt:
                    {
                        int len = kind == Kind.Int ? 4 : kind == Kind.BigInt ? 8 : kind == Kind.SmallInt ? 2 : 1;
                        if (isNull) { w.Byte(0); break; }
                        long l = v is string ? (long)decimal.Parse((string)v, ci) : Convert.ToInt64(v, ci);
                        w.Byte((byte)len);
                        w.Bytes(BitConverter.GetBytes(l), len);
                        break;
                    }
                case Kind.Bit:
                    if (isNull) { w.Byte(0); break; }
                    w.Byte(1); w.Byte((byte)(Convert.ToBoolean(v is string ? (object)((string)v != "0" && (string)v != "") : v, ci) ? 1 : 0));
                    break;
                case Kind.Float:
                    if (isNull) { w.Byte(0); break; }
                    w.Byte(8); w.Bytes(BitConverter.GetBytes(Convert.ToDouble(v, ci)));
                    break;
                case Kind.Money:
                    {
                        if (isNull) { w.Byte(0); break; }
                        long l = (long)Math.Round(Convert.ToDecimal(v, ci) * 10000m);
                        w.Byte(8); w.Int((int)(l >> 32)); w.Int((int)(l & 0xFFFFFFFF));
                        break;
                    }
                case Kind.Decimal:
                    {
                        if (isNull) { w.Byte(0); break; }
                        decimal d = Math.Round(Convert.ToDecimal(v, ci), scale);
                        decimal whole = decimal.Truncate(Math.Abs(d) * (decimal)Math.Pow(10, scale));
                        int[] bits = decimal.GetBits(whole);
                        w.Byte(17); w.Byte((byte)(d < 0 ? 0 : 1)); w.Int(bits[0]); w.Int(bits[1]); w.Int(bits[2]); w.Int(0);
                        break;
                    }
                case Kind.DateTime:
                    {
                        if (isNull) { w.Byte(0); break; }
                        DateTime dt = v is DateTime ? (DateTime)v : DateTime.Parse(Text(v), ci);
                        w.Byte(8); w.Int((dt.Date - new DateTime(1900, 1, 1)).Days); w.Int((int)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3));
                        break;
                    }
                default:
                    {
                        byte[] b = isNull ? null : Encoding.Unicode.GetBytes(Text(v));
                        if (plp)
                        {
                            if (b == null) { w.Long(-1); break; }
                            w.Long(b.Length);
                            if (b.Length > 0) { w.Int(b.Length); w.Bytes(b); }
                            w.Int(0);
                        }
                        else if (b == null) w.UShort(0xFFFF);
                        else { w.UShort((ushort)b.Length); w.Bytes(b); }
                        break;
                    }
            }
        }
    }

    /// <summary>Little-endian writer for TDS tokens.</summary>
    public class TokenWriter
    {
        private readonly MemoryStream ms = new MemoryStream();
        public void Byte(byte b) { ms.WriteByte(b); }
        public void Bytes(byte[] b) { ms.Write(b, 0, b.Length); }
        public void Bytes(byte[] b, int count) { ms.Write(b, 0, count); }
        public void Raw(byte[] b) { Bytes(b); }
        public void UShort(ushort v) { Bytes(BitConverter.GetBytes(v)); }
        public void Int(int v) { Bytes(BitConverter.GetBytes(v)); }
        public void Long(long v) { Bytes(BitConverter.GetBytes(v)); }
        public void BVarChar(string s) { Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public byte[] ToArray() { return ms.ToArray(); }
    }
}
