// Stand-in for Microsoft SQL Server: stored procedures (CREATE PROCEDURE, EXEC db.dbo.proc args) and
// BACKUP DATABASE / RESTORE DATABASE of a database's SQLite file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public partial class Session
    {
        #region procedures

        const string ProceduresTable = "__procedures";

        /// <summary>CREATE [OR ALTER] PROC[EDURE] name [(] @p type [= default] [OUTPUT], ... [)] AS body: kept in the database's file.</summary>
        void CreateProcedure(List<Tok> toks, int i)
        {
            string name = NameAt(toks, ref i);
            int asAt = toks.FindIndex(i, t => t.Is("AS"));
            if (asAt < 0) throw new SqlError(102, "Incorrect syntax near '" + name + "'.");
            var parameters = toks.GetRange(i, asAt - i);
            if (parameters.Count == 1 && parameters[0].Kind == TokKind.Group) parameters = parameters[0].Items;
            var body = toks.Skip(asAt + 1).ToList();
            Exec("CREATE TABLE IF NOT EXISTS " + Q(ProceduresTable) + " (name TEXT PRIMARY KEY COLLATE NOCASE, parameters TEXT, body TEXT)");
            using (var cmd = _conn.CreateCommand())
            {
                // Without OR ALTER, an existing procedure of that name is silently replaced here,
                // where SQL Server raises an error that the object already exists; the text is
                // kept in a __procedures table of the SQLite file instead of a system catalog.
                cmd.CommandText = "INSERT OR REPLACE INTO " + Q(ProceduresTable) + " (name, parameters, body) VALUES ($n, $p, $b)";
                cmd.Parameters.AddWithValue("$n", name);
                cmd.Parameters.AddWithValue("$p", Lexer.Render(parameters));
                cmd.Parameters.AddWithValue("$b", Lexer.Render(body));
                cmd.ExecuteNonQuery();
            }
            _server.SchemaChanged();
        }

        void DropProcedure(string name)
        {
            if (!HasTable(ProceduresTable)) return;
            using (var cmd = _conn.CreateCommand())
            {
                cmd.CommandText = "DELETE FROM " + Q(ProceduresTable) + " WHERE name = $n";
                cmd.Parameters.AddWithValue("$n", name);
                cmd.ExecuteNonQuery();
            }
        }

        bool HasTable(string name)
        {
            using (var cmd = _conn.CreateCommand())
            {
                cmd.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = $n";
                cmd.Parameters.AddWithValue("$n", name);
                return (long)cmd.ExecuteScalar() > 0;
            }
        }

        /// <summary>
        /// EXEC [db.][schema.]proc arg, ... or @name = arg: the procedure of that database runs there with its
        /// parameters as variables (the arguments are evaluated where the call is). False when there is none.
        /// </summary>
        bool ExecProcedure(List<Tok> toks, int nameAt, TokenWriter w, bool inProc)
        {
            var parts = new List<string>();
            int i = nameAt;
            while (i < toks.Count && (toks[i].IsName || toks[i].IsOp(".")))
            {
                if (toks[i].IsName) parts.Add(toks[i].Text);
                else if (i + 1 < toks.Count && toks[i + 1].IsOp(".")) parts.Add("dbo");
                i++;
            }
            if (parts.Count == 0) return false;
            string db = parts.Count >= 3 ? parts[parts.Count - 3] : _db, proc = parts.Last();
            if (!_server.DatabaseExists(db)) return false;
            var args = Translator.SplitCommas(toks.Skip(i).ToList()).Where(a => a.Count > 0).ToList();
            var values = new List<(string Name, object Value)>();
            foreach (var arg in args)
            {
                string target = null;
                var expr = arg;
                if (arg.Count > 2 && arg[0].Kind == TokKind.Variable && arg[1].IsOp("=")) { target = arg[0].Text; expr = arg.Skip(2).ToList(); }
                // OUTPUT is only stripped here: the procedure's final parameter values are never
                // copied back to the caller's variables, unlike SQL Server, which assigns output
                // parameters when the call returns.
                if (expr.Count > 0 && (expr.Last().Is("OUTPUT") || expr.Last().Is("OUT"))) expr = expr.Take(expr.Count - 1).ToList();
                values.Add((target, Scalar("SELECT " + NewTranslator().Expression(expr))));
            }

            string old = _db;
            bool switched = !db.Equals(_db, StringComparison.OrdinalIgnoreCase);
            if (switched)
            {
                if (_tranCount > 0) throw new SqlError(3930, "A procedure of another database can't run inside a transaction here.");
                OpenDatabase(db);
            }
            var saved = _vars;
            try
            {
                string parameters = null, body = null;
                if (HasTable(ProceduresTable))
                {
                    using (var cmd = _conn.CreateCommand())
                    {
                        cmd.CommandText = "SELECT parameters, body FROM " + Q(ProceduresTable) + " WHERE name = $n";
                        cmd.Parameters.AddWithValue("$n", proc);
                        using (var r = cmd.ExecuteReader())
                            if (r.Read()) { parameters = r.GetString(0); body = r.GetString(1); }
                    }
                }
                if (body == null) return false;
                var vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
                var names = new List<string>();
                _vars = vars;
                foreach (var d in Translator.SplitCommas(Lexer.Nest(Lexer.Tokenize(parameters))))
                {
                    if (d.Count < 2 || d[0].Kind != TokKind.Variable) continue;
                    int k = 1; if (d[k].Is("AS")) k++;
                    var v = new Var { Type = SqlType.FromTokens(d, ref k) };
                    if (k < d.Count && d[k].IsOp("="))
                        v.Value = v.Type.FromStorage(Scalar("SELECT " + NewTranslator().Expression(d.Skip(k + 1).Where(t => !t.Is("OUTPUT") && !t.Is("OUT")).ToList())), _dateFormat);
                    vars[d[0].Text] = v;
                    names.Add(d[0].Text);
                }
                // A parameter with no default that gets no argument just stays null here, where
                // SQL Server fails the call with an error that the parameter was not supplied.
                for (int a = 0; a < values.Count; a++)
                {
                    string target = values[a].Name ?? (a < names.Count ? names[a] : null);
                    if (target == null || !vars.TryGetValue(target, out var v))
                        throw new SqlError(8144, "Procedure or function " + proc + " has too many arguments specified.");
                    v.Value = v.Type.FromStorage(values[a].Value, _dateFormat);
                }
                if (!RunBatch(body, w, inProc)) throw new HandledError();
                return true;
            }
            finally
            {
                _vars = saved;
                if (switched) OpenDatabase(old);
            }
        }

        #endregion

        #region BACKUP / RESTORE

        /// <summary>
        /// BACKUP DATABASE name TO DISK = 'file' [WITH ...]: a copy of the database's file; RESTORE DATABASE
        /// name FROM DISK = 'file' [WITH ...]: the database's content replaced by that copy. The names and
        /// files may be variables; a file named with backslashes (as on Windows) is read with slashes.
        /// </summary>
        void BackupRestore(List<Tok> toks)
        {
            bool backup = toks[0].Is("BACKUP");
            int diskAt = toks.FindIndex(t => t.Is("DISK"));
            if (toks.Count < 3 || !toks[1].Is("DATABASE") || diskAt < 0 || diskAt + 2 >= toks.Count || !toks[diskAt + 1].IsOp("="))
                throw new SqlError(102, "Incorrect syntax near '" + toks[0].Text + "'.");
            string db = toks[2].Kind == TokKind.Variable || toks[2].Kind == TokKind.String
                ? SqlType.ToText(Scalar("SELECT " + NewTranslator().Expression(toks.GetRange(2, 1)))) : toks[2].Text;
            int withAt = toks.FindIndex(diskAt, t => t.Is("WITH"));
            var fileExpr = toks.GetRange(diskAt + 2, (withAt < 0 ? toks.Count : withAt) - diskAt - 2);
            string file = SqlType.ToText(Scalar("SELECT " + NewTranslator().Expression(fileExpr))) ?? "";
            if (Path.DirectorySeparatorChar == '/') file = file.Replace('\\', '/');
            if (!_server.DatabaseExists(db)) throw new SqlError(911, "Database '" + db + "' does not exist. Make sure that the name is entered correctly.");
            if (!backup && !File.Exists(file)) throw new SqlError(3201, "Cannot open backup device '" + file + "'. Operating system error 2(The system cannot find the file specified.).");
            // An existing backup file is deleted first, so each backup overwrites it, whereas SQL
            // Server by default appends a new backup set to existing media; WITH options are
            // ignored here.
            if (backup && File.Exists(file)) File.Delete(file);
            var live = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = _server.DatabasePath(db), Pooling = false, DefaultTimeout = 30 }.ToString());
            var copy = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false, DefaultTimeout = 30 }.ToString());
            using (live)
            using (copy)
            {
                live.Open();
                copy.Open();
                if (backup) live.BackupDatabase(copy);
                else copy.BackupDatabase(live);
            }
            if (!backup) _server.SchemaChanged();
        }

        #endregion
    }
}
