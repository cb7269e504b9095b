// Stand-in for Microsoft SQL Server: executing statements (queries, DML, control flow, variables, transactions).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public partial class Session
    {
        void ExecStmt(Stmt s, TokenWriter w, bool inProc)
        {
            switch (s)
            {
                case BlockStmt b:
                    foreach (var x in b.Body) ExecStmt(x, w, inProc);
                    return;
                case IfStmt i:
                    if (Condition(i.Cond)) ExecStmt(i.Then, w, inProc);
                    else if (i.Else != null) ExecStmt(i.Else, w, inProc);
                    return;
                case WhileStmt wh:
                    {
                        int guard = 0;
                        while (Condition(wh.Cond))
                        {
                            // A WHILE loop that runs more than a million iterations ends here with
                            // error 50000, while SQL Server sets no such iteration limit.
                            if (++guard > 1000000) throw new SqlError(50000, "WHILE loop ran too long.");
                            try { ExecStmt(wh.Body, w, inProc); }
                            catch (BreakSignal) { break; }
                            catch (ContinueSignal) { }
                        }
                        return;
                    }
                case TryStmt t:
                    try { ExecStmt(t.Try, w, inProc); }
                    catch (Exception ex) when (!(ex is ReturnSignal || ex is BreakSignal || ex is ContinueSignal))
                    {
                        var e = ToSqlError(ex);
                        _lastErrorMessage = e.Message; _lastErrorNumber = e.Number;
                        ExecStmt(t.Catch, w, inProc);
                    }
                    return;
                case SimpleStmt ss:
                    ExecSimple(ss.Toks, w, inProc);
                    return;
            }
        }

        Translator NewTranslator() => new Translator(this) { LastErrorMessage = _lastErrorMessage, LastErrorNumber = _lastErrorNumber };

        bool Condition(List<Tok> cond)
        {
            var sql = "SELECT CASE WHEN " + NewTranslator().Expression(cond) + " THEN 1 ELSE 0 END";
            var v = Scalar(sql);
            return v is long l && l != 0;
        }

        object Scalar(string sql)
        {
            PrepareViews();
            using (var cmd = _conn.CreateCommand())
            {
                cmd.CommandText = sql;
                Bind(cmd, sql);
                var v = cmd.ExecuteScalar();
                return v is DBNull ? null : v;
            }
        }

        void Bind(SqliteCommand cmd, string sql)
        {
            foreach (var t in Lexer.Tokenize(sql))
            {
                if (t.Kind != TokKind.Variable || t.Text.StartsWith("@@")) continue;
                if (cmd.Parameters.Contains(t.Text)) continue;
                if (!_vars.TryGetValue(t.Text, out var v)) throw new SqlError(137, "Must declare the scalar variable \"" + t.Text + "\".");
                cmd.Parameters.AddWithValue(t.Text, SqlType.ToStorage(v.Value) ?? DBNull.Value);
            }
        }

        void Done(TokenWriter w, bool inProc, ushort curCmd, long rows, bool count)
        {
            ushort st = DoneStatus.More;
            if (count && !_noCount) st |= DoneStatus.Count;
            if (_tranCount > 0) st |= DoneStatus.InXact;
            w.Done(inProc ? (byte)0xFF : (byte)0xFD, st, curCmd, rows);
        }

        void ExecSimple(List<Tok> toks, TokenWriter w, bool inProc)
        {
            if (toks.Count == 0) return;
            var head = toks[0].Kind == TokKind.Ident ? toks[0].Text.ToUpperInvariant() : "";
            switch (head)
            {
                case "SELECT": case "WITH": case "INSERT": case "UPDATE": case "DELETE":
                    Query(toks, w, inProc);
                    return;
                case "SET": ExecSet(toks); return;
                case "DECLARE": ExecDeclare(toks); return;
                case "USE":
                    {
                        var name = toks.Count > 1 ? toks[1].Text : "";
                        if (!_server.DatabaseExists(name)) throw new SqlError(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
                        // USE inside an open transaction raises error 3930 in this stub, while SQL
                        // Server lets USE run within a transaction.
                        if (_tranCount > 0) throw new SqlError(3930, "USE is not allowed inside a transaction here.");
                        var old = _db;
                        OpenDatabase(name);
                        w.EnvChange(1, _db, old);
                        w.Message(false, 5701, 1, 0, "Changed database context to '" + _db + "'.", "localhost", 1);
                        return;
                    }
                case "CREATE": Create(toks, w, inProc); return;
                case "ALTER": Alter(toks); return;
                case "DROP": Drop(toks); return;
                case "TRUNCATE":
                    {
                        var name = NameAfter(toks, 2);
                        Exec("DELETE FROM " + Q(name));
                        try { Exec("DELETE FROM sqlite_sequence WHERE name = '" + name.Replace("'", "''") + "'"); } catch (SqliteException) { }
                        return;
                    }
                case "EXEC": case "EXECUTE": ExecExec(toks, w, inProc); return;
                case "BACKUP": case "RESTORE": BackupRestore(toks); return;
                case "BEGIN": BeginTran(w); return;
                case "COMMIT": CommitTran(w, false); return;
                case "ROLLBACK":
                    if (toks.Count > 2 && !toks[2].IsOp(";") && _tranCount > 0 && toks.Count > 1 && (toks[1].Is("TRAN") || toks[1].Is("TRANSACTION")) && _savepoints.Contains(toks[2].Text))
                    { Exec("ROLLBACK TO " + Q(toks[2].Text)); return; }
                    RollbackTran(w); return;
                case "SAVE":
                    if (toks.Count > 2) { Exec("SAVEPOINT " + Q(toks[2].Text)); _savepoints.Add(toks[2].Text); }
                    return;
                case "PRINT":
                    {
                        var v = Scalar("SELECT " + NewTranslator().Expression(toks.Skip(1).ToList()));
                        w.Message(false, 0, 1, 0, SqlType.ToText(v) ?? "", "localhost", 1);
                        return;
                    }
                case "RAISERROR":
                    {
                        var args = toks.Count > 1 && toks[1].Kind == TokKind.Group ? Translator.SplitCommas(toks[1].Items) : new List<List<Tok>>();
                        var msg = args.Count > 0 ? SqlType.ToText(Scalar("SELECT " + NewTranslator().Expression(args[0]))) : "";
                        int sev = args.Count > 1 ? (int)SqlType.ToLong(Scalar("SELECT " + NewTranslator().Expression(args[1]))) : 16;
                        // Only the message and severity are read. SQL Server also fills %s and %d
                        // placeholders in the message from the later arguments and honors the WITH
                        // options. Severities above 18 are cut to 18 here, while SQL Server
                        // instead requires WITH LOG for them.
                        if (sev > 10) throw new SqlError(50000, msg) { Class = (byte)Math.Min(sev, 18) };
                        w.Message(false, 50000, 1, (byte)sev, msg, "localhost", 1);
                        return;
                    }
                case "THROW":
                    {
                        var args = Translator.SplitCommas(toks.Skip(1).ToList());
                        // With fewer than two arguments, this rethrows the last caught error from
                        // anywhere in the session, falling back to number 50000 and an empty
                        // message. SQL Server accepts an argumentless THROW only inside a CATCH
                        // block.
                        if (args.Count < 2) throw new SqlError(_lastErrorNumber == 0 ? 50000 : _lastErrorNumber, _lastErrorMessage ?? "");
                        // The state argument is ignored and the number is not range-checked here.
                        // SQL Server requires THROW numbers of 50000 or more and raises its own
                        // error otherwise.
                        int num = (int)SqlType.ToLong(Scalar("SELECT " + NewTranslator().Expression(args[0])));
                        var msg = SqlType.ToText(Scalar("SELECT " + NewTranslator().Expression(args[1])));
                        throw new SqlError(num, msg);
                    }
                case "RETURN": throw new ReturnSignal();
                case "BREAK": throw new BreakSignal();
                case "CONTINUE": throw new ContinueSignal();
                // These statements do nothing in this stub, while SQL Server runs them, so
                // permissions, DBCC checks, checkpoints and GOTO jumps have no effect here.
                case "GRANT": case "DENY": case "REVOKE": case "DBCC": case "CHECKPOINT": case "GOTO":
                    return;
                case "ELSE": case "END":
                    throw new SqlError(156, "Incorrect syntax near the keyword '" + toks[0].Text + "'.");
            }
            throw new SqlError(102, "Incorrect syntax near '" + toks[0].Text + "'.");
        }

        readonly HashSet<string> _savepoints = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        /// <summary>The last part of the dotted name that starts at toks[i].</summary>
        static string NameAfter(List<Tok> toks, int i) => NameAt(toks, ref i);

        static string NameAt(List<Tok> toks, ref int i)
        {
            string last = null;
            bool expectName = true;
            while (i < toks.Count)
            {
                if (toks[i].IsName && expectName) { last = toks[i].Text; expectName = false; i++; }
                else if (toks[i].IsOp(".")) { expectName = true; i++; }
                else break;
            }
            if (last == null) throw new SqlError(102, "Incorrect syntax: a name was expected.");
            return last;
        }

        #region SET / DECLARE

        void ExecSet(List<Tok> toks)
        {
            if (toks.Count < 2) throw new SqlError(102, "Incorrect syntax near 'SET'.");
            if (toks[1].Kind == TokKind.Variable)
            {
                string name = toks[1].Text;
                if (!_vars.TryGetValue(name, out var v)) throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
                var op = toks[2].Text;
                var expr = toks.Skip(3).ToList();
                if (op != "=")
                {
                    // @v += x  →  @v = @v + (x)
                    var combined = new List<Tok> { toks[1], new Tok(TokKind.Op, op.Substring(0, 1)), Tok.Group(expr) };
                    expr = combined;
                }
                var val = Scalar("SELECT " + NewTranslator().Expression(expr));
                v.Value = v.Type == null ? val : v.Type.FromStorage(val, _dateFormat);
                return;
            }
            string opt = toks[1].Text.ToUpperInvariant();
            switch (opt)
            {
                case "DATEFORMAT":
                    {
                        var f = toks.Count > 2 ? toks[2].Text.ToLowerInvariant() : "mdy";
                        if (f.Length == 3) _dateFormat = f;
                        return;
                    }
                case "NOCOUNT": _noCount = toks.Count > 2 && toks[2].Is("ON"); return;
                // Every other SET option is accepted without effect. In SQL Server, options such
                // as XACT_ABORT and IDENTITY_INSERT change how later statements behave.
                default: return; // ANSI_*, QUOTED_IDENTIFIER, ARITHABORT, LANGUAGE, TRANSACTION ISOLATION LEVEL, IDENTITY_INSERT, XACT_ABORT, ...
            }
        }

        void ExecDeclare(List<Tok> toks)
        {
            foreach (var part in Translator.SplitCommas(toks.Skip(1).ToList()))
            {
                if (part.Count == 0 || part[0].Kind != TokKind.Variable)
                    throw new SqlError(102, "Cursors are not supported by this server.");
                int i = 1;
                if (i < part.Count && part[i].Is("AS")) i++;
                if (i < part.Count && part[i].Is("TABLE")) throw new SqlError(102, "Table variables are not supported by this server.");
                var type = SqlType.FromTokens(part, ref i);
                var v = new Var { Type = type };
                if (i < part.Count && part[i].IsOp("="))
                {
                    var val = Scalar("SELECT " + NewTranslator().Expression(part.Skip(i + 1).ToList()));
                    v.Value = type.FromStorage(val, _dateFormat);
                }
                _vars[part[0].Text] = v;
            }
        }

        #endregion

        #region queries

        class ResultSet
        {
            public List<string> Names = new List<string>();
            public List<SqlType> Types = new List<SqlType>();
            public List<object[]> Rows = new List<object[]>();   // .NET values
        }

        void Query(List<Tok> toks, TokenWriter w, bool inProc)
        {
            var tr = NewTranslator().Statement(toks);
            string head = toks[0].Text.ToUpperInvariant();
            if (head == "WITH") head = toks.FirstOrDefault(t => t.Is("SELECT") || t.Is("INSERT") || t.Is("UPDATE") || t.Is("DELETE"))?.Text.ToUpperInvariant() ?? "SELECT";
            ushort curCmd = head == "SELECT" ? (ushort)0xC1 : head == "INSERT" ? (ushort)0xC3 : head == "UPDATE" ? (ushort)0xC5 : (ushort)0xC4;
            PrepareViews();
            using (var cmd = _conn.CreateCommand())
            {
                cmd.CommandText = tr.Sql;
                Bind(cmd, tr.Sql);
                using (var r = cmd.ExecuteReader())
                {
                    if (r.FieldCount == 0)
                    {
                        while (r.NextResult()) { }
                        _rowCount = Math.Max(0, r.RecordsAffected);
                        Done(w, inProc, curCmd, _rowCount, true);
                        return;
                    }
                    var rs = ReadResult(r, tr.Items, tr.NamedTypes);
                    while (r.NextResult()) { }
                    if (tr.Items != null && tr.Items.Any(i => i.AssignVariable != null))
                    {
                        var last = rs.Rows.LastOrDefault();
                        if (last != null)
                            for (int i = 0; i < tr.Items.Count && i < rs.Names.Count; i++)
                            {
                                var it = tr.Items[i];
                                if (it.AssignVariable == null) continue;
                                if (!_vars.TryGetValue(it.AssignVariable, out var v)) throw new SqlError(137, "Must declare the scalar variable \"" + it.AssignVariable + "\".");
                                v.Value = last[i] == null ? null : (v.Type == null ? last[i] : v.Type.FromStorage(SqlType.ToStorage(last[i]), _dateFormat));
                            }
                        _rowCount = rs.Rows.Count;
                        return;
                    }
                    if (tr.IntoTable != null)
                    {
                        SelectInto(tr.IntoTable, rs);
                        _rowCount = rs.Rows.Count;
                        Done(w, inProc, curCmd, _rowCount, true);
                        return;
                    }
                    SendResult(w, rs);
                    _rowCount = rs.Rows.Count;
                    if (head != "SELECT" && r.RecordsAffected >= 0) _rowCount = r.RecordsAffected;
                    Done(w, inProc, curCmd, _rowCount, true);
                }
            }
        }

        void SendResult(TokenWriter w, ResultSet rs)
        {
            w.ColMetadata(rs.Names, rs.Types);
            foreach (var row in rs.Rows) w.Row(rs.Types, row);
        }

        ResultSet ReadResult(SqliteDataReader r, List<SelectItem> items, Dictionary<string, SqlType> named = null)
        {
            int n = r.FieldCount;
            var rs = new ResultSet();
            var raw = new List<object[]>();
            var decl = new string[n];
            bool gotDecl = false;
            while (r.Read())
            {
                if (!gotDecl) { for (int i = 0; i < n; i++) decl[i] = SafeDecl(r, i); gotDecl = true; }
                var row = new object[n];
                for (int i = 0; i < n; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                raw.Add(row);
            }
            if (!gotDecl) for (int i = 0; i < n; i++) decl[i] = SafeDecl(r, i);
            // map select items to columns
            var itemFor = new SelectItem[n];
            if (items != null)
            {
                int firstStar = items.FindIndex(x => x.Star), lastStar = items.FindLastIndex(x => x.Star);
                if (firstStar < 0) { for (int i = 0; i < n && i < items.Count; i++) itemFor[i] = items[i]; }
                else
                {
                    for (int i = 0; i < firstStar && i < n; i++) itemFor[i] = items[i];
                    for (int k = items.Count - 1, i = n - 1; k > lastStar && i >= 0; k--, i--) itemFor[i] = items[k];
                }
            }
            var values = raw.Select(x => new object[n]).ToList();
            for (int c = 0; c < n; c++)
            {
                string name = r.GetName(c);
                var it = itemFor[c];
                if (it != null && it.NoName && name == it.Alias) name = "";
                if (name.StartsWith("__noname")) name = "";
                rs.Names.Add(name);
                SqlType fromDecl = decl[c] != null && decl[c].Contains(' ') ? SqlType.FromDeclType(decl[c]) : null;
                var candidates = new List<SqlType>();
                if (fromDecl != null) candidates.Add(fromDecl);
                if (it?.Type != null) candidates.Add(it.Type);
                if (named != null && named.TryGetValue(name, out var nt) && nt != null) candidates.Add(nt);
                if (decl[c] == "INTEGER" && raw.All(x => x[c] == null || x[c] is long l && l <= int.MaxValue && l >= int.MinValue)) candidates.Add(SqlType.Int);
                candidates.Add(ValueType(raw, c));
                foreach (var ty in candidates)
                {
                    var t = Fix(ty, raw, c);
                    try
                    {
                        for (int k = 0; k < raw.Count; k++) values[k][c] = t.FromStorage(raw[k][c], _dateFormat);
                        rs.Types.Add(t);
                        break;
                    }
                    catch (SqlError) when (ty != candidates.Last()) { }
                }
            }
            rs.Rows = values;
            return rs;
        }

        static string SafeDecl(SqliteDataReader r, int i)
        {
            try { return r.GetDataTypeName(i); } catch { return null; }
        }

        /// <summary>Fills in sizes the rows decide: decimal scale, string length.</summary>
        static SqlType Fix(SqlType t, List<object[]> raw, int c)
        {
            if (t.Name == "decimal" && t.Precision == 38 && t.Scale == 0)
            {
                int scale = 0;
                foreach (var row in raw)
                    if (row[c] is double d) { var s = ((decimal)d).ToString(CultureInfo.InvariantCulture); int dot = s.IndexOf('.'); if (dot >= 0) scale = Math.Max(scale, Math.Min(10, s.Length - dot - 1)); }
                if (scale > 0) return new SqlType("decimal", 0, 38, scale);
            }
            if (t.IsString && t.Length > 0 && t.Length <= 4000)
            {
                int max = raw.Count == 0 ? 0 : raw.Max(row => row[c] == null ? 0 : SqlType.ToText(row[c]).Length);
                if (max > t.Length) return new SqlType("nvarchar", -1);
            }
            return t;
        }

        static SqlType ValueType(List<object[]> raw, int c)
        {
            bool anyLong = false, anyDouble = false, anyText = false, anyBlob = false; bool big = false;
            foreach (var row in raw)
            {
                switch (row[c])
                {
                    case null: break;
                    case long l: anyLong = true; if (l > int.MaxValue || l < int.MinValue) big = true; break;
                    case double _: anyDouble = true; break;
                    case byte[] _: anyBlob = true; break;
                    default: anyText = true; break;
                }
            }
            if (anyText || (anyBlob && (anyLong || anyDouble))) return SqlType.NVarCharMax;
            if (anyBlob) return SqlType.VarBinaryMax;
            if (anyDouble) return SqlType.Float;
            if (anyLong) return big ? SqlType.BigInt : SqlType.Int;
            return SqlType.Int;
        }

        void SelectInto(string table, ResultSet rs)
        {
            bool temp = table.StartsWith("#");
            var cols = rs.Names.Select((nm, i) => Q(nm == "" ? "Column" + (i + 1) : nm) + " " + rs.Types[i].ToDeclType() + (rs.Types[i].IsString || rs.Types[i].Name == "uniqueidentifier" ? " COLLATE TSQL" : "")).ToList();
            Exec("CREATE " + (temp ? "TEMP " : "") + "TABLE " + Q(table) + " (" + string.Join(", ", cols) + ")");
            _server.SchemaChanged();
            using (var cmd = _conn.CreateCommand())
            {
                cmd.CommandText = "INSERT INTO " + Q(table) + " VALUES (" + string.Join(", ", rs.Names.Select((_, i) => "$p" + i)) + ")";
                var ps = rs.Names.Select((_, i) => cmd.Parameters.Add("$p" + i, SqliteType.Text)).ToList();
                foreach (var row in rs.Rows)
                {
                    for (int i = 0; i < row.Length; i++) { ps[i].SqliteType = SqliteType.Text; ps[i].ResetSqliteType(); ps[i].Value = SqlType.ToStorage(row[i]) ?? DBNull.Value; }
                    cmd.ExecuteNonQuery();
                }
            }
        }

        #endregion

        #region catalog views

        void PrepareViews()
        {
            if (_neededViews.Count == 0) return;
            var needed = _neededViews.ToList();
            _neededViews.Clear();
            var cat = Catalog;
            var kinds = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            using (var cmd = _conn.CreateCommand())
            {
                cmd.CommandText = "SELECT name, type FROM sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite_%'";
                using (var r = cmd.ExecuteReader()) while (r.Read()) kinds[r.GetString(0)] = r.GetString(1);
            }
            foreach (var v in needed)
            {
                Exec("DROP TABLE IF EXISTS temp.\"__" + v + "\"");
                string create; List<object[]> rows = new List<object[]>();
                string now = DateTime.Now.ToString(SqlType.DateFormat, CultureInfo.InvariantCulture);
                switch (v)
                {
                    case "sys_databases":
                        create = "name NVARCHAR_128 TEXT COLLATE NOCASE, database_id INT INTEGER, create_date DATETIME TEXT, state TINYINT INTEGER, state_desc NVARCHAR_60 TEXT, compatibility_level TINYINT INTEGER, collation_name NVARCHAR_128 TEXT, owner_sid VARBINARY_85 BLOB";
                        var dbs = _server.Databases();
                        // Database rows get ids by list position, the current time as create_date,
                        // and fixed compatibility and collation values. SQL Server instead reports
                        // the values it keeps for each database.
                        for (int i = 0; i < dbs.Count; i++) rows.Add(new object[] { dbs[i], i + 1, now, 0, "ONLINE", 120, "SQL_Latin1_General_CP1_CI_AS", null });
                        break;
                    case "sys_tables": case "sys_objects": case "sys_views": case "sys_all_objects":
                        create = "name NVARCHAR_128 TEXT COLLATE NOCASE, object_id INT INTEGER, schema_id INT INTEGER, parent_object_id INT INTEGER, type CHAR_2 TEXT COLLATE NOCASE, type_desc NVARCHAR_60 TEXT, create_date DATETIME TEXT, modify_date DATETIME TEXT, is_ms_shipped BIT INTEGER";
                        foreach (var kv in kinds)
                        {
                            bool isView = kv.Value == "view";
                            if (v == "sys_tables" && isView || v == "sys_views" && !isView) continue;
                            // Every table and view is reported in schema 1 with the current time
                            // as its create and modify dates, while SQL Server reports each
                            // object's own schema and dates.
                            rows.Add(new object[] { kv.Key, ObjectIdOf(kv.Key), 1, 0, isView ? "V" : "U", isView ? "VIEW" : "USER_TABLE", now, now, 0 });
                        }
                        // The stored procedures too (type P), kept in the database's file.
                        if ((v == "sys_objects" || v == "sys_all_objects") && HasTable(ProceduresTable))
                            using (var cmd = _conn.CreateCommand())
                            {
                                cmd.CommandText = "SELECT name FROM " + Q(ProceduresTable);
                                using (var r = cmd.ExecuteReader()) while (r.Read()) rows.Add(new object[] { r.GetString(0), ObjectIdOf(r.GetString(0)), 1, 0, "P", "SQL_STORED_PROCEDURE", now, now, 0 });
                            }
                        break;
                    case "sys_columns": case "sys_all_columns":
                        create = "object_id INT INTEGER, name NVARCHAR_128 TEXT COLLATE NOCASE, column_id INT INTEGER, system_type_id TINYINT INTEGER, user_type_id INT INTEGER, max_length SMALLINT INTEGER, precision TINYINT INTEGER, scale TINYINT INTEGER, is_nullable BIT INTEGER, is_identity BIT INTEGER";
                        foreach (var kv in cat)
                        {
                            int k = 1;
                            foreach (var col in kv.Value)
                            {
                                var t = col.Type ?? SqlType.NVarCharMax;
                                int tid = TypeId(t);
                                // All columns are reported nullable and none as identity, whatever
                                // their definition, unlike sys.columns in SQL Server.
                                rows.Add(new object[] { ObjectIdOf(kv.Key), col.Name, k++, tid, tid, ColLength(kv.Key, col.Name) ?? 0, t.Precision, t.Scale, 1, 0 });
                            }
                        }
                        break;
                    case "sys_schemas":
                        create = "name NVARCHAR_128 TEXT COLLATE NOCASE, schema_id INT INTEGER, principal_id INT INTEGER";
                        rows.Add(new object[] { "dbo", 1, 1 });
                        break;
                    case "sys_indexes":
                        create = "object_id INT INTEGER, name NVARCHAR_128 TEXT COLLATE NOCASE, index_id INT INTEGER, type TINYINT INTEGER, is_unique BIT INTEGER, is_primary_key BIT INTEGER";
                        using (var cmd = _conn.CreateCommand())
                        {
                            cmd.CommandText = "SELECT tbl_name, name FROM sqlite_master WHERE type='index'";
                            using (var r = cmd.ExecuteReader())
                                while (r.Read()) { var nm = r.GetString(1); int dot = nm.IndexOf('.'); rows.Add(new object[] { ObjectIdOf(r.GetString(0)), dot >= 0 ? nm.Substring(dot + 1) : nm, rows.Count + 2, 2, 0, 0 }); }
                        }
                        break;
                    case "sys_types":
                        create = "name NVARCHAR_128 TEXT COLLATE NOCASE, system_type_id TINYINT INTEGER, user_type_id INT INTEGER";
                        foreach (var tn in new[] { "int", "bigint", "smallint", "tinyint", "bit", "float", "real", "decimal", "money", "nvarchar", "varchar", "nchar", "char", "ntext", "text", "datetime", "date", "time", "datetime2", "uniqueidentifier", "varbinary", "image" })
                            rows.Add(new object[] { tn, TypeId(new SqlType(tn)), TypeId(new SqlType(tn)) });
                        break;
                    case "information_schema_tables":
                        create = "TABLE_CATALOG NVARCHAR_128 TEXT COLLATE NOCASE, TABLE_SCHEMA NVARCHAR_128 TEXT COLLATE NOCASE, TABLE_NAME NVARCHAR_128 TEXT COLLATE NOCASE, TABLE_TYPE VARCHAR_10 TEXT COLLATE NOCASE";
                        foreach (var kv in kinds) rows.Add(new object[] { _db, "dbo", kv.Key, kv.Value == "view" ? "VIEW" : "BASE TABLE" });
                        break;
                    case "information_schema_columns":
                        create = "TABLE_CATALOG NVARCHAR_128 TEXT COLLATE NOCASE, TABLE_SCHEMA NVARCHAR_128 TEXT COLLATE NOCASE, TABLE_NAME NVARCHAR_128 TEXT COLLATE NOCASE, COLUMN_NAME NVARCHAR_128 TEXT COLLATE NOCASE, ORDINAL_POSITION INT INTEGER, COLUMN_DEFAULT NVARCHAR_4000 TEXT, IS_NULLABLE VARCHAR_3 TEXT, DATA_TYPE NVARCHAR_128 TEXT COLLATE NOCASE, CHARACTER_MAXIMUM_LENGTH INT INTEGER, NUMERIC_PRECISION TINYINT INTEGER, NUMERIC_SCALE INT INTEGER";
                        foreach (var kv in cat)
                        {
                            if (!kinds.ContainsKey(kv.Key)) continue;
                            int k = 1;
                            foreach (var col in kv.Value)
                            {
                                var t = col.Type ?? SqlType.NVarCharMax;
                                // IS_NULLABLE is always YES and COLUMN_DEFAULT always null here,
                                // regardless of the column's definition, unlike SQL Server.
                                rows.Add(new object[] { _db, "dbo", kv.Key, col.Name, k++, null, "YES", t.Name, t.IsString || t.IsBinary ? (object)t.Length : null, t.IsNumeric ? (object)(t.Name == "decimal" ? t.Precision : 10) : null, t.Name == "decimal" ? (object)t.Scale : null });
                            }
                        }
                        break;
                    // These catalog views exist but always come back empty in this stub, while SQL
                    // Server lists the objects they describe.
                    case "information_schema_routines": case "sys_procedures": case "sys_foreign_keys": case "sys_default_constraints": case "sys_key_constraints": case "sys_check_constraints": case "sys_triggers": case "information_schema_views":
                        create = "name NVARCHAR_128 TEXT COLLATE NOCASE, object_id INT INTEGER, parent_object_id INT INTEGER, type CHAR_2 TEXT, ROUTINE_NAME NVARCHAR_128 TEXT, TABLE_NAME NVARCHAR_128 TEXT, definition NVARCHAR_MAX TEXT";
                        break;
                    default:
                        throw new SqlError(208, "Invalid object name '" + v.Replace("_", ".") + "'.");
                }
                Exec("CREATE TEMP TABLE \"__" + v + "\" (" + create + ")");
                if (rows.Count > 0)
                    using (var cmd = _conn.CreateCommand())
                    {
                        int n = rows[0].Length;
                        cmd.CommandText = "INSERT INTO temp.\"__" + v + "\" VALUES (" + string.Join(",", Enumerable.Range(0, n).Select(i => "$p" + i)) + ")";
                        foreach (var row in rows)
                        {
                            cmd.Parameters.Clear();
                            for (int i = 0; i < n; i++) cmd.Parameters.AddWithValue("$p" + i, row[i] ?? DBNull.Value);
                            cmd.ExecuteNonQuery();
                        }
                    }
            }
        }

        static int TypeId(SqlType t)
        {
            switch (t.Name)
            {
                case "image": return 34; case "text": return 35; case "uniqueidentifier": return 36; case "date": return 40; case "time": return 41; case "datetime2": return 42;
                case "tinyint": return 48; case "smallint": return 52; case "int": return 56; case "smalldatetime": return 58; case "real": return 59; case "money": return 60;
                case "datetime": return 61; case "float": return 62; case "ntext": return 99; case "bit": return 104; case "decimal": return 106; case "smallmoney": return 122;
                case "bigint": return 127; case "varbinary": return 165; case "varchar": return 167; case "binary": return 173; case "char": return 175; case "nvarchar": return 231; case "nchar": return 239;
            }
            return 231;
        }

        #endregion

        #region EXEC

        void ExecExec(List<Tok> toks, TokenWriter w, bool inProc)
        {
            int i = 1;
            if (i < toks.Count && toks[i].Kind == TokKind.Group)
            {
                var sql = SqlType.ToText(Scalar("SELECT " + NewTranslator().Expression(toks[i].Items)));
                var saved = _vars;
                _vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
                try { if (!RunBatch(sql ?? "", w, inProc)) throw new HandledError(); }
                finally { _vars = saved; }
                return;
            }
            string retVar = null;
            if (i + 1 < toks.Count && toks[i].Kind == TokKind.Variable && toks[i + 1].IsOp("=")) { retVar = toks[i].Text; i += 2; }
            int nameAt = i;
            string proc = NameAt(toks, ref i);
            var args = Translator.SplitCommas(toks.Skip(i).ToList());
            switch (proc.ToLowerInvariant())
            {
                case "sp_executesql":
                    {
                        if (args.Count == 0) return;
                        string sql = SqlType.ToText(Scalar("SELECT " + NewTranslator().Expression(args[0])));
                        var newVars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
                        if (args.Count > 1)
                        {
                            string defs = SqlType.ToText(Scalar("SELECT " + NewTranslator().Expression(args[1]))) ?? "";
                            var defToks = Lexer.Nest(Lexer.Tokenize(defs));
                            var defList = Translator.SplitCommas(defToks);
                            var names = new List<string>();
                            foreach (var d in defList)
                            {
                                if (d.Count < 2) continue;
                                int k = 1; if (d[k].Is("AS")) k++;
                                newVars[d[0].Text] = new Var { Type = SqlType.FromTokens(d, ref k) };
                                names.Add(d[0].Text);
                            }
                            for (int a = 2; a < args.Count; a++)
                            {
                                var arg = args[a];
                                string target; List<Tok> expr;
                                if (arg.Count > 2 && arg[0].Kind == TokKind.Variable && arg[1].IsOp("=")) { target = arg[0].Text; expr = arg.Skip(2).ToList(); }
                                else { target = a - 2 < names.Count ? names[a - 2] : null; expr = arg; }
                                // OUTPUT markers are stripped, and the batch's variables are
                                // dropped once it finishes, so the caller's variables are never
                                // updated. SQL Server copies OUTPUT parameter values back to the
                                // caller.
                                if (expr.Count > 0 && (expr.Last().Is("OUTPUT") || expr.Last().Is("OUT"))) expr = expr.Take(expr.Count - 1).ToList();
                                if (target == null || !newVars.TryGetValue(target, out var nv)) continue;
                                var val = Scalar("SELECT " + NewTranslator().Expression(expr));
                                nv.Value = nv.Type.FromStorage(val, _dateFormat);
                            }
                        }
                        var saved = _vars;
                        _vars = newVars;
                        try { if (!RunBatch(sql ?? "", w, inProc)) throw new HandledError(); }
                        finally { _vars = saved; }
                        return;
                    }
                case "sp_rename":
                    {
                        var a0 = SqlType.ToText(Scalar("SELECT " + NewTranslator().Expression(args[0])));
                        var a1 = SqlType.ToText(Scalar("SELECT " + NewTranslator().Expression(args[1])));
                        var parts = Lexer.Tokenize(a0).Where(t => t.IsName).Select(t => t.Text).ToList();
                        if (args.Count > 2 || parts.Count >= 2)
                            Exec("ALTER TABLE " + Q(parts[parts.Count - 2]) + " RENAME COLUMN " + Q(parts.Last()) + " TO " + Q(a1));
                        else Exec("ALTER TABLE " + Q(parts.Last()) + " RENAME TO " + Q(a1));
                        _server.SchemaChanged();
                        return;
                    }
                // These system procedures are accepted and do nothing here, while SQL Server
                // carries out their configuration or maintenance work.
                case "sp_configure": case "sp_addextendedproperty": case "sp_updateextendedproperty": case "sp_dboption": case "sp_changedbowner": case "sp_fulltext_database": case "sp_msforeachtable": case "sp_updatestats": case "sp_recompile":
                    return;
            }
            if (ExecProcedure(toks, nameAt, w, inProc)) return;
            throw new SqlError(2812, "Could not find stored procedure '" + proc + "'.");
        }

        /// <summary>An error already written to the reply by a nested batch.</summary>
        class HandledError : Exception { }

        #endregion
    }
}
