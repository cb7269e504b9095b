// Stand-in for Microsoft SQL Server: one client connection (TDS session) and the execution of its T-SQL on SQLite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public class Var { public SqlType Type; public object Value; }

    class ReturnSignal : Exception { }
    class BreakSignal : Exception { }
    class ContinueSignal : Exception { }

    public partial class Session : ITranslateHost
    {
        readonly Server _server;
        readonly TdsStream _io;
        readonly int _spid;
        string _loginDb = "master";
        string _db = "master";
        SqliteConnection _conn;
        readonly HashSet<string> _attached = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        Dictionary<string, Var> _vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
        string _dateFormat = "mdy";
        bool _noCount;
        int _tranCount;
        long _rowCount;
        long _tranId;
        readonly HashSet<string> _neededViews = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        Dictionary<string, List<(string Name, SqlType Type)>> _catalog;
        int _catalogVersion = -1;
        string _lastErrorMessage; int _lastErrorNumber;

        public Session(Server server, Stream stream, int spid)
        {
            _server = server;
            _io = new TdsStream(stream);
            _spid = spid;
        }

        #region ITranslateHost

        public string DateFormat => _dateFormat;
        public string CurrentDatabase => _db;
        public long RowCount => _rowCount;
        public int TranCount => _tranCount;
        public int Spid => _spid;

        Dictionary<string, List<(string Name, SqlType Type)>> Catalog
        {
            get
            {
                if (_catalog == null || _catalogVersion != _server.SchemaVersion)
                {
                    _catalogVersion = _server.SchemaVersion;
                    var cat = new Dictionary<string, List<(string, SqlType)>>(StringComparer.OrdinalIgnoreCase);
                    var names = new List<(string name, string schema)>();
                    using (var cmd = _conn.CreateCommand())
                    {
                        cmd.CommandText = "SELECT name, 'main' FROM sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite_%' UNION ALL SELECT name, 'temp' FROM sqlite_temp_master WHERE type IN ('table','view')";
                        using (var r = cmd.ExecuteReader()) while (r.Read()) names.Add((r.GetString(0), r.GetString(1)));
                    }
                    foreach (var (name, schema) in names)
                    {
                        var cols = new List<(string, SqlType)>();
                        try
                        {
                            using (var cmd = _conn.CreateCommand())
                            {
                                cmd.CommandText = "PRAGMA " + schema + ".table_info(\"" + name.Replace("\"", "\"\"") + "\")";
                                using (var r = cmd.ExecuteReader())
                                    while (r.Read()) cols.Add((r.GetString(1), SqlType.FromDeclType(r.IsDBNull(2) ? null : r.GetString(2)) ?? (r.IsDBNull(2) || r.GetString(2) == "" ? null : SqlType.NVarCharMax)));
                            }
                        }
                        catch (SqliteException) { } // a view whose tables are gone
                        if (!cat.ContainsKey(name)) cat[name] = cols;
                    }
                    _catalog = cat;
                }
                return _catalog;
            }
        }

        public SqlType ColumnType(string table, string column)
        {
            var cat = Catalog;
            if (table != null)
            {
                if (cat.TryGetValue(table, out var cols))
                    foreach (var c in cols) if (string.Equals(c.Name, column, StringComparison.OrdinalIgnoreCase)) return c.Type;
                return null;
            }
            foreach (var kv in cat)
                foreach (var c in kv.Value) if (string.Equals(c.Name, column, StringComparison.OrdinalIgnoreCase) && c.Type != null) return c.Type;
            return null;
        }

        public bool TableExists(string table) => Catalog.ContainsKey(table);
        public List<string> TableColumns(string table) => Catalog.TryGetValue(table, out var cols) ? cols.Select(c => c.Name).ToList() : null;
        public SqlType VariableType(string name) => _vars.TryGetValue(name, out var v) ? v.Type : null;

        public string SchemaForDatabase(string db)
        {
            if (db == null || db.Equals(_db, StringComparison.OrdinalIgnoreCase)) return "main";
            // tempdb maps to this connection's SQLite temp schema, so its tables are seen only by
            // this session, unlike SQL Server, where tempdb is one database shared by all
            // sessions.
            if (db.Equals("tempdb", StringComparison.OrdinalIgnoreCase)) return "temp";
            if (_attached.Contains(db)) return db;
            var path = _server.DatabasePath(db);
            if (!File.Exists(path)) throw new SqlError(911, "Database '" + db + "' does not exist. Make sure that the name is entered correctly.");
            using (var cmd = _conn.CreateCommand())
            {
                cmd.CommandText = "ATTACH DATABASE $p AS \"" + db.Replace("\"", "\"\"") + "\"";
                cmd.Parameters.AddWithValue("$p", path);
                cmd.ExecuteNonQuery();
            }
            _attached.Add(db);
            return db;
        }

        public string CatalogView(string schema, string name)
        {
            string v = (schema.Equals("sys", StringComparison.OrdinalIgnoreCase) ? "sys_" : "information_schema_") + name.ToLowerInvariant();
            _neededViews.Add(v);
            return "__" + v;
        }

        public static int ObjectIdOf(string name)
        {
            // Ids are a hash of the lower-cased name offset by 1000, so a name gets the same id in
            // every database and again after being dropped and re-created, unlike SQL Server,
            // which assigns an id when the object is created.
            uint h = 2166136261;
            foreach (char ch in name.ToLowerInvariant()) { h ^= ch; h *= 16777619; }
            return (int)(h & 0x3FFFFFFF) + 1000;
        }

        static string BareName(string name)
        {
            var toks = Lexer.Tokenize(name);
            var parts = toks.Where(t => t.IsName).Select(t => t.Text).ToList();
            return parts.Count == 0 ? name : parts.Last();
        }

        public object ObjectId(string name)
        {
            // Only the last name part is used and only tables and views count, so a database or
            // schema prefix is ignored and procedures give null, whereas SQL Server's OBJECT_ID
            // resolves the full name and covers other kinds of object.
            var bare = BareName(name);
            return TableExists(bare) ? (object)ObjectIdOf(bare) : null;
        }

        public object ColLength(string table, string column)
        {
            var t = ColumnType(BareName(table), column);
            if (t == null) return null;
            if (t.IsString) return t.Length < 0 ? -1 : (t.Name.StartsWith("n") ? t.Length * 2 : t.Length);
            if (t.IsBinary) return t.Length < 0 ? -1 : t.Length;
            // Fixed-length sizes ignore precision here: decimal is always 9, time always 5, and
            // any type not listed gives 8, whereas SQL Server's COL_LENGTH for decimal, time and
            // similar types depends on the declared precision.
            switch (t.Name) { case "int": return 4; case "bigint": return 8; case "smallint": return 2; case "tinyint": return 1; case "bit": return 1; case "uniqueidentifier": return 16; case "decimal": return 9; case "date": return 3; case "time": return 5; default: return 8; }
        }

        public object DatabaseId(string name)
        {
            var list = _server.Databases();
            int i = list.FindIndex(d => d.Equals(name, StringComparison.OrdinalIgnoreCase));
            // The id is the database's position in _server.Databases() plus one, not an id stored
            // with the database as in SQL Server.
            return i < 0 ? null : (object)(i + 1);
        }

        #endregion

        #region connection loop

        readonly System.Collections.Concurrent.BlockingCollection<(byte type, byte status, byte[] payload)> _inbox = new System.Collections.Concurrent.BlockingCollection<(byte, byte, byte[])>();
        volatile bool _busy, _attention, _closed;

        /// <summary>Reads client messages on its own thread, so an attention (cancel) or a closed socket can interrupt a running statement.</summary>
        void ReaderLoop()
        {
            try
            {
                while (_io.ReadMessage(out var type, out var status, out var payload))
                {
                    if (type == PacketType.Attention && _busy)
                    {
                        _attention = true;
                        Interrupt();
                        continue;
                    }
                    _inbox.Add((type, status, payload));
                }
            }
            catch (Exception) { }
            _closed = true;
            Interrupt();
            _inbox.CompleteAdding();
        }

        void Interrupt()
        {
            try { var c = _conn; if (c?.Handle != null) SQLitePCL.raw.sqlite3_interrupt(c.Handle); } catch { }
        }

        void Send(byte[] reply)
        {
            if (_attention)
            {
                // the client cancelled: only the acknowledgement goes back
                _attention = false;
                var w = new TokenWriter();
                w.Done(0xFD, DoneStatus.Attention, 0, 0);
                reply = w.ToArray();
            }
            _io.SendMessage(PacketType.Reply, reply);
        }

        public void Run()
        {
            var reader = new System.Threading.Thread(ReaderLoop) { IsBackground = true };
            reader.Start();
            try
            {
                foreach (var (type, status, payload) in _inbox.GetConsumingEnumerable())
                {
                    if (_closed) break;
                    switch (type)
                    {
                        case PacketType.PreLogin: PreLogin(); break;
                        case PacketType.Login7: if (!Login(payload)) return; break;
                        case PacketType.SqlBatch: Request(status, payload, false); break;
                        case PacketType.Rpc: Request(status, payload, true); break;
                        case PacketType.TransactionManager: TransactionManager(status, payload); break;
                        case PacketType.Attention:
                            {
                                var w = new TokenWriter();
                                w.Done(0xFD, DoneStatus.Attention, 0, 0);
                                _io.SendMessage(PacketType.Reply, w.ToArray());
                                break;
                            }
                        default:
                            {
                                var w = new TokenWriter();
                                w.Message(true, 4002, 1, 16, "The incoming tabular data stream (TDS) protocol stream is incorrect.", "localhost", 0);
                                w.Done(0xFD, DoneStatus.Error, 0, 0);
                                _io.SendMessage(PacketType.Reply, w.ToArray());
                                break;
                            }
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (Exception ex) { Console.Error.WriteLine("session " + _spid + ": " + ex); }
            finally
            {
                try { if (_tranCount > 0) Exec("ROLLBACK"); } catch { }
                _conn?.Dispose();
            }
        }

        void PreLogin()
        {
            // VERSION, ENCRYPTION, INSTOPT, THREADID, MARS, terminator
            var opts = new List<(byte, byte[])>
            {
                (0, new byte[] { 12, 0, 0x07, 0xD0, 0, 0 }),
                (1, new byte[] { 2 }),
                (2, new byte[] { 0 }),
                (3, BitConverter.GetBytes(_spid)),
                (4, new byte[] { 0 }),
            };
            int headerLen = opts.Count * 5 + 1;
            var ms = new MemoryStream();
            int off = headerLen;
            foreach (var (id, data) in opts)
            {
                ms.WriteByte(id);
                ms.WriteByte((byte)(off >> 8)); ms.WriteByte((byte)(off & 0xFF));
                ms.WriteByte((byte)(data.Length >> 8)); ms.WriteByte((byte)(data.Length & 0xFF));
                off += data.Length;
            }
            ms.WriteByte(0xFF);
            foreach (var (_, data) in opts) ms.Write(data, 0, data.Length);
            _io.SendMessage(PacketType.Reply, ms.ToArray());
        }

        /// <summary>The LOGIN7 password: each byte XOR 0xA5, then its two halves swapped back.</summary>
        static string Password(byte[] p)
        {
            int off = BitConverter.ToUInt16(p, 44), len = BitConverter.ToUInt16(p, 46) * 2;
            var b = new byte[len];
            for (int i = 0; i < len; i++)
            {
                int x = p[off + i] ^ 0xA5;
                b[i] = (byte)(((x << 4) | (x >> 4)) & 0xFF);
            }
            return Encoding.Unicode.GetString(b);
        }

        bool Login(byte[] p)
        {
            var r = new TdsReader(p);
            int packetSize = BitConverter.ToInt32(p, 8);
            byte flags3 = p[27];
            string Field(int offPos)
            {
                int off = BitConverter.ToUInt16(p, offPos), len = BitConverter.ToUInt16(p, offPos + 2);
                return len == 0 ? "" : Encoding.Unicode.GetString(p, off, len * 2);
            }
            string user = Field(40);
            string database = Field(68);
            if (string.IsNullOrEmpty(database)) database = "master";
            var w = new TokenWriter();
            if (!_server.LoginAccepted(user, Password(p)))
            {
                w.Message(true, 18456, 1, 14, "Login failed for user '" + user + "'.", "localhost", 1);
                w.Done(0xFD, DoneStatus.Error, 0, 0);
                _io.SendMessage(PacketType.Reply, w.ToArray());
                return false;
            }
            if (!_server.DatabaseExists(database))
            {
                w.Message(true, 4060, 1, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed.", "localhost", 1);
                w.Message(true, 18456, 1, 14, "Login failed for user '" + user + "'.", "localhost", 1);
                w.Done(0xFD, DoneStatus.Error, 0, 0);
                _io.SendMessage(PacketType.Reply, w.ToArray());
                return false;
            }
            _loginDb = database;
            OpenDatabase(database);
            int size = packetSize <= 0 ? 4096 : Math.Max(512, Math.Min(32767, packetSize));
            w.EnvChange(1, _db, "master");
            w.Message(false, 5701, 2, 0, "Changed database context to '" + _db + "'.", "localhost", 1);
            w.EnvChange(2, "us_english", "");
            w.EnvChangeBytes(7, SqlType.Collation, null);
            w.LoginAck();
            w.EnvChange(4, size.ToString(CultureInfo.InvariantCulture), "4096");
            if ((flags3 & 0x10) != 0) w.W.Write((byte)0xAE); // FEATUREEXTACK
            if ((flags3 & 0x10) != 0) w.W.Write((byte)0xFF);
            w.Done(0xFD, DoneStatus.Final, 0, 0);
            _io.SendMessage(PacketType.Reply, w.ToArray());
            _io.PacketSize = size;
            return true;
        }

        int _dropCount;

        /// <summary>After another session dropped a database, the files this session holds may be gone: open them again.</summary>
        void CheckDropped()
        {
            if (_dropCount == _server.DropCount) return;
            if (_tranCount > 0) return;
            OpenDatabase(_server.DatabaseExists(_db) ? _db : "master");
        }

        void OpenDatabase(string db)
        {
            _dropCount = _server.DropCount;
            var path = _server.DatabasePath(db);
            var conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false, DefaultTimeout = 30 }.ToString());
            conn.Open();
            Functions.Register(conn, () => _dateFormat);
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "PRAGMA busy_timeout=15000; PRAGMA trusted_schema=ON; PRAGMA journal_mode=WAL;";
                cmd.ExecuteNonQuery();
            }
            _conn?.Dispose();
            _conn = conn;
            _db = _server.CanonicalName(db);
            _attached.Clear();
            _catalog = null;
        }

        void ResetConnection()
        {
            if (_tranCount > 0) { try { Exec("ROLLBACK"); } catch { } _tranCount = 0; }
            _vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
            _dateFormat = "mdy";
            _noCount = false;
            if (!_db.Equals(_loginDb, StringComparison.OrdinalIgnoreCase)) OpenDatabase(_loginDb);
            DropTempTables();
        }

        void DropTempTables()
        {
            var names = new List<string>();
            using (var cmd = _conn.CreateCommand())
            {
                cmd.CommandText = "SELECT name FROM sqlite_temp_master WHERE type='table' AND name LIKE '#%'";
                using (var r = cmd.ExecuteReader()) while (r.Read()) names.Add(r.GetString(0));
            }
            foreach (var n in names) Exec("DROP TABLE temp.\"" + n.Replace("\"", "\"\"") + "\"");
            if (names.Count > 0) _server.SchemaChanged();
        }

        int Exec(string sql)
        {
            using (var cmd = _conn.CreateCommand()) { cmd.CommandText = sql; return cmd.ExecuteNonQuery(); }
        }

        #endregion

        #region requests

        void Request(byte status, byte[] payload, bool rpc)
        {
            _busy = true;
            try { RequestCore(status, payload, rpc); }
            finally { _busy = false; }
        }

        void RequestCore(byte status, byte[] payload, bool rpc)
        {
            CheckDropped();
            var w = new TokenWriter();
            if ((status & 0x08) != 0 || (status & 0x10) != 0)
            {
                ResetConnection();
                w.EnvChangeBytes(18, null, null);
            }
            var r = new TdsReader(payload);
            r.SkipAllHeaders();
            if (!rpc)
            {
                string sql = Encoding.Unicode.GetString(payload, r.Pos, payload.Length - r.Pos);
                bool ok = RunBatch(sql, w, false);
                w.Done(0xFD, (ushort)((ok ? 0 : DoneStatus.Error) | (_tranCount > 0 ? DoneStatus.InXact : 0)), 0, 0);
            }
            else
            {
                try { Rpc(r, w); }
                catch (SqlError e)
                {
                    WriteError(w, e);
                    w.Done(0xFE, DoneStatus.Error, 0, 0);
                }
            }
            Send(w.ToArray());
        }

        void Rpc(TdsReader r, TokenWriter w)
        {
            bool first = true;
            while (!r.Eof)
            {
                if (!first)
                {
                    byte sep = r.Byte();
                    if (sep != 0x80 && sep != 0xFF && sep != 0xFE) break;
                    if (r.Eof) break;
                }
                first = false;
                string proc;
                ushort nameLen = r.UShort();
                if (nameLen == 0xFFFF)
                {
                    ushort id = r.UShort();
                    proc = id == 10 ? "sp_executesql" : id == 13 ? "sp_prepexec" : id == 11 ? "sp_prepare" : id == 12 ? "sp_execute" : id == 15 ? "sp_unprepare" : "proc#" + id;
                }
                else proc = r.Unicode(nameLen);
                r.UShort(); // option flags
                var ps = new List<RpcParam>();
                while (!r.Eof)
                {
                    byte peek = PeekByte(r);
                    if (peek == 0x80 || peek == 0xFF || peek == 0xFE) break;
                    var prm = new RpcParam { Name = r.BVarChar() };
                    byte st = r.Byte();
                    prm.Output = (st & 1) != 0;
                    r.ReadTypeAndValue(prm);
                    ps.Add(prm);
                }
                RunRpc(proc, ps, w);
            }
        }

        static byte PeekByte(TdsReader r) { byte b = r.Byte(); r.Pos--; return b; }

        readonly Dictionary<int, (string Sql, string Params)> _prepared = new Dictionary<int, (string, string)>();

        void RunRpc(string proc, List<RpcParam> ps, TokenWriter w)
        {
            string bare = BareName(proc).ToLowerInvariant();
            bool ok = true;
            switch (bare)
            {
                case "sp_executesql":
                    {
                        string sql = ps.Count > 0 ? ps[0].Value as string : null;
                        var saved = _vars;
                        _vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
                        foreach (var p in ps.Skip(2)) _vars[p.Name] = new Var { Type = p.Type, Value = p.Value };
                        try { ok = RunBatch(sql ?? "", w, true); }
                        finally { _vars = saved; }
                        break;
                    }
                case "sp_prepexec":
                    {
                        int handle = _prepared.Count + 1;
                        string defs = ps.Count > 1 ? ps[1].Value as string : null;
                        string sql = ps.Count > 2 ? ps[2].Value as string : null;
                        _prepared[handle] = (sql, defs);
                        var saved = _vars;
                        _vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
                        foreach (var p in ps.Skip(3)) _vars[p.Name] = new Var { Type = p.Type, Value = p.Value };
                        try { ok = RunBatch(sql ?? "", w, true); }
                        finally { _vars = saved; }
                        ReturnValue(w, ps[0].Name, handle);
                        break;
                    }
                case "sp_execute":
                    {
                        int handle = Convert.ToInt32(ps[0].Value);
                        var (sql, _) = _prepared[handle];
                        var saved = _vars;
                        _vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
                        foreach (var p in ps.Skip(1)) _vars[p.Name] = new Var { Type = p.Type, Value = p.Value };
                        try { ok = RunBatch(sql ?? "", w, true); }
                        finally { _vars = saved; }
                        break;
                    }
                // The handle is not removed from _prepared, so sp_execute still runs it
                // afterwards, unlike SQL Server, which discards an unprepared handle.
                case "sp_unprepare": break;
                case "sp_reset_connection": ResetConnection(); break;
                default:
                    WriteError(w, new SqlError(2812, "Could not find stored procedure '" + proc + "'."));
                    ok = false;
                    break;
            }
            w.ReturnStatus(ok ? 0 : -6);
            w.Done(0xFE, (ushort)((ok ? 0 : DoneStatus.Error) | (_tranCount > 0 ? DoneStatus.InXact : 0)), 0, 0);
        }

        void ReturnValue(TokenWriter w, string name, int value)
        {
            w.W.Write((byte)0xAC);
            w.W.Write((ushort)0);
            TokenWriter.WriteBVarChar(w.W, name);
            w.W.Write((byte)1);
            w.W.Write((uint)0);
            w.W.Write((ushort)0);
            SqlType.Int.WriteTypeInfo(w.W);
            SqlType.Int.WriteValue(w.W, value);
        }

        void TransactionManager(byte status, byte[] payload)
        {
            var w = new TokenWriter();
            if ((status & 0x08) != 0) { ResetConnection(); w.EnvChangeBytes(18, null, null); }
            var r = new TdsReader(payload);
            r.SkipAllHeaders();
            ushort req = r.UShort();
            try
            {
                switch (req)
                {
                    case 5: BeginTran(w); break;
                    case 7:
                        {
                            r.BVarChar();
                            byte fl = r.Eof ? (byte)0 : r.Byte();
                            CommitTran(w, true);
                            if ((fl & 1) != 0 && r.Pos + 1 < payload.Length) BeginTran(w);
                            break;
                        }
                    case 8:
                        {
                            r.BVarChar();
                            byte fl = r.Eof ? (byte)0 : r.Byte();
                            RollbackTran(w);
                            if ((fl & 1) != 0 && r.Pos + 1 < payload.Length) BeginTran(w);
                            break;
                        }
                    // A save point request is acknowledged, but no save point is made, unlike SQL
                    // Server.
                    case 9: break; // save point
                    default: throw new SqlError(8525, "Distributed transactions are not supported by this server.");
                }
                w.Done(0xFD, (ushort)(_tranCount > 0 ? DoneStatus.InXact : 0), 0, 0);
            }
            catch (Exception ex)
            {
                WriteError(w, ToSqlError(ex));
                w.Done(0xFD, DoneStatus.Error, 0, 0);
            }
            _io.SendMessage(PacketType.Reply, w.ToArray());
        }

        void BeginTran(TokenWriter w)
        {
            if (_tranCount == 0)
            {
                // BEGIN IMMEDIATE takes SQLite's write lock on the whole database file at once, so
                // another session's writes wait from the start of this transaction, whereas SQL
                // Server locks only the rows and pages its statements touch as they run.
                Exec("BEGIN IMMEDIATE");
                _tranId++;
                w.EnvChangeBytes(8, BitConverter.GetBytes(((long)_spid << 32) | _tranId), null);
            }
            _tranCount++;
        }

        void CommitTran(TokenWriter w, bool all)
        {
            if (_tranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            _tranCount = all ? 0 : _tranCount - 1;
            if (_tranCount == 0)
            {
                Exec("COMMIT");
                w.EnvChangeBytes(9, null, BitConverter.GetBytes(((long)_spid << 32) | _tranId));
            }
        }

        void RollbackTran(TokenWriter w)
        {
            if (_tranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            _tranCount = 0;
            Exec("ROLLBACK");
            w.EnvChangeBytes(10, null, BitConverter.GetBytes(((long)_spid << 32) | _tranId));
        }

        void WriteError(TokenWriter w, SqlError e)
        {
            _lastErrorMessage = e.Message; _lastErrorNumber = e.Number;
            w.Message(true, e.Number, 1, e.Class, e.Message, "localhost", 1);
        }

        static SqlError ToSqlError(Exception ex)
        {
            if (ex is SqlError se) return se;
            if (ex is SqliteException sq)
            {
                string m = sq.Message;
                int q = m.IndexOf('\'');
                string inner = q >= 0 && m.EndsWith("'.") ? m.Substring(q + 1, m.Length - q - 3) : m;
                // SQLite messages are mapped by their text to the nearest SQL Server error number;
                // the texts are not SQL Server's, and any unmatched error becomes 50000, the
                // number SQL Server gives user-raised errors.
                if (inner.StartsWith("no such table: ")) return new SqlError(208, "Invalid object name '" + inner.Substring(15).Replace("main.", "") + "'.");
                if (inner.StartsWith("no such column: ")) return new SqlError(207, "Invalid column name '" + inner.Substring(16) + "'.");
                if (inner.StartsWith("UNIQUE constraint failed")) return new SqlError(2627, "Violation of PRIMARY KEY or UNIQUE constraint. Cannot insert duplicate key. (" + inner + ")") { Class = 14 };
                if (inner.StartsWith("NOT NULL constraint failed")) return new SqlError(515, "Cannot insert the value NULL into column '" + inner.Substring(inner.LastIndexOf('.') + 1) + "'; column does not allow nulls. INSERT fails.");
                if (inner.StartsWith("Conversion failed when converting date")) return new SqlError(241, inner);
                if (inner.StartsWith("Conversion failed") && inner.Contains("uniqueidentifier")) return new SqlError(8169, inner);
                if (inner.StartsWith("Conversion failed")) return new SqlError(245, inner);
                if (inner.Contains("is not a recognized datepart")) return new SqlError(155, inner);
                if (inner.Contains("already exists")) return new SqlError(2714, "There is already an object named in the database: " + inner);
                if (inner.Contains("syntax error")) return new SqlError(102, "Incorrect syntax: " + inner);
                return new SqlError(50000, inner);
            }
            if (ex.InnerException is SqlError ie) return ie;
            return new SqlError(50000, ex.Message);
        }

        /// <summary>Runs a batch; tokens go to w. Returns false when it stopped on an error.</summary>
        bool RunBatch(string sql, TokenWriter w, bool inProc)
        {
            try
            {
                var stmts = BatchParser.Parse(sql);
                foreach (var s in stmts) ExecStmt(s, w, inProc);
                return true;
            }
            catch (ReturnSignal) { return true; }
            catch (HandledError) { return false; }
            catch (Exception ex) when (!(ex is BreakSignal || ex is ContinueSignal))
            {
                var e = ToSqlError(ex);
                if (!(ex is SqlError) && !(ex is SqliteException)) Console.Error.WriteLine(ex);
                WriteError(w, e);
                w.Done(inProc ? (byte)0xFF : (byte)0xFD, (ushort)(DoneStatus.Error | DoneStatus.More), 0, 0);
                return false;
            }
        }

        #endregion
    }
}
