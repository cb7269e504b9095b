// Stand-in for Microsoft SQL Server: DDL (databases, tables, indexes, views) translated to SQLite.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public partial class Session
    {
        class ColumnDef
        {
            public string Name;
            public SqlType Type;
            public bool NotNull, Identity, PrimaryKey, Unique, WithValues;
            public string Default;   // SQLite expression text

            public string ToSql(bool identityPk)
            {
                // An IDENTITY column becomes SQLite's INTEGER PRIMARY KEY here whatever its
                // declared type, and a different declared primary key is kept only as a UNIQUE
                // constraint (see TableSql); in SQL Server an IDENTITY column is not a key unless
                // it is declared as one.
                if (Identity && identityPk) return Q(Name) + " INTEGER PRIMARY KEY AUTOINCREMENT";
                var s = Q(Name) + " " + Type.ToDeclType();
                if (NotNull) s += " NOT NULL";
                if (Default != null) s += " DEFAULT (" + Default + ")";
                if (Type.IsString || Type.Name == "uniqueidentifier") s += " COLLATE TSQL";
                return s;
            }
        }

        static bool IsConstraintStart(Tok t) => t.Is("CONSTRAINT") || t.Is("PRIMARY") || t.Is("FOREIGN") || t.Is("UNIQUE") || t.Is("CHECK") || t.Is("INDEX") || t.Is("PERIOD");

        ColumnDef ParseColumn(List<Tok> t)
        {
            var c = new ColumnDef { Name = t[0].Text };
            int i = 1;
            // SQL Server computes such a column's value from its expression and refuses direct
            // writes to it; here the expression is not evaluated and the column just holds what is
            // written.
            if (i < t.Count && t[i].Is("AS"))
            {
                // computed column: kept as a plain column
                c.Type = SqlType.NVarCharMax;
                return c;
            }
            if (i < t.Count && t[i].IsName && !Translator.IsKeyword(t[i])) c.Type = SqlType.FromTokens(t, ref i);
            else c.Type = SqlType.NVarCharMax;
            // user types such as dbo.x: skip dotted names
            while (i < t.Count)
            {
                var k = t[i];
                // The seed and increment group after IDENTITY is skipped, so numbering follows
                // SQLite AUTOINCREMENT from 1 by 1, unlike SQL Server, which starts at the given
                // seed and steps by the given increment.
                if (k.Is("IDENTITY")) { c.Identity = true; i++; if (i < t.Count && t[i].Kind == TokKind.Group) i++; continue; }
                if (k.Is("NOT") && i + 1 < t.Count && t[i + 1].Is("NULL")) { c.NotNull = true; i += 2; continue; }
                if (k.Is("NOT") && i + 1 < t.Count && t[i + 1].Is("FOR")) { i += 3; continue; }
                if (k.Is("NULL")) { i++; continue; }
                if (k.Is("CONSTRAINT")) { i += 2; continue; }
                if (k.Is("PRIMARY")) { c.PrimaryKey = true; i += 2; continue; }
                if (k.Is("UNIQUE")) { c.Unique = true; i++; continue; }
                if (k.Is("CLUSTERED") || k.Is("NONCLUSTERED") || k.Is("ASC") || k.Is("DESC") || k.Is("ROWGUIDCOL") || k.Is("SPARSE") || k.Is("FILESTREAM") || k.Is("PERSISTED")) { i++; continue; }
                if (k.Is("DEFAULT"))
                {
                    i++;
                    int s = i;
                    if (i < t.Count && (t[i].IsOp("-") || t[i].IsOp("+"))) i++;
                    if (i < t.Count && t[i].IsName && i + 1 < t.Count && t[i + 1].Kind == TokKind.Group) i += 2;
                    else i++;
                    var expr = t.GetRange(s, i - s);
                    c.Default = DefaultSql(expr, c.Type);
                    continue;
                }
                // The reference is read past and no foreign key is made, so the reference checks
                // and ON DELETE or ON UPDATE actions that SQL Server applies do not happen here.
                if (k.Is("REFERENCES"))
                {
                    i++;
                    while (i < t.Count && (t[i].IsName || t[i].IsOp(".")) && !t[i].Is("ON") && !t[i].Is("NOT")) i++;
                    if (i < t.Count && t[i].Kind == TokKind.Group) i++;
                    while (i + 2 < t.Count && t[i].Is("ON") && (t[i + 1].Is("DELETE") || t[i + 1].Is("UPDATE")))
                    {
                        i += 2;
                        if (i < t.Count && (t[i].Is("NO") || t[i].Is("SET"))) i += 2; else i++;
                    }
                    continue;
                }
                if (k.Is("FOREIGN")) { i += 2; continue; }
                // A CHECK constraint is skipped and never enforced, whereas SQL Server rejects
                // rows that fail it.
                if (k.Is("CHECK")) { i++; if (i < t.Count && t[i].Kind == TokKind.Group) i++; continue; }
                // The named collation is dropped; string and uniqueidentifier columns get COLLATE
                // TSQL in ToSql whatever collation the statement asks for.
                if (k.Is("COLLATE")) { i += 2; continue; }
                if (k.Is("WITH") && i + 1 < t.Count && t[i + 1].Is("VALUES")) { c.WithValues = true; i += 2; continue; }
                if (k.Is("WITH")) { i++; if (i < t.Count && t[i].Kind == TokKind.Group) i++; continue; }
                if (k.Is("ON")) { i += 2; continue; }
                i++;
            }
            return c;
        }

        string DefaultSql(List<Tok> expr, SqlType type)
        {
            // strip redundant parentheses
            while (expr.Count == 1 && expr[0].Kind == TokKind.Group) expr = expr[0].Items;
            if (expr.Count == 1 && expr[0].Kind == TokKind.String)
            {
                var s = expr[0].Text;
                if (type.Name == "bit")
                {
                    if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return "1";
                    if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return "0";
                }
                if (type.IsDateLike && SqlType.TryParseDate(s, _dateFormat, out var d)) return "'" + d.ToString(SqlType.DateFormat, System.Globalization.CultureInfo.InvariantCulture) + "'";
            }
            return NewTranslator().Expression(expr);
        }

        static List<string> NameList(Tok group)
        {
            var r = new List<string>();
            foreach (var part in Translator.SplitCommas(group.Items))
                if (part.Count > 0) r.Add(part[0].Text);
            return r;
        }

        void Create(List<Tok> toks, TokenWriter w, bool inProc)
        {
            int i = 1;
            if (toks.Count > 2 && toks[1].Is("OR") && toks[2].Is("ALTER")) i = 3;
            bool unique = false;
            while (i < toks.Count && (toks[i].Is("UNIQUE") || toks[i].Is("CLUSTERED") || toks[i].Is("NONCLUSTERED")))
            {
                if (toks[i].Is("UNIQUE")) unique = true;
                i++;
            }
            if (i >= toks.Count) throw new SqlError(102, "Incorrect syntax near 'CREATE'.");
            var what = toks[i].Text.ToUpperInvariant();
            i++;
            switch (what)
            {
                case "DATABASE":
                    {
                        var name = toks[i].Text;
                        if (_server.DatabaseExists(name)) throw new SqlError(1801, "Database '" + name + "' already exists. Choose a different database name.");
                        _server.CreateDatabase(name);
                        return;
                    }
                case "TABLE": CreateTable(toks, i); return;
                case "INDEX":
                    {
                        string name = toks[i].Text; i++;
                        if (!toks[i].Is("ON")) throw new SqlError(102, "Incorrect syntax near '" + toks[i].Text + "'.");
                        i++;
                        string table = NameAt(toks, ref i);
                        var cols = Translator.SplitCommas(toks[i].Items).Select(p => Q(p[0].Text) + (p.Count > 1 && p[1].Is("DESC") ? " DESC" : "")).ToList();
                        i++;
                        string where = null;
                        int wi = toks.FindIndex(i, x => x.Is("WHERE"));
                        if (wi >= 0)
                        {
                            int we = wi + 1;
                            while (we < toks.Count && !toks[we].Is("WITH") && !toks[we].Is("ON")) we++;
                            where = NewTranslator().Expression(toks.GetRange(wi + 1, we - wi - 1));
                        }
                        Exec("CREATE " + (unique ? "UNIQUE " : "") + "INDEX IF NOT EXISTS " + Q(table + "." + name) + " ON " + Q(table) + " (" + string.Join(", ", cols) + ")" + (where != null ? " WHERE " + where : ""));
                        _server.SchemaChanged();
                        return;
                    }
                case "VIEW":
                    {
                        string name = NameAt(toks, ref i);
                        List<string> colNames = null;
                        if (i < toks.Count && toks[i].Kind == TokKind.Group) { colNames = NameList(toks[i]); i++; }
                        while (i < toks.Count && !toks[i].Is("AS")) i++;
                        i++;
                        var body = toks.Skip(i).ToList();
                        var tr = NewTranslator().Statement(body);
                        if (toks[1].Is("OR") || toks[0].Is("ALTER")) Exec("DROP VIEW IF EXISTS " + Q(name));
                        Exec("CREATE VIEW " + Q(name) + (colNames != null ? " (" + string.Join(", ", colNames.Select(Q)) + ")" : "") + " AS " + tr.Sql);
                        _server.SchemaChanged();
                        return;
                    }
                case "PROC": case "PROCEDURE":
                    CreateProcedure(toks, i);
                    return;
                case "TRIGGER":
                    {
                        // An INSTEAD OF trigger of a view: a SQLite row trigger, whose inserted and deleted
                        // rows are its NEW and OLD row. Other triggers are not made.
                        string name = NameAt(toks, ref i);
                        i++;
                        string view = NameAt(toks, ref i);
                        if (!toks[i].Is("INSTEAD")) return;
                        // Only the first action after INSTEAD OF is used, so INSTEAD OF INSERT,
                        // UPDATE makes only an insert trigger, while SQL Server covers each listed
                        // action; SQL Server also fires once per statement, not once per row.
                        string action = toks[i + 2].Text.ToUpperInvariant();
                        while (!toks[i].Is("AS")) i++;
                        var cols = Catalog[view].Select(c => c.Item1).ToList();
                        string body = NewTranslator().Statement(toks.Skip(i + 1).ToList()).Sql;
                        foreach (var row in new[] { "inserted", "deleted" })
                            body = System.Text.RegularExpressions.Regex.Replace(body, "(?<![\\w.])(\"" + row + "\"|\\b" + row + "\\b)(?!\\.)", "(SELECT " + string.Join(", ", cols.Select(c => (row == "inserted" ? "NEW." : "OLD.") + Q(c) + " AS " + Q(c))) + ")", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        Exec("CREATE TRIGGER IF NOT EXISTS " + Q(name) + " INSTEAD OF " + action + " ON " + Q(view) + " FOR EACH ROW BEGIN " + body + "; END");
                        _server.SchemaChanged();
                        return;
                    }
                // These statements succeed without creating anything, unlike SQL Server, which
                // creates the named object.
                case "FUNCTION": case "SCHEMA": case "TYPE": case "LOGIN": case "USER": case "ROLE": case "STATISTICS": case "SYNONYM": case "FULLTEXT":
                    return;
            }
            throw new SqlError(102, "Incorrect syntax near '" + toks[i - 1].Text + "'.");
        }

        void CreateTable(List<Tok> toks, int i)
        {
            string name = NameAt(toks, ref i);
            bool temp = name.StartsWith("#");
            if (i >= toks.Count || toks[i].Kind != TokKind.Group) throw new SqlError(102, "Incorrect syntax near '" + name + "'.");
            var cols = new List<ColumnDef>();
            var pk = new List<string>();
            var uniques = new List<List<string>>();
            foreach (var item in Translator.SplitCommas(toks[i].Items))
            {
                if (item.Count == 0) continue;
                if (IsConstraintStart(item[0]) && item[0].Kind == TokKind.Ident)
                {
                    TableConstraint(item, pk, uniques, null);
                    continue;
                }
                var c = ParseColumn(item);
                cols.Add(c);
                if (c.PrimaryKey) pk.Add(c.Name);
                if (c.Unique) uniques.Add(new List<string> { c.Name });
            }
            if (cols.Count == 0) throw new SqlError(102, "Incorrect syntax: a table needs columns.");
            Exec(TableSql(Q(name), temp, cols, pk, uniques));
            NormalizeTriggers(name, cols);
            _server.SchemaChanged();
        }

        static void TableConstraint(List<Tok> item, List<string> pk, List<List<string>> uniques, List<(string col, List<Tok> expr)> defaults)
        {
            int j = 0;
            if (item[j].Is("CONSTRAINT")) j += 2;
            if (j >= item.Count) return;
            // Table-level FOREIGN KEY and CHECK constraints fall through here with nothing kept,
            // so neither is enforced.
            if (item[j].Is("PRIMARY") || item[j].Is("UNIQUE"))
            {
                bool isPk = item[j].Is("PRIMARY");
                while (j < item.Count && item[j].Kind != TokKind.Group) j++;
                if (j < item.Count)
                {
                    var names = NameList(item[j]);
                    if (isPk) { pk.Clear(); pk.AddRange(names); } else uniques.Add(names);
                }
            }
            else if (item[j].Is("DEFAULT") && defaults != null)
            {
                int f = item.FindIndex(j, x => x.Is("FOR"));
                if (f > j) defaults.Add((item[f + 1].Text, item.GetRange(j + 1, f - j - 1)));
            }
        }

        static string TableSql(string quotedName, bool temp, List<ColumnDef> cols, List<string> pk, List<List<string>> uniques)
        {
            var ident = cols.FirstOrDefault(c => c.Identity);
            var parts = new List<string>();
            foreach (var c in cols) parts.Add(c.ToSql(c == ident));
            var extra = new List<List<string>>(uniques);
            if (pk.Count > 0)
            {
                if (ident != null) { if (!(pk.Count == 1 && pk[0].Equals(ident.Name, StringComparison.OrdinalIgnoreCase))) extra.Add(pk); }
                else parts.Add("PRIMARY KEY (" + string.Join(", ", pk.Select(Q)) + ")");
            }
            // SQLite lets a UNIQUE constraint hold many NULLs, while SQL Server allows only one
            // NULL per unique key; the same holds for the unique indexes that ALTER TABLE ADD
            // makes.
            foreach (var u in extra) parts.Add("UNIQUE (" + string.Join(", ", u.Select(Q)) + ")");
            return "CREATE " + (temp ? "TEMP " : "") + "TABLE " + quotedName + " (" + string.Join(", ", parts) + ")";
        }

        /// <summary>Triggers that keep datetime columns in the sortable text form and bit columns as 0/1, whatever path writes them.</summary>
        void NormalizeTriggers(string table, IEnumerable<ColumnDef> cols)
        {
            foreach (var c in cols)
            {
                string expr, when;
                if (c.Type.IsDateLike)
                {
                    expr = "tsql_dtnorm(" + Q(c.Name) + ", '" + c.Type.Name + "')";
                    when = "(length(NEW." + Q(c.Name) + ") <> 23" + (c.Type.Name == "date" ? " OR substr(NEW." + Q(c.Name) + ", 12) <> '00:00:00.000')" : ")");
                }
                else if (c.Type.Name == "uniqueidentifier") { expr = "tsql_guidnorm(" + Q(c.Name) + ")"; when = "NEW." + Q(c.Name) + " IS NOT upper(NEW." + Q(c.Name) + ") OR length(NEW." + Q(c.Name) + ") <> 36"; }
                else if (c.Type.IsTime) { expr = "tsql_timenorm(" + Q(c.Name) + ")"; when = "NEW." + Q(c.Name) + " <> tsql_timenorm(NEW." + Q(c.Name) + ")"; }
                else if (c.Type.Name == "bit") { expr = "tsql_bitnorm(" + Q(c.Name) + ")"; when = "typeof(NEW." + Q(c.Name) + ") <> 'integer'"; }
                else continue;
                string cond = "NEW." + Q(c.Name) + " IS NOT NULL AND " + when;
                string body = " BEGIN UPDATE " + Q(table) + " SET " + Q(c.Name) + " = " + expr + " WHERE rowid = NEW.rowid; END";
                Exec("CREATE TRIGGER IF NOT EXISTS " + Q("tsqlnorm_" + table + "_" + c.Name + "_i") + " AFTER INSERT ON " + Q(table) + " WHEN " + cond + body);
                Exec("CREATE TRIGGER IF NOT EXISTS " + Q("tsqlnorm_" + table + "_" + c.Name + "_u") + " AFTER UPDATE OF " + Q(c.Name) + " ON " + Q(table) + " WHEN " + cond + body);
            }
        }

        /// <summary>Reads back the column definitions of a table this server created.</summary>
        (List<ColumnDef> cols, List<string> pk, List<List<string>> uniques, List<string> indexes) ReadTable(string table)
        {
            string sql = null;
            var indexes = new List<string>();
            using (var cmd = _conn.CreateCommand())
            {
                cmd.CommandText = "SELECT type, sql FROM sqlite_master WHERE tbl_name = $t COLLATE NOCASE AND sql IS NOT NULL";
                cmd.Parameters.AddWithValue("$t", table);
                using (var r = cmd.ExecuteReader())
                    while (r.Read()) { if (r.GetString(0) == "table") sql = r.GetString(1); else if (r.GetString(0) == "index") indexes.Add(r.GetString(1)); }
            }
            if (sql == null) throw new SqlError(4902, "Cannot find the object \"" + table + "\" because it does not exist or you do not have permissions.");
            var toks = Lexer.Nest(Lexer.Tokenize(sql));
            var grp = toks.First(t => t.Kind == TokKind.Group);
            var cols = new List<ColumnDef>(); var pk = new List<string>(); var uniques = new List<List<string>>();
            foreach (var item in Translator.SplitCommas(grp.Items))
            {
                if (item[0].Kind == TokKind.Ident && (item[0].Is("PRIMARY") || item[0].Is("UNIQUE"))) { TableConstraint(item, pk, uniques, null); continue; }
                var c = new ColumnDef { Name = item[0].Text };
                int i = 1;
                if (item[i].Is("INTEGER") && i + 1 < item.Count && item[i + 1].Is("PRIMARY")) { c.Type = SqlType.Int; c.Identity = true; pk.Add(c.Name); cols.Add(c); continue; }
                string decl = item[i].Text; i++;
                if (i < item.Count && item[i].Kind == TokKind.Ident && (item[i].Is("TEXT") || item[i].Is("INTEGER") || item[i].Is("REAL") || item[i].Is("NUMERIC") || item[i].Is("BLOB"))) { decl += " " + item[i].Text; i++; }
                c.Type = SqlType.FromDeclType(decl) ?? SqlType.NVarCharMax;
                for (; i < item.Count; i++)
                {
                    if (item[i].Is("NOT")) { c.NotNull = true; i++; }
                    else if (item[i].Is("DEFAULT")) { c.Default = Lexer.Render(item[i + 1].Items); i++; }
                }
                cols.Add(c);
            }
            return (cols, pk, uniques, indexes);
        }

        /// <summary>Rebuilds a table with changed columns, keeping its rows and indexes.</summary>
        void Rebuild(string table, Action<List<ColumnDef>> change)
        {
            var (cols, pk, uniques, indexes) = ReadTable(table);
            var oldNames = cols.Select(c => c.Name).ToList();
            change(cols);
            var keep = cols.Where(c => oldNames.Contains(c.Name, StringComparer.OrdinalIgnoreCase)).Select(c => Q(c.Name)).ToList();
            string tmp = "__rebuild_" + table;
            bool outer = _tranCount == 0;
            if (outer) Exec("BEGIN");
            try
            {
                Exec(TableSql(Q(tmp), false, cols, pk.Where(p => cols.Any(c => c.Name.Equals(p, StringComparison.OrdinalIgnoreCase))).ToList(), uniques));
                Exec("INSERT INTO " + Q(tmp) + " (" + string.Join(", ", keep) + ") SELECT " + string.Join(", ", keep) + " FROM " + Q(table));
                Exec("DROP TABLE " + Q(table));
                Exec("PRAGMA legacy_alter_table=ON");
                try { Exec("ALTER TABLE " + Q(tmp) + " RENAME TO " + Q(table)); }
                finally { Exec("PRAGMA legacy_alter_table=OFF"); }
                foreach (var ix in indexes) { try { Exec(ix); } catch (SqliteException) { } }
                NormalizeTriggers(table, cols);
                if (outer) Exec("COMMIT");
            }
            catch
            {
                if (outer) try { Exec("ROLLBACK"); } catch { }
                throw;
            }
            _server.SchemaChanged();
        }

        void Alter(List<Tok> toks)
        {
            if (toks.Count < 3) throw new SqlError(102, "Incorrect syntax near 'ALTER'.");
            if (toks[1].Is("VIEW")) { var t = new List<Tok>(toks); Create(t, null, false); return; }
            if (!toks[1].Is("TABLE")) return; // ALTER DATABASE / PROCEDURE / INDEX ...: nothing to do here
            int i = 2;
            string table = NameAt(toks, ref i);
            if (!TableExists(table)) throw new SqlError(4902, "Cannot find the object \"" + table + "\" because it does not exist or you do not have permissions.");
            if (i < toks.Count && (toks[i].Is("WITH"))) i += 2;
            if (i >= toks.Count) return;
            var verb = toks[i].Text.ToUpperInvariant();
            i++;
            switch (verb)
            {
                case "ADD":
                    {
                        if (i < toks.Count && toks[i].Is("COLUMN")) i++;
                        var items = Translator.SplitCommas(toks.Skip(i).ToList());
                        var newCols = new List<ColumnDef>();
                        var defaults = new List<(string col, List<Tok> expr)>();
                        var pk = new List<string>(); var uniques = new List<List<string>>();
                        foreach (var item in items)
                        {
                            if (item.Count == 0) continue;
                            if (IsConstraintStart(item[0]) || item[0].Is("DEFAULT")) { TableConstraint(item, pk, uniques, defaults); continue; }
                            newCols.Add(ParseColumn(item));
                        }
                        var existing = TableColumns(table);
                        foreach (var c in newCols)
                            if (existing.Contains(c.Name, StringComparer.OrdinalIgnoreCase)) throw new SqlError(2705, "Column names in each table must be unique. Column name '" + c.Name + "' in table '" + table + "' is specified more than once.");
                        bool simple = defaults.Count == 0 && newCols.All(c => !c.Identity && !c.PrimaryKey && !c.Unique && (c.Default == null || IsConstant(c.Default)) && !(c.NotNull && c.Default == null));
                        if (simple)
                        {
                            foreach (var c in newCols) Exec("ALTER TABLE " + Q(table) + " ADD COLUMN " + c.ToSql(false));
                            NormalizeTriggers(table, newCols);
                            _server.SchemaChanged();
                        }
                        else
                        {
                            Rebuild(table, cols =>
                            {
                                foreach (var c in newCols) { c.PrimaryKey = false; cols.Add(c); }
                                foreach (var (col, expr) in defaults)
                                {
                                    var cd = cols.FirstOrDefault(x => x.Name.Equals(col, StringComparison.OrdinalIgnoreCase));
                                    if (cd != null) cd.Default = DefaultSql(expr, cd.Type);
                                }
                            });
                        }
                        // as in SQL Server, existing rows get the default of a new column only when it is NOT NULL or added WITH VALUES
                        foreach (var c in newCols.Where(c => c.Default != null))
                            Exec("UPDATE " + Q(table) + " SET " + Q(c.Name) + " = " + (c.NotNull || c.WithValues ? "(" + c.Default + ") WHERE " + Q(c.Name) + " IS NULL" : "NULL"));
                        if (uniques.Count > 0 || pk.Count > 0)
                        {
                            foreach (var u in uniques.Concat(pk.Count > 0 ? new[] { pk } : new List<string>[0]))
                                Exec("CREATE UNIQUE INDEX IF NOT EXISTS " + Q(table + ".uq_" + string.Join("_", u)) + " ON " + Q(table) + " (" + string.Join(", ", u.Select(Q)) + ")");
                            _server.SchemaChanged();
                        }
                        return;
                    }
                case "ALTER":
                    {
                        if (i < toks.Count && toks[i].Is("COLUMN")) i++;
                        var rest = toks.Skip(i).ToList();
                        var c = ParseColumn(rest);
                        Rebuild(table, cols =>
                        {
                            var cd = cols.FirstOrDefault(x => x.Name.Equals(c.Name, StringComparison.OrdinalIgnoreCase));
                            if (cd == null) throw new SqlError(4924, "ALTER TABLE ALTER COLUMN failed because column '" + c.Name + "' does not exist in table '" + table + "'.");
                            cd.Type = c.Type;
                            cd.NotNull = c.NotNull;
                        });
                        return;
                    }
                case "DROP":
                    {
                        // Dropping a constraint changes nothing here, whereas SQL Server removes
                        // the named constraint.
                        if (i < toks.Count && toks[i].Is("CONSTRAINT")) return;
                        if (i < toks.Count && toks[i].Is("COLUMN")) i++;
                        if (i + 1 < toks.Count && toks[i].Is("IF") && toks[i + 1].Is("EXISTS")) i += 2;
                        var names = Translator.SplitCommas(toks.Skip(i).ToList()).Select(p => p[0].Text).ToList();
                        Rebuild(table, cols => cols.RemoveAll(c => names.Contains(c.Name, StringComparer.OrdinalIgnoreCase)));
                        return;
                    }
                // These clauses are accepted with no effect, where SQL Server would change
                // constraint checking, triggers, table options or storage.
                case "CHECK": case "NOCHECK": case "ENABLE": case "DISABLE": case "SET": case "REBUILD":
                    return;
            }
            throw new SqlError(102, "Incorrect syntax near '" + verb + "'.");
        }

        static bool IsConstant(string sql)
        {
            foreach (var t in Lexer.Tokenize(sql))
                if (t.Kind == TokKind.Ident && !t.Is("NULL")) return false;
            return true;
        }

        void Drop(List<Tok> toks)
        {
            if (toks.Count < 3) throw new SqlError(102, "Incorrect syntax near 'DROP'.");
            var what = toks[1].Text.ToUpperInvariant();
            int i = 2;
            bool ifExists = false;
            if (i + 1 < toks.Count && toks[i].Is("IF") && toks[i + 1].Is("EXISTS")) { ifExists = true; i += 2; }
            var names = Translator.SplitCommas(toks.Skip(i).ToList());
            switch (what)
            {
                case "DATABASE":
                    foreach (var n in names)
                    {
                        var db = n.Last().Text;
                        if (!_server.DatabaseExists(db)) { if (ifExists) continue; throw new SqlError(3701, "Cannot drop the database '" + db + "', because it does not exist or you do not have permission."); }
                        if (db.Equals(_db, StringComparison.OrdinalIgnoreCase)) throw new SqlError(3702, "Cannot drop database \"" + db + "\" because it is currently in use.");
                        if (_attached.Contains(db)) { Exec("DETACH DATABASE " + Q(db)); _attached.Remove(db); }
                        _server.DropDatabase(db);
                    }
                    return;
                case "TABLE": case "VIEW":
                    foreach (var n in names)
                    {
                        int k = 0;
                        var name = NameAt(n, ref k);
                        string schema = name.StartsWith("#") ? "temp." : "";
                        if (!TableExists(name)) { if (ifExists) continue; throw new SqlError(3701, "Cannot drop the " + what.ToLowerInvariant() + " '" + name + "', because it does not exist or you do not have permission."); }
                        Exec("DROP " + what + " IF EXISTS " + schema + Q(name));
                    }
                    _server.SchemaChanged();
                    return;
                case "INDEX":
                    foreach (var n in names)
                    {
                        string idx, table;
                        int on = n.FindIndex(x => x.Is("ON"));
                        if (on > 0) { idx = n[0].Text; int k = on + 1; table = NameAt(n, ref k); }
                        else { var parts = n.Where(x => x.IsName).Select(x => x.Text).ToList(); idx = parts.Last(); table = parts.Count > 1 ? parts[parts.Count - 2] : ""; }
                        Exec("DROP INDEX IF EXISTS " + Q(table + "." + idx));
                    }
                    _server.SchemaChanged();
                    return;
                case "PROC": case "PROCEDURE":
                    foreach (var n in names) DropProcedure(n.Last().Text);
                    return;
                default:
                    return; // FUNCTION, TRIGGER, STATISTICS, ...: nothing was created for them
            }
        }
    }
}
