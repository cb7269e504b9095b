// Stand-in for Microsoft SQL Server: translates T-SQL statements (token trees) into SQLite SQL.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SqlServerStandIn
{
    /// <summary>What the translator asks of the session: catalog, variables, databases.</summary>
    public interface ITranslateHost
    {
        SqlType ColumnType(string table, string column);
        bool TableExists(string table);
        List<string> TableColumns(string table);
        SqlType VariableType(string name);
        string DateFormat { get; }
        string CurrentDatabase { get; }
        string SchemaForDatabase(string db);
        string CatalogView(string schema, string name);
        object ObjectId(string name);
        object ColLength(string table, string column);
        long RowCount { get; }
        int TranCount { get; }
        int Spid { get; }
        object DatabaseId(string name);
    }

    /// <summary>A result column the translator could type from the select list.</summary>
    public class SelectItem
    {
        public string Alias;
        public bool Star;
        public bool NoName;
        public SqlType Type;
        public string AssignVariable;
    }

    public class Translation
    {
        public string Sql;
        public List<SelectItem> Items;
        public string IntoTable;
        public HashSet<string> Variables = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, SqlType> NamedTypes;
    }

    public class Translator
    {
        readonly ITranslateHost _host;
        readonly Dictionary<string, string> _aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        readonly List<string> _tables = new List<string>();
        readonly Dictionary<Tok, Tok> _coerce = new Dictionary<Tok, Tok>();
        public HashSet<string> Variables = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public Translator(ITranslateHost host) { _host = host; }

        static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT","FROM","WHERE","AND","OR","NOT","IN","EXISTS","AS","ON","JOIN","INNER","LEFT","RIGHT","FULL","OUTER","CROSS","GROUP","ORDER","BY",
            "HAVING","UNION","ALL","DISTINCT","INTO","VALUES","SET","UPDATE","DELETE","INSERT","CASE","WHEN","THEN","ELSE","END","IS","NULL","LIKE",
            "BETWEEN","TOP","WITH","OVER","PARTITION","ASC","DESC","EXCEPT","INTERSECT","ESCAPE","OUTPUT","APPLY","LIMIT","OFFSET","FETCH","NEXT","ROWS","ONLY",
            "TABLE","CREATE","DROP","ALTER","IF","BEGIN","DECLARE","EXEC","EXECUTE","RETURN","WHILE","PRINT","USE","PERCENT","TIES","COLLATE","PRIMARY","KEY",
            "DEFAULT","CONSTRAINT","REFERENCES","FOREIGN","UNIQUE","CHECK","INDEX","VIEW","IDENTITY","CLUSTERED","NONCLUSTERED"
        };

        public static bool IsKeyword(Tok t) => t.Kind == TokKind.Ident && Keywords.Contains(t.Text);

        /// <summary>Keywords that are also functions when a parenthesis follows (LEFT(x, n)).</summary>
        static bool IsFunctionName(Tok t) => !IsKeyword(t) || t.Is("LEFT") || t.Is("RIGHT");

        #region statement entry points

        /// <summary>Translates one query/DML statement (tokens nested by parentheses).</summary>
        public Translation Statement(List<Tok> toks)
        {
            CollectTables(toks);
            CollectDerived(toks);
            var tr = new Translation { NamedTypes = _derived };
            toks = new List<Tok>(toks);
            // INSERT without INTO, DELETE without FROM
            if (toks.Count > 1 && toks[0].Is("INSERT") && !toks[1].Is("INTO")) toks.Insert(1, new Tok(TokKind.Ident, "INTO"));
            if (toks.Count > 1 && toks[0].Is("DELETE") && !toks[1].Is("FROM") && !toks[1].Is("TOP")) toks.Insert(1, new Tok(TokKind.Ident, "FROM"));
            // DELETE TOP (n) and UPDATE TOP (n) lose their TOP clause entirely in this stub, so
            // every matching row is changed, whereas SQL Server stops after n rows.
            if (toks.Count > 1 && toks[0].Is("DELETE") && toks[1].Is("TOP")) { toks.RemoveRange(1, 2); if (!toks[1].Is("FROM")) toks.Insert(1, new Tok(TokKind.Ident, "FROM")); }
            if (toks.Count > 1 && toks[0].Is("UPDATE") && toks[1].Is("TOP")) toks.RemoveRange(1, 2);
            MoveOutput(toks);
            if (toks[0].Is("UPDATE")) UpdateFrom(toks);
            if (toks[0].Is("DELETE")) toks = DeleteFrom(toks);
            if (toks[0].Is("INSERT")) MarkInsertCoercions(toks);
            // select list of the statement's main SELECT
            int sel = MainSelect(toks);
            if (sel >= 0) tr.Items = AnalyseSelectList(toks, sel, out tr.IntoTable);
            MarkCoercions(toks);
            var outToks = Expr(Structure(toks));
            tr.Sql = Lexer.Render(outToks);
            tr.Variables = Variables;
            return tr;
        }

        /// <summary>Translates a bare expression (IF condition, SET @v = expr, DEFAULT).</summary>
        public string Expression(List<Tok> toks)
        {
            CollectTables(toks);
            MarkCoercions(toks);
            var r = Lexer.Render(Expr(Structure(toks)));
            return r;
        }

        static int MainSelect(List<Tok> toks)
        {
            for (int i = 0; i < toks.Count; i++)
            {
                if (toks[i].Is("SELECT")) return i;
                if (toks[i].Is("INSERT") || toks[i].Is("UPDATE") || toks[i].Is("DELETE")) return -1;
            }
            return -1;
        }

        #endregion

        #region tables and aliases

        void CollectTables(List<Tok> toks)
        {
            for (int i = 0; i < toks.Count; i++)
            {
                var t = toks[i];
                if (t.Kind == TokKind.Group) { CollectTables(t.Items); continue; }
                if (!t.IsName) continue;
                if (i + 1 < toks.Count && toks[i + 1].IsOp(".")) continue;
                string name = t.Text;
                if (IsKeyword(t)) continue;
                if (!_host.TableExists(name)) continue;
                if (!_tables.Contains(name, StringComparer.OrdinalIgnoreCase)) _tables.Add(name);
                _aliases[name] = name;
                int j = i + 1;
                if (j < toks.Count && toks[j].Is("AS")) j++;
                if (j < toks.Count && toks[j].IsName && !IsKeyword(toks[j]) && !(j + 1 < toks.Count && toks[j + 1].IsOp(".")))
                    _aliases[toks[j].Text] = name;
            }
        }

        readonly Dictionary<string, SqlType> _derived = new Dictionary<string, SqlType>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Types the columns of CTEs and derived tables (inner SELECT lists), so outer references and '*' get them.</summary>
        void CollectDerived(List<Tok> toks)
        {
            foreach (var t in toks)
            {
                if (t.Kind != TokKind.Group) continue;
                CollectDerived(t.Items);
                if (t.Items.Count > 0 && t.Items[0].Is("SELECT"))
                {
                    var copy = t.Items.Select(x => x).ToList();
                    foreach (var it in AnalyseSelectList(copy, 0, out _))
                    {
                        if (it.Star || it.Type == null) continue;
                        string name = it.NoName ? null : it.Alias;
                        if (name == null) continue;
                        if (!_derived.ContainsKey(name)) _derived[name] = it.Type;
                    }
                }
            }
        }

        SqlType LookupColumn(string qualifier, string column)
        {
            var r = LookupColumnCore(qualifier, column);
            if (r == null && _derived.TryGetValue(column, out var d)) return d;
            return r;
        }

        SqlType LookupColumnCore(string qualifier, string column)
        {
            if (qualifier != null)
            {
                if (_aliases.TryGetValue(qualifier, out var tbl)) return _host.ColumnType(tbl, column);
                return _host.ColumnType(qualifier, column);
            }
            foreach (var t in _tables)
            {
                var ty = _host.ColumnType(t, column);
                if (ty != null) return ty;
            }
            return _host.ColumnType(null, column);
        }

        #endregion

        #region structure: TOP, OFFSET/FETCH, hints, OUTPUT

        static int TopLevel(List<Tok> toks, string word, int from = 0)
        {
            for (int i = from; i < toks.Count; i++) if (toks[i].Is(word)) return i;
            return -1;
        }

        /// <summary>UPDATE a SET ... FROM T a JOIN X ON c WHERE w  →  UPDATE T AS a SET ... FROM X WHERE c AND w.</summary>
        void UpdateFrom(List<Tok> toks)
        {
            int set = TopLevel(toks, "SET");
            int from = set < 0 ? -1 : TopLevel(toks, "FROM", set);
            if (from < 0 || set != 2 || !toks[1].IsName) return;
            string target = toks[1].Text;
            int where = TopLevel(toks, "WHERE", from);
            int end = where < 0 ? toks.Count : where;
            // first FROM item: name [AS] [alias]
            int i = from + 1;
            int nameStart = i;
            while (i + 1 < end && toks[i + 1].IsOp(".")) i += 2;
            if (i >= end || !toks[i].IsName) return;
            string table = toks[i].Text;
            int nameEnd = i + 1;
            int j = nameEnd;
            if (j < end && toks[j].Is("AS")) j++;
            string alias = null;
            if (j < end && toks[j].IsName && !IsKeyword(toks[j])) { alias = toks[j].Text; j++; }
            bool isTarget = table.Equals(target, StringComparison.OrdinalIgnoreCase) || (alias != null && alias.Equals(target, StringComparison.OrdinalIgnoreCase));
            if (!isTarget) return;
            // what follows the first item: ',' X ... or [INNER|LEFT ...] JOIN X ON cond ...
            var conds = new List<Tok>();
            var rest = new List<Tok>();
            int k = j;
            if (k < end && toks[k].IsOp(",")) rest.AddRange(toks.GetRange(k + 1, end - k - 1));
            else if (k < end)
            {
                while (k < end && !toks[k].Is("JOIN")) k++;
                int on = TopLevel(toks, "ON", k);
                if (k >= end || on < 0 || on >= end) return;
                rest.AddRange(toks.GetRange(k + 1, on - k - 1));
                int condEnd = on + 1;
                while (condEnd < end && !(toks[condEnd].Is("JOIN") || toks[condEnd].Is("INNER") || toks[condEnd].Is("LEFT") || toks[condEnd].Is("RIGHT") || toks[condEnd].Is("CROSS") || toks[condEnd].Is("FULL"))) condEnd++;
                conds.AddRange(toks.GetRange(on + 1, condEnd - on - 1));
                rest.AddRange(toks.GetRange(condEnd, end - condEnd));
            }
            var tail = where < 0 ? new List<Tok>() : toks.GetRange(where + 1, toks.Count - where - 1);
            var head = new List<Tok> { toks[0] };
            head.AddRange(toks.GetRange(nameStart, nameEnd - nameStart));
            head.Add(new Tok(TokKind.Ident, "AS"));
            head.Add(new Tok(TokKind.QuotedIdent, alias ?? table));
            var result = new List<Tok>(head);
            result.AddRange(toks.GetRange(set, from - set));
            if (rest.Count > 0) { result.Add(toks[from]); result.AddRange(rest); }
            if (conds.Count > 0 || tail.Count > 0)
            {
                result.Add(new Tok(TokKind.Ident, "WHERE"));
                if (conds.Count > 0) result.Add(Tok.Group(conds));
                if (conds.Count > 0 && tail.Count > 0) result.Add(new Tok(TokKind.Ident, "AND"));
                if (tail.Count > 0) result.Add(Tok.Group(tail));
            }
            toks.Clear();
            toks.AddRange(result);
            if (alias != null) _aliases[alias] = table;
        }

        /// <summary>DELETE a FROM T a JOIN ... WHERE w  →  DELETE FROM T WHERE rowid IN (SELECT a.rowid FROM T a JOIN ... WHERE w).</summary>
        List<Tok> DeleteFrom(List<Tok> toks)
        {
            // DELETE [FROM] x FROM ...
            int first = toks.Count > 1 && toks[1].Is("FROM") ? 2 : 1;
            int second = TopLevel(toks, "FROM", first);
            if (second < 0) return toks;
            string target = null;
            for (int i = first; i < second; i++) if (toks[i].IsName) target = toks[i].Text;
            if (target == null) return toks;
            string table = _aliases.TryGetValue(target, out var t) ? t : target;
            var sub = new List<Tok> { new Tok(TokKind.Ident, "SELECT"), new Tok(TokKind.QuotedIdent, target), new Tok(TokKind.Op, "."), new Tok(TokKind.Ident, "rowid") };
            sub.AddRange(toks.GetRange(second, toks.Count - second));
            return new List<Tok> { new Tok(TokKind.Ident, "DELETE"), new Tok(TokKind.Ident, "FROM"), new Tok(TokKind.QuotedIdent, table), new Tok(TokKind.Ident, "WHERE"), new Tok(TokKind.Ident, "rowid"), new Tok(TokKind.Ident, "IN"), Tok.Group(sub) };
        }

        /// <summary>Moves INSERT ... OUTPUT INSERTED.x ... VALUES to RETURNING.</summary>
        static void MoveOutput(List<Tok> toks)
        {
            int o = toks.FindIndex(t => t.Is("OUTPUT"));
            if (o < 0) return;
            int end = o + 1;
            while (end < toks.Count && !toks[end].Is("VALUES") && !toks[end].Is("SELECT") && !toks[end].Is("WHERE") && !toks[end].Is("FROM") && !toks[end].Is("DEFAULT")) end++;
            var cols = toks.GetRange(o + 1, end - o - 1);
            toks.RemoveRange(o, end - o);
            var ret = new List<Tok> { new Tok(TokKind.Ident, "RETURNING") };
            for (int i = 0; i < cols.Count; i++)
            {
                if ((cols[i].Is("INSERTED") || cols[i].Is("DELETED")) && i + 1 < cols.Count && cols[i + 1].IsOp(".")) { i++; continue; }
                ret.Add(cols[i]);
            }
            toks.AddRange(ret);
        }

        /// <summary>Rewrites SELECT-level structure on one token level (recursively): TOP → LIMIT, OFFSET/FETCH → LIMIT/OFFSET, table hints dropped.</summary>
        List<Tok> Structure(List<Tok> src)
        {
            var toks = new List<Tok>();
            foreach (var t in src)
            {
                if (t.Kind == TokKind.Group) { var g = t.Clone(); g.Items = Structure(t.Items); toks.Add(g); }
                else toks.Add(t);
            }
            // parenthesised UNION members: (SELECT ...) UNION (SELECT ...)
            for (int i = 0; i < toks.Count; i++)
            {
                if (toks[i].Kind != TokKind.Group || toks[i].Items.Count == 0 || !toks[i].Items[0].Is("SELECT")) continue;
                bool after = i > 0 && (toks[i - 1].Is("UNION") || toks[i - 1].Is("ALL") || toks[i - 1].Is("EXCEPT") || toks[i - 1].Is("INTERSECT"));
                bool before = i == 0 && i + 1 < toks.Count && (toks[i + 1].Is("UNION") || toks[i + 1].Is("EXCEPT") || toks[i + 1].Is("INTERSECT"));
                if (!after && !before) continue;
                toks.InsertRange(i, new[] { new Tok(TokKind.Ident, "SELECT"), new Tok(TokKind.Op, "*"), new Tok(TokKind.Ident, "FROM") });
                i += 3;
            }
            // OPTION (...) query hints
            for (int i = 0; i + 1 < toks.Count; i++)
                if (toks[i].Is("OPTION") && toks[i + 1].Kind == TokKind.Group) { toks.RemoveRange(i, 2); i--; }
            // table hints: WITH (NOLOCK) / (NOLOCK)
            for (int i = 0; i < toks.Count; i++)
            {
                // Locking and isolation table hints named in IsHintGroup are dropped, so they
                // change nothing here, unlike in SQL Server.
                if (toks[i].Kind == TokKind.Group && IsHintGroup(toks[i]) && i > 0 && (toks[i - 1].IsName || toks[i - 1].Is("WITH")))
                {
                    toks.RemoveAt(i);
                    if (i > 0 && toks[i - 1].Is("WITH")) { toks.RemoveAt(i - 1); i--; }
                    i--;
                }
            }
            // TOP
            for (int i = 0; i < toks.Count; i++)
            {
                if (!toks[i].Is("SELECT")) continue;
                int j = i + 1;
                if (j < toks.Count && (toks[j].Is("DISTINCT") || toks[j].Is("ALL"))) j++;
                if (j < toks.Count && toks[j].Is("TOP") && j + 1 < toks.Count)
                {
                    var count = toks[j + 1];
                    int k = j + 2;
                    bool percent = false;
                    if (k < toks.Count && toks[k].Is("PERCENT")) { percent = true; k++; }
                    if (k + 1 < toks.Count && toks[k].Is("WITH") && toks[k + 1].Is("TIES")) k += 2;
                    toks.RemoveRange(j, k - j);
                    // TOP n PERCENT produces no LIMIT at all, so every row comes back, and WITH
                    // TIES is simply removed so rows tied with the last one are not added; SQL
                    // Server honours both.
                    if (percent) continue;
                    int end = ScopeEnd(toks, i + 1);
                    var limit = new List<Tok> { new Tok(TokKind.Ident, "LIMIT") };
                    limit.Add(count);
                    toks.InsertRange(end, limit);
                }
            }
            // OFFSET n ROWS FETCH NEXT m ROWS ONLY
            for (int i = 0; i < toks.Count; i++)
            {
                if (toks[i].Is("OFFSET") && i + 2 < toks.Count && (toks[i + 2].Is("ROWS") || toks[i + 2].Is("ROW")))
                {
                    var off = toks[i + 1];
                    int k = i + 3;
                    Tok fetch = null;
                    if (k + 4 < toks.Count && toks[k].Is("FETCH")) { fetch = toks[k + 2]; k += 5; }
                    toks.RemoveRange(i, k - i);
                    var ins = new List<Tok> { new Tok(TokKind.Ident, "LIMIT"), fetch ?? new Tok(TokKind.Number, "-1"), new Tok(TokKind.Ident, "OFFSET"), off };
                    toks.InsertRange(i, ins);
                    i += ins.Count;
                }
            }
            return toks;
        }

        static bool IsHintGroup(Tok g)
        {
            if (g.Items.Count == 0) return false;
            foreach (var t in g.Items)
            {
                if (t.IsOp(",")) continue;
                if (!(t.Is("NOLOCK") || t.Is("READUNCOMMITTED") || t.Is("ROWLOCK") || t.Is("UPDLOCK") || t.Is("HOLDLOCK") || t.Is("READPAST") || t.Is("TABLOCK") || t.Is("TABLOCKX") || t.Is("NOWAIT") || t.Is("PAGLOCK") || t.Is("XLOCK") || t.Is("READCOMMITTED") || t.Is("SERIALIZABLE") || t.Is("REPEATABLEREAD"))) return false;
            }
            return true;
        }

        /// <summary>The end (exclusive) of the SELECT that starts before 'from': next UNION/EXCEPT/INTERSECT or end of level.</summary>
        static int ScopeEnd(List<Tok> toks, int from)
        {
            for (int i = from; i < toks.Count; i++)
            {
                if (toks[i].Is("UNION") || toks[i].Is("EXCEPT") || toks[i].Is("INTERSECT")) return i;
                if (toks[i].Is("RETURNING")) return i;
            }
            return toks.Count;
        }

        #endregion

        #region select list

        List<SelectItem> AnalyseSelectList(List<Tok> toks, int sel, out string into)
        {
            into = null;
            var items = new List<SelectItem>();
            int i = sel + 1;
            if (i < toks.Count && (toks[i].Is("DISTINCT") || toks[i].Is("ALL"))) i++;
            if (i < toks.Count && toks[i].Is("TOP"))
            {
                i += 2;
                if (i < toks.Count && toks[i].Is("PERCENT")) i++;
                if (i + 1 < toks.Count && toks[i].Is("WITH") && toks[i + 1].Is("TIES")) i += 2;
            }
            int start = i;
            int end = i;
            while (end < toks.Count && !(toks[end].Is("FROM") || toks[end].Is("INTO") || toks[end].Is("WHERE") || toks[end].Is("GROUP") || toks[end].Is("ORDER") || toks[end].Is("UNION") || toks[end].Is("EXCEPT") || toks[end].Is("INTERSECT") || toks[end].Is("HAVING") || toks[end].IsOp(";"))) end++;
            // split items
            var parts = SplitTop(toks, start, end);
            int removed = 0;
            foreach (var (a, b0) in parts)
            {
                int s = a - removed, b = b0 - removed;
                var it = new SelectItem();
                if (b - s == 1 && toks[s].IsOp("*")) it.Star = true;
                else if (b - s >= 3 && toks[b - 1].IsOp("*") && toks[b - 2].IsOp(".")) it.Star = true;
                else
                {
                    int exprEnd = b;
                    // @v = expr
                    if (toks[s].Kind == TokKind.Variable && s + 1 < b && toks[s + 1].IsOp("="))
                    {
                        it.AssignVariable = toks[s].Text;
                        toks.RemoveRange(s, 2); removed += 2; b -= 2;
                        exprEnd = b;
                    }
                    // alias = expr
                    else if (toks[s].IsName && !IsKeyword(toks[s]) && s + 1 < b && toks[s + 1].IsOp("=") && !(s + 2 < b && toks[s + 2].IsOp("=")))
                    {
                        var alias = toks[s];
                        var expr = toks.GetRange(s + 2, b - s - 2);
                        toks.RemoveRange(s, b - s);
                        var re = new List<Tok>(expr) { new Tok(TokKind.Ident, "AS"), new Tok(TokKind.QuotedIdent, alias.Text) };
                        toks.InsertRange(s, re);
                        int delta = (b - s) - re.Count;
                        removed += delta; b -= delta;
                        exprEnd = b - 2;
                        it.Alias = alias.Text;
                    }
                    if (it.Alias == null)
                    {
                        if (b - s >= 3 && toks[b - 2].Is("AS") && (toks[b - 1].IsName || toks[b - 1].Kind == TokKind.String)) { it.Alias = toks[b - 1].Text; exprEnd = b - 2; }
                        else if (b - s >= 2 && (toks[b - 1].IsName && !IsKeyword(toks[b - 1])) && !toks[b - 2].IsOp(".") && !(toks[b - 2].IsOp("*") || toks[b - 2].IsOp("+") || toks[b - 2].IsOp("-") || toks[b - 2].IsOp("/") || toks[b - 2].IsOp("%") || toks[b - 2].IsOp("="))) { it.Alias = toks[b - 1].Text; exprEnd = b - 1; }
                        else if (b - s >= 2 && toks[b - 1].Kind == TokKind.String && !toks[b - 2].IsOp("+") && !toks[b - 2].IsOp("=")) { it.Alias = toks[b - 1].Text; exprEnd = b - 1; toks[b - 1] = new Tok(TokKind.QuotedIdent, toks[b - 1].Text); toks.Insert(b - 1, new Tok(TokKind.Ident, "AS")); removed--; b++; }
                    }
                    var exprToks = toks.GetRange(s, exprEnd - s);
                    it.Type = TypeOfExpr(exprToks);
                    bool simpleColumn = IsColumnChain(exprToks);
                    if (simpleColumn && it.Alias == null)
                    {
                        it.Alias = exprToks.Last().Text;
                        // A qualified column (tms.createdAt) names its result column, as an ORDER BY createdAt of a UNION reads it in SQL Server.
                        if (exprToks.Count > 1 && it.AssignVariable == null) { toks.InsertRange(b, new[] { new Tok(TokKind.Ident, "AS"), new Tok(TokKind.QuotedIdent, it.Alias) }); removed -= 2; }
                    }
                    // A column in parentheses, DISTINCT(m.idEmployee), keeps its name as in SQL Server.
                    if (it.Alias == null && exprToks.Count == 1 && exprToks[0].Kind == TokKind.Group && exprToks[0].Items != null && exprToks[0].Items.Count > 0 && IsColumnChain(exprToks[0].Items))
                    {
                        it.Alias = exprToks[0].Items.Last().Text;
                        toks.InsertRange(b, new[] { new Tok(TokKind.Ident, "AS"), new Tok(TokKind.QuotedIdent, it.Alias) });
                        removed -= 2;
                        simpleColumn = true;
                    }
                    if (it.Alias == null && !simpleColumn && it.AssignVariable == null)
                    {
                        it.NoName = true;
                        it.Alias = "__noname" + items.Count;
                        toks.InsertRange(b, new[] { new Tok(TokKind.Ident, "AS"), new Tok(TokKind.QuotedIdent, it.Alias) });
                        removed -= 2;
                    }
                }
                items.Add(it);
            }
            // INTO table
            int intoAt = sel;
            while (intoAt < toks.Count && !toks[intoAt].Is("INTO") && !toks[intoAt].Is("FROM")) intoAt++;
            if (intoAt < toks.Count && toks[intoAt].Is("INTO"))
            {
                int j = intoAt + 1;
                var nameParts = new List<string>();
                bool expectName = true;
                while (j < toks.Count)
                {
                    if (toks[j].IsName && expectName) { nameParts.Add(toks[j].Text); expectName = false; }
                    else if (toks[j].IsOp(".")) expectName = true;
                    else break;
                    j++;
                }
                into = nameParts.Last();
                toks.RemoveRange(intoAt, j - intoAt);
            }
            return items;
        }

        static bool IsColumnChain(List<Tok> t)
        {
            if (t.Count == 0) return false;
            for (int i = 0; i < t.Count; i++)
            {
                if (i % 2 == 0 && !t[i].IsName) return false;
                if (i % 2 == 1 && !t[i].IsOp(".")) return false;
            }
            return t.Count % 2 == 1 && !IsKeyword(t[0]);
        }

        /// <summary>Splits [start,end) at top-level commas.</summary>
        static List<(int, int)> SplitTop(List<Tok> toks, int start, int end)
        {
            var r = new List<(int, int)>();
            int s = start;
            int caseDepth = 0;
            for (int i = start; i < end; i++)
            {
                if (toks[i].Is("CASE")) caseDepth++;
                else if (toks[i].Is("END") && caseDepth > 0) caseDepth--;
                else if (toks[i].IsOp(",") && caseDepth == 0) { if (i > s) r.Add((s, i)); s = i + 1; }
            }
            if (end > s) r.Add((s, end));
            return r;
        }

        public static List<List<Tok>> SplitCommas(List<Tok> toks)
        {
            return SplitTop(toks, 0, toks.Count).Select(p => toks.GetRange(p.Item1, p.Item2 - p.Item1)).ToList();
        }

        #endregion

        #region type inference

        /// <summary>End (exclusive) of the primary starting at i.</summary>
        int PrimaryEnd(List<Tok> t, int i)
        {
            if (i >= t.Count) return i;
            if (t[i].IsOp("-") || t[i].IsOp("+") || t[i].IsOp("~")) return PrimaryEnd(t, i + 1);
            if (t[i].Is("CASE"))
            {
                int depth = 0;
                for (int j = i; j < t.Count; j++)
                {
                    if (t[j].Is("CASE")) depth++;
                    else if (t[j].Is("END")) { depth--; if (depth == 0) return j + 1; }
                }
                return t.Count;
            }
            if (t[i].IsName)
            {
                int j = i + 1;
                while (j + 1 < t.Count && t[j].IsOp(".") && (t[j + 1].IsName || t[j + 1].IsOp("."))) j += 2;
                if (j < t.Count && t[j].Kind == TokKind.Group && IsFunctionName(t[j - 1])) j++;
                if (j < t.Count && t[j].Is("OVER") && j + 1 < t.Count && t[j + 1].Kind == TokKind.Group) j += 2;
                return j;
            }
            return i + 1;
        }

        int PrimaryStart(List<Tok> t, int end)
        {
            int j = end - 1;
            if (j < 0) return 0;
            if (t[j].Is("END"))
            {
                int depth = 0;
                for (int k = j; k >= 0; k--)
                {
                    if (t[k].Is("END")) depth++;
                    else if (t[k].Is("CASE")) { depth--; if (depth == 0) return k; }
                }
                return 0;
            }
            if (t[j].Kind == TokKind.Group)
            {
                if (j >= 2 && t[j - 1].Is("OVER") && t[j - 2].Kind == TokKind.Group) j -= 2;
                if (j > 0 && t[j - 1].IsName && IsFunctionName(t[j - 1])) j--;
                else return j;
            }
            while (j >= 2 && t[j - 1].IsOp(".") && (t[j - 2].IsName || t[j - 2].IsOp("."))) j -= 2;
            return j;
        }

        SqlType TypeOfPrimary(List<Tok> t, int s, int e)
        {
            if (s >= e) return null;
            var a = t[s];
            if (a.IsOp("-") || a.IsOp("+")) return TypeOfPrimary(t, s + 1, e);
            switch (a.Kind)
            {
                case TokKind.String: return new SqlType(a.Unicode ? "nvarchar" : "varchar", Math.Max(1, a.Text.Length));
                case TokKind.Number:
                    if (a.Text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) return SqlType.VarBinaryMax;
                    if (a.Text.Contains("e") || a.Text.Contains("E")) return SqlType.Float;
                    if (a.Text.Contains(".")) { int sc = a.Text.Length - a.Text.IndexOf('.') - 1; return new SqlType("decimal", 0, Math.Max(a.Text.Length - 1, sc + 1), sc); }
                    return long.TryParse(a.Text, out var l) && (l > int.MaxValue) ? new SqlType("decimal", 0, 19, 0) : SqlType.Int;
                case TokKind.Variable:
                    if (a.Text.StartsWith("@@")) return a.Text.Equals("@@VERSION", StringComparison.OrdinalIgnoreCase) || a.Text.Equals("@@SERVERNAME", StringComparison.OrdinalIgnoreCase) ? SqlType.NVarCharMax : SqlType.Int;
                    return _host.VariableType(a.Text);
                case TokKind.Group:
                    if (a.Items.Count > 0 && a.Items[0].Is("SELECT"))
                    {
                        var sub = new Translator(_host);
                        sub.CollectTables(a.Items);
                        var items = new List<Tok>(a.Items);
                        var list = sub.AnalyseSelectList(items, 0, out _);
                        return list.Count > 0 ? list[0].Type : null;
                    }
                    return TypeOfExpr(a.Items);
            }
            if (a.Is("NULL")) return null;
            if (a.Is("CASE"))
            {
                for (int j = s + 1; j < e; j++)
                {
                    if (t[j].Is("THEN"))
                    {
                        int k = j + 1;
                        int depth = 0;
                        int stop = k;
                        for (; stop < e; stop++)
                        {
                            if (t[stop].Is("CASE")) depth++;
                            else if (t[stop].Is("END")) { if (depth == 0) break; depth--; }
                            else if (depth == 0 && (t[stop].Is("WHEN") || t[stop].Is("ELSE"))) break;
                        }
                        var ty = TypeOfExpr(t.GetRange(k, stop - k));
                        if (ty != null) return ty;
                    }
                }
                return null;
            }
            if (a.Is("CURRENT_TIMESTAMP")) return SqlType.DateTime;
            if (a.IsName)
            {
                // chain
                var parts = new List<string>();
                int j = s;
                while (j < e && (t[j].IsName || t[j].IsOp(".")))
                {
                    if (t[j].IsName) parts.Add(t[j].Text);
                    j++;
                }
                if (j < e && t[j].Kind == TokKind.Group) return FunctionType(parts.Last(), t[j].Items);
                if (parts.Count == 1) return LookupColumn(null, parts[0]);
                return LookupColumn(parts[parts.Count - 2], parts.Last());
            }
            return null;
        }

        SqlType FunctionType(string name, List<Tok> args)
        {
            var a = SplitCommas(args);
            SqlType Arg(int i) => i < a.Count ? TypeOfExpr(a[i]) : null;
            switch (name.ToUpperInvariant())
            {
                case "COUNT": return SqlType.Int;
                case "COUNT_BIG": case "ROW_NUMBER": case "RANK": case "DENSE_RANK": case "NTILE": return SqlType.BigInt;
                case "SUM":
                    {
                        var t = Arg(0);
                        if (t == null) return null;
                        if (t.Name == "decimal") return new SqlType("decimal", 0, 38, t.Scale);
                        if (t.Name == "bit" || t.Name == "tinyint" || t.Name == "smallint") return SqlType.Int;
                        return t;
                    }
                case "AVG":
                    {
                        var t = Arg(0);
                        if (t == null) return null;
                        if (t.Name == "decimal") return new SqlType("decimal", 0, 38, Math.Max(6, t.Scale));
                        return t;
                    }
                case "MAX": case "MIN": case "ISNULL": case "COALESCE": case "NULLIF": case "ABS": case "LAG": case "LEAD": case "FIRST_VALUE": case "LAST_VALUE":
                    {
                        var t = Arg(0);
                        if (t == null && (name.Equals("ISNULL", StringComparison.OrdinalIgnoreCase) || name.Equals("COALESCE", StringComparison.OrdinalIgnoreCase))) t = Arg(1);
                        return t;
                    }
                case "ROUND": case "FLOOR": case "CEILING": case "SIGN": return Arg(0);
                case "IIF": return Arg(1) ?? Arg(2);
                case "CAST": case "TRY_CAST":
                    {
                        int asAt = args.FindIndex(x => x.Is("AS"));
                        if (asAt < 0) return null;
                        int k = asAt + 1;
                        return k < args.Count ? SqlType.FromTokens(args, ref k) : null;
                    }
                case "CONVERT": case "TRY_CONVERT":
                    {
                        if (a.Count == 0 || a[0].Count == 0) return null;
                        int k = 0;
                        return SqlType.FromTokens(a[0], ref k);
                    }
                // These are all typed datetime in this stub, while in SQL Server DATEADD keeps the
                // type of its date argument, EOMONTH returns date and SYSDATETIME returns
                // datetime2.
                case "GETDATE": case "GETUTCDATE": case "SYSDATETIME": case "SYSUTCDATETIME": case "DATEADD": case "EOMONTH": case "DATETIMEFROMPARTS": return SqlType.DateTime;
                case "DATEFROMPARTS": return SqlType.Date;
                case "NEWID": case "NEWSEQUENTIALID": return SqlType.Guid;
                case "LEN": case "DATALENGTH": case "CHARINDEX": case "PATINDEX": case "DATEDIFF": case "DATEPART": case "YEAR": case "MONTH": case "DAY": case "ASCII": case "UNICODE": case "ISNUMERIC": case "ISDATE": case "DB_ID": case "OBJECT_ID": case "COL_LENGTH": case "@@SPID": return SqlType.Int;
                case "SCOPE_IDENTITY": case "IDENT_CURRENT": return new SqlType("decimal", 0, 38, 0);
                // POWER is typed float here, whereas SQL Server gives it the type of its first
                // argument, so POWER(2, 3) is an int there.
                case "POWER": case "SQRT": case "LOG": case "EXP": case "PI": case "RAND": case "LOG10": return SqlType.Float;
                case "UPPER": case "LOWER": case "LTRIM": case "RTRIM": case "TRIM": case "SUBSTRING": case "REPLACE": case "LEFT": case "RIGHT": case "REVERSE": case "STUFF": case "REPLICATE": case "SPACE":
                case "FORMAT": case "QUOTENAME": case "CONCAT": case "STR": case "CHAR": case "NCHAR": case "DATENAME": case "DB_NAME": case "SUSER_SNAME": case "SUSER_NAME": case "USER_NAME": case "HOST_NAME": case "STRING_AGG": case "OBJECT_NAME": case "CONCAT_WS":
                    return SqlType.NVarCharMax;
            }
            return null;
        }

        static readonly string[] Binary = { "+", "-", "*", "/", "%", "||", "&", "|", "^" };

        /// <summary>The type of an expression: string if any '+' has a string side, else the widest operand.</summary>
        public SqlType TypeOfExpr(List<Tok> t)
        {
            var types = new List<SqlType>();
            bool hasOp = false, hasCompare = false;
            int i = 0;
            while (i < t.Count)
            {
                if (t[i].Kind == TokKind.Op && Binary.Contains(t[i].Text)) { hasOp = true; i++; continue; }
                if (t[i].Kind == TokKind.Op || t[i].Is("AND") || t[i].Is("OR") || t[i].Is("NOT") || t[i].Is("LIKE") || t[i].Is("IS") || t[i].Is("IN") || t[i].Is("BETWEEN")) { hasCompare = true; i++; continue; }
                int e = PrimaryEnd(t, i);
                if (e <= i) e = i + 1;
                types.Add(TypeOfPrimary(t, i, e));
                i = e;
            }
            if (hasCompare) return null;
            if (types.Count == 1 && !hasOp) return types[0];
            // Any string operand makes the result nvarchar(max), and any decimal or money operand
            // makes precision 38, whereas SQL Server works out length, precision and scale from
            // both operands.
            if (types.Any(x => x != null && x.IsString)) return SqlType.NVarCharMax;
            if (types.Any(x => x != null && x.IsDateLike)) return SqlType.DateTime;
            if (types.Any(x => x != null && (x.Name == "float" || x.Name == "real"))) return SqlType.Float;
            var dec = types.Where(x => x != null && (x.Name == "decimal" || x.Name == "money")).ToList();
            if (dec.Count > 0) return new SqlType("decimal", 0, 38, Math.Max(dec.Max(x => x.Name == "money" ? 4 : x.Scale), t.Any(x => x.IsOp("/")) ? 6 : 0));
            if (types.Any(x => x != null && x.Name == "bigint")) return SqlType.BigInt;
            if (types.Count > 0 && types.All(x => x != null && x.IsInteger || x != null && x.Name == "bit")) return SqlType.Int;
            return null;
        }

        #endregion

        #region literal coercion

        static bool IsCompare(Tok t) => t.Kind == TokKind.Op && (t.Text == "=" || t.Text == "<>" || t.Text == "!=" || t.Text == "<" || t.Text == ">" || t.Text == "<=" || t.Text == ">=");

        /// <summary>Finds string literals compared with bit or date columns and records their SQLite form.</summary>
        void MarkCoercions(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Kind == TokKind.Group) { MarkCoercions(t[i].Items); continue; }
                if (IsCompare(t[i]))
                {
                    int ls = PrimaryStart(t, i);
                    int re = PrimaryEnd(t, i + 1);
                    if (re == i + 2 && t[i + 1].Kind == TokKind.String) Coerce(t[i + 1], TypeOfPrimary(t, ls, i));
                    else if (ls == i - 1 && t[i - 1].Kind == TokKind.String) Coerce(t[i - 1], TypeOfPrimary(t, i + 1, re));
                }
                else if (t[i].Is("BETWEEN") && i + 3 < t.Count)
                {
                    var ty = TypeOfPrimary(t, PrimaryStart(t, i), i);
                    int j = i + 1;
                    if (t[j].Kind == TokKind.String) Coerce(t[j], ty);
                    int and = j; while (and < t.Count && !t[and].Is("AND")) and++;
                    if (and + 1 < t.Count && t[and + 1].Kind == TokKind.String) Coerce(t[and + 1], ty);
                }
                else if (t[i].Is("IN") && i + 1 < t.Count && t[i + 1].Kind == TokKind.Group)
                {
                    int ls = PrimaryStart(t, i > 0 && t[i - 1].Is("NOT") ? i - 1 : i);
                    var ty = TypeOfPrimary(t, ls, t[i - 1].Is("NOT") ? i - 1 : i);
                    foreach (var x in t[i + 1].Items) if (x.Kind == TokKind.String) Coerce(x, ty);
                }
            }
        }

        void MarkInsertCoercions(List<Tok> t)
        {
            // INSERT INTO name [(cols)] VALUES (...), (...)
            int i = 2;
            var parts = new List<string>();
            bool expectName = true;
            while (i < t.Count)
            {
                if (t[i].IsName && expectName) { parts.Add(t[i].Text); expectName = false; }
                else if (t[i].IsOp(".")) expectName = true;
                else break;
                i++;
            }
            if (parts.Count == 0) return;
            string table = parts.Last();
            List<string> cols;
            if (i < t.Count && t[i].Kind == TokKind.Group) { cols = SplitCommas(t[i].Items).Select(c => c.Last().Text).ToList(); i++; }
            else cols = _host.TableColumns(table);
            if (cols == null) return;
            if (i < t.Count && t[i].Is("VALUES"))
            {
                for (int j = i + 1; j < t.Count; j++)
                {
                    if (t[j].Kind != TokKind.Group) continue;
                    var vals = SplitCommas(t[j].Items);
                    for (int k = 0; k < vals.Count && k < cols.Count; k++)
                        if (vals[k].Count == 1 && vals[k][0].Kind == TokKind.String) Coerce(vals[k][0], _host.ColumnType(table, cols[k]));
                }
            }
        }

        void Coerce(Tok lit, SqlType ty)
        {
            if (ty == null) return;
            if (ty.Name == "bit")
            {
                if (lit.Text.Equals("true", StringComparison.OrdinalIgnoreCase)) _coerce[lit] = new Tok(TokKind.Number, "1");
                else if (lit.Text.Equals("false", StringComparison.OrdinalIgnoreCase)) _coerce[lit] = new Tok(TokKind.Number, "0");
            }
            else if (ty.IsDateLike)
            {
                if (SqlType.TryParseDate(lit.Text, _host.DateFormat, out var d))
                    _coerce[lit] = new Tok(TokKind.String, (ty.Name == "date" ? d.Date : d).ToString(SqlType.DateFormat, CultureInfo.InvariantCulture));
            }
            else if (ty.IsTime)
            {
                if (lit.Text.Length <= 16 && TimeSpan.TryParse(lit.Text, CultureInfo.InvariantCulture, out var ts) && ts < TimeSpan.FromDays(1))
                    _coerce[lit] = new Tok(TokKind.String, SqlType.FormatTime(ts));
            }
            else if (ty.Name == "uniqueidentifier")
            {
                if (Guid.TryParse(lit.Text, out var g)) _coerce[lit] = new Tok(TokKind.String, g.ToString().ToUpperInvariant());
            }
        }

        #endregion

        #region expression rewriting

        static Tok Id(string s) => new Tok(TokKind.Ident, s);
        static Tok Str(string s) => new Tok(TokKind.String, s);
        static Tok Comma() => new Tok(TokKind.Op, ",");
        static Tok Call(string fn, params List<Tok>[] args)
        {
            var items = new List<Tok>();
            for (int i = 0; i < args.Length; i++)
            {
                if (i > 0) items.Add(Comma());
                items.AddRange(args[i]);
            }
            return Tok.Group(items);
        }

        List<Tok> Expr(List<Tok> src)
        {
            var dst = new List<Tok>();
            var srcToDst = new int[src.Count + 1];
            for (int i = 0; i < src.Count; i++)
            {
                srcToDst[i] = dst.Count;
                var t = src[i];
                switch (t.Kind)
                {
                    case TokKind.String:
                        dst.Add(_coerce.TryGetValue(t, out var c) ? c : new Tok(TokKind.String, t.Text));
                        continue;
                    case TokKind.Number:
                        if (t.Text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                            dst.Add(new Tok(TokKind.Ident, "X'" + t.Text.Substring(2) + (t.Text.Length % 2 == 1 ? "0" : "") + "'"));
                        else dst.Add(t);
                        continue;
                    case TokKind.Variable:
                        dst.Add(Variable(t));
                        continue;
                    case TokKind.Group:
                        {
                            var g = t.Clone();
                            g.Items = Expr(t.Items);
                            dst.Add(g);
                            continue;
                        }
                    case TokKind.Op:
                        if ((t.Text == "+" || t.Text == "-") && i > 0 && IsOperandEnd(src[i - 1]) && i + 1 < src.Count)
                        {
                            int ls = PrimaryStart(src, i);
                            int re = PrimaryEnd(src, i + 1);
                            var lt = TypeOfPrimary(src, ls, i);
                            var rt = TypeOfPrimary(src, i + 1, re);
                            if (t.Text == "+" && ((lt != null && lt.IsString) || (rt != null && rt.IsString)) && !(lt != null && lt.IsDateLike) && !(rt != null && rt.IsDateLike))
                            {
                                dst.Add(new Tok(TokKind.Op, "||"));
                                continue;
                            }
                            bool unknown = lt == null && rt == null && t.Text == "+" && !IsMulOp(ls > 0 ? src[ls - 1] : null) && !IsMulOp(re < src.Count ? src[re] : null);
                            if ((lt != null && (lt.IsDateLike)) || (rt != null && rt.IsDateLike && t.Text == "+") || unknown)
                            {
                                var left = dst.GetRange(srcToDst[ls], dst.Count - srcToDst[ls]);
                                dst.RemoveRange(srcToDst[ls], dst.Count - srcToDst[ls]);
                                var right = Expr(src.GetRange(i + 1, re - i - 1));
                                string fn = unknown ? "tsql_add" : t.Text == "+" ? "tsql_dtadd" : (rt != null && rt.IsDateLike ? "tsql_dtsub" : "tsql_dtminus");
                                dst.Add(Id(fn));
                                dst.Add(Call(fn, left, right));
                                for (int k = i; k < re; k++) srcToDst[k] = srcToDst[ls];
                                i = re - 1;
                                continue;
                            }
                        }
                        dst.Add(t);
                        continue;
                }
                // names
                if (t.Kind == TokKind.Ident && !(i + 1 < src.Count && src[i + 1].IsOp(".")))
                {
                    // COLLATE and the collation name after it are dropped, so an explicit
                    // collation has no effect in this stub, unlike in SQL Server.
                    if (t.Is("COLLATE") && i + 1 < src.Count) { i++; continue; }
                    if (t.Is("CURRENT_TIMESTAMP")) { dst.Add(Id("tsql_getdate")); dst.Add(Tok.Group(new List<Tok>())); continue; }
                    // These always give 'sa' whatever login the client used, while SQL Server
                    // returns the session's real login or user name.
                    if ((t.Is("SYSTEM_USER") || t.Is("CURRENT_USER") || t.Is("SESSION_USER")) && !(i + 1 < src.Count && src[i + 1].Kind == TokKind.Group)) { dst.Add(Str("sa")); continue; }
                    if (i + 1 < src.Count && src[i + 1].Kind == TokKind.Group && IsFunctionName(t))
                    {
                        var r = Function(t.Text, src[i + 1].Items);
                        if (r != null) { dst.AddRange(r); i++; continue; }
                    }
                    dst.Add(t.Text.StartsWith("#") ? new Tok(TokKind.QuotedIdent, t.Text) : t);
                    continue;
                }
                // dotted chains
                {
                    var parts = new List<Tok>();
                    int j = i;
                    while (j < src.Count)
                    {
                        if (src[j].IsName) { parts.Add(src[j]); j++; }
                        else break;
                        if (j < src.Count && src[j].IsOp("."))
                        {
                            j++;
                            while (j < src.Count && src[j].IsOp(".")) { parts.Add(null); j++; }
                            if (j < src.Count && src[j].IsOp("*")) { parts.Add(src[j]); j++; break; }
                        }
                        else break;
                    }
                    if (j < src.Count && src[j].Kind == TokKind.Group && parts.Count > 1 && parts.Last() != null && parts.Last().IsName)
                    {
                        // schema-qualified function: dbo.fn(...)
                        var r = Function(parts.Last().Text, src[j].Items);
                        if (r != null) { dst.AddRange(r); i = j; continue; }
                    }
                    dst.AddRange(Chain(parts));
                    i = j - 1;
                }
            }
            return dst;
        }

        static bool IsMulOp(Tok t) => t != null && t.Kind == TokKind.Op && (t.Text == "*" || t.Text == "/" || t.Text == "%" || t.Text == "-" || t.Text == "~");

        static bool IsOperandEnd(Tok t)
        {
            if (t.Kind == TokKind.Op) return false;
            if (t.Kind == TokKind.Ident && IsKeyword(t) && !t.Is("END") && !t.Is("NULL")) return false;
            return true;
        }

        Tok Variable(Tok t)
        {
            string n = t.Text.ToUpperInvariant();
            switch (n)
            {
                // @@IDENTITY here and SCOPE_IDENTITY() further down both become
                // last_insert_rowid(), so they are not told apart by scope as they are in SQL
                // Server.
                case "@@IDENTITY": return Id("last_insert_rowid()");
                case "@@ROWCOUNT": return new Tok(TokKind.Number, _host.RowCount.ToString(CultureInfo.InvariantCulture));
                case "@@VERSION": return Str("Microsoft SQL Server 2014 (stand-in over SQLite) - 12.0.2000.8");
                case "@@TRANCOUNT": return new Tok(TokKind.Number, _host.TranCount.ToString(CultureInfo.InvariantCulture));
                // @@ERROR and @@FETCH_STATUS are always 0 in this stub, while SQL Server gives the
                // number of the last error and the status of the last cursor fetch.
                case "@@ERROR": case "@@FETCH_STATUS": return new Tok(TokKind.Number, "0");
                case "@@SPID": return new Tok(TokKind.Number, _host.Spid.ToString(CultureInfo.InvariantCulture));
                case "@@SERVERNAME": return Str("localhost");
                case "@@SERVICENAME": return Str("MSSQLSERVER");
                // @@DATEFIRST and @@LANGUAGE are fixed and do not follow SET DATEFIRST or SET
                // LANGUAGE as they do in SQL Server.
                case "@@DATEFIRST": return new Tok(TokKind.Number, "7");
                case "@@LANGUAGE": return Str("us_english");
                case "@@MAX_PRECISION": return new Tok(TokKind.Number, "38");
            }
            // T-SQL variable names ignore case; SQLite parameter names do not
            Variables.Add(t.Text.ToLowerInvariant());
            return new Tok(TokKind.Variable, t.Text.ToLowerInvariant());
        }

        /// <summary>Maps a dotted name: drops dbo, attaches other databases, maps catalog views.</summary>
        List<Tok> Chain(List<Tok> parts)
        {
            var names = parts.Select(p => p?.Text).ToList();
            var r = new List<Tok>();
            string schemaFor(string db) => _host.SchemaForDatabase(db);
            // catalog views: [db.]sys.x / INFORMATION_SCHEMA.x
            for (int k = 0; k + 1 < names.Count; k++)
            {
                if (names[k] != null && (names[k].Equals("sys", StringComparison.OrdinalIgnoreCase) || names[k].Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase)) && names[k + 1] != null)
                {
                    var rest = names.Skip(k + 2).ToList();
                    r.Add(new Tok(TokKind.QuotedIdent, _host.CatalogView(names[k], names[k + 1])));
                    foreach (var x in rest) { r.Add(new Tok(TokKind.Op, ".")); r.Add(new Tok(TokKind.QuotedIdent, x)); }
                    return r;
                }
            }
            var last = parts.Last();
            bool star = last != null && last.IsOp("*");
            // A name of four or more parts keeps only its last three, so the server part of a
            // linked-server reference is dropped and the name is read as a local one.
            if (names.Count >= 4 && !star) names = names.Skip(names.Count - 3).ToList();
            if (names.Count == 3 && !star)
            {
                // db.schema.obj  or schema.table.column
                if (names[0] != null && names[0].Equals("dbo", StringComparison.OrdinalIgnoreCase)) return Quote(new[] { names[1], names[2] });
                string schema = schemaFor(names[0]);
                return Quote(schema == "main" ? new[] { names[2] } : new[] { schema, names[2] });
            }
            if (names.Count == 2 && !star)
            {
                if (names[0] != null && names[0].Equals("dbo", StringComparison.OrdinalIgnoreCase)) return Quote(new[] { names[1] });
                return Quote(names.ToArray());
            }
            if (star)
            {
                var q = Quote(names.Take(names.Count - 1).Where(x => x != null && !x.Equals("dbo", StringComparison.OrdinalIgnoreCase)).ToArray());
                if (q.Count > 0) q.Add(new Tok(TokKind.Op, "."));
                q.Add(last);
                return q;
            }
            return Quote(names.Where(x => x != null).ToArray());
        }

        static List<Tok> Quote(string[] names)
        {
            var r = new List<Tok>();
            for (int i = 0; i < names.Length; i++)
            {
                if (i > 0) r.Add(new Tok(TokKind.Op, "."));
                r.Add(new Tok(TokKind.QuotedIdent, names[i]));
            }
            return r;
        }

        static string DatePartName(List<Tok> arg)
        {
            if (arg.Count == 1 && (arg[0].Kind == TokKind.Ident || arg[0].Kind == TokKind.String || arg[0].Kind == TokKind.QuotedIdent)) return arg[0].Text.ToLowerInvariant();
            return null;
        }

        List<Tok> Fn(string name, params List<Tok>[] args)
        {
            var translated = args.Select(a => a == null ? null : Expr(a)).ToArray();
            return new List<Tok> { Id(name), Call(name, translated) };
        }

        static List<Tok> L(params Tok[] t) => t.ToList();

        /// <summary>Maps a T-SQL function call; null keeps it as it is.</summary>
        List<Tok> Function(string name, List<Tok> argToks)
        {
            var a = SplitCommas(argToks);
            switch (name.ToUpperInvariant())
            {
                case "ISNULL": return Fn("ifnull", a.ToArray());
                case "GETDATE": case "SYSDATETIME": return Fn("tsql_getdate");
                case "GETUTCDATE": case "SYSUTCDATETIME": return Fn("tsql_getutcdate");
                case "NEWID": case "NEWSEQUENTIALID": return Fn("tsql_newid");
                case "LEN": return Fn("tsql_len", a.ToArray());
                case "DATALENGTH": return Fn("tsql_datalength", a.ToArray());
                case "CHARINDEX": return Fn("tsql_charindex", a.ToArray());
                case "PATINDEX": return Fn("tsql_patindex", a.ToArray());
                case "SUBSTRING": return Fn("substr", a.ToArray());
                case "LEFT": return Fn("tsql_left", a.ToArray());
                case "RIGHT": return Fn("tsql_right", a.ToArray());
                case "LTRIM": case "RTRIM": case "UPPER": case "LOWER": case "REPLACE": case "ABS": case "COALESCE": case "NULLIF": case "IIF": case "TRIM":
                case "MAX": case "MIN": case "SUM": case "AVG": case "COUNT": case "ROW_NUMBER": case "RANK": case "DENSE_RANK": case "NTILE": case "LAG": case "LEAD": case "FIRST_VALUE": case "LAST_VALUE":
                    return null;
                case "COUNT_BIG": return new List<Tok> { Id("count"), Tok.Group(Expr(argToks)) };
                case "ROUND":
                    if (a.Count == 3) return Fn("tsql_round", a.ToArray());
                    return Fn("tsql_round", a[0], a.Count > 1 ? a[1] : L(new Tok(TokKind.Number, "0")));
                case "CONCAT": return Fn("tsql_concat", a.ToArray());
                case "CONCAT_WS": return Fn("tsql_concat_ws", a.ToArray());
                case "STRING_AGG": return Fn("group_concat", a.ToArray());
                case "QUOTENAME": return Fn("tsql_quotename", a.ToArray());
                case "REPLICATE": return Fn("tsql_replicate", a.ToArray());
                case "SPACE": return Fn("tsql_replicate", L(Str(" ")), a[0]);
                case "REVERSE": return Fn("tsql_reverse", a.ToArray());
                case "STUFF": return Fn("tsql_stuff", a.ToArray());
                case "STR": return Fn("tsql_str", a.ToArray());
                case "CHAR": case "NCHAR": return Fn("char", a.ToArray());
                case "ASCII": case "UNICODE": return Fn("unicode", a.ToArray());
                case "FLOOR": return Fn("tsql_floor", a.ToArray());
                case "CEILING": return Fn("tsql_ceiling", a.ToArray());
                case "POWER": return Fn("tsql_power", a.ToArray());
                case "SQRT": return Fn("tsql_sqrt", a.ToArray());
                case "SIGN": return Fn("sign", a.ToArray());
                case "PI": return L(new Tok(TokKind.Number, Math.PI.ToString("R", CultureInfo.InvariantCulture)));
                // RAND ignores any seed argument, so RAND(n) does not restart a repeatable
                // sequence as it does in SQL Server.
                case "RAND": return L(Id("(abs(random()) % 1000000) / 1000000.0"));
                case "ISNUMERIC": return Fn("tsql_isnumeric", a.ToArray());
                case "ISDATE": return Fn("tsql_isdate", a.ToArray());
                case "CAST": case "TRY_CAST":
                    {
                        int asAt = argToks.FindLastIndex(x => x.Is("AS"));
                        if (asAt < 0) return null;
                        var expr = argToks.GetRange(0, asAt);
                        int k = asAt + 1;
                        var ty = SqlType.FromTokens(argToks, ref k);
                        var srcType = TypeOfExpr(expr);
                        return Fn(name.ToUpperInvariant() == "CAST" ? "tsql_convert" : "tsql_tryconvert", L(Str(ty.ToString())), expr, L(new Tok(TokKind.Number, "-1")), L(Str(srcType?.Name ?? "")));
                    }
                case "CONVERT": case "TRY_CONVERT":
                    {
                        if (a.Count < 2) return null;
                        int k = 0;
                        var ty = SqlType.FromTokens(a[0], ref k);
                        var srcType = TypeOfExpr(a[1]);
                        var converted = Fn(name.ToUpperInvariant() == "CONVERT" ? "tsql_convert" : "tsql_tryconvert", L(Str(ty.ToString())), a[1], a.Count > 2 ? a[2] : L(new Tok(TokKind.Number, "-1")), L(Str(srcType?.Name ?? "")));
                        // A text result compares as the server's default collation does (case-insensitively)
                        if (ty.IsString) converted.AddRange(L(Id("COLLATE"), Id("TSQL")));
                        return converted;
                    }
                case "DATEADD": return Fn("tsql_dateadd", L(Str(DatePartName(a[0]))), a[1], a[2]);
                case "DATEDIFF": case "DATEDIFF_BIG": return Fn("tsql_datediff", L(Str(DatePartName(a[0]))), a[1], a[2]);
                case "DATEPART": return Fn("tsql_datepart", L(Str(DatePartName(a[0]))), a[1]);
                case "DATENAME": return Fn("tsql_datename", L(Str(DatePartName(a[0]))), a[1]);
                case "YEAR": case "MONTH": case "DAY": return Fn("tsql_datepart", L(Str(name.ToLowerInvariant())), a[0]);
                case "EOMONTH": return Fn("tsql_eomonth", a.ToArray());
                case "DATEFROMPARTS": return Fn("tsql_datefromparts", a.ToArray());
                case "DATETIMEFROMPARTS": return Fn("tsql_datetimefromparts", a.ToArray());
                case "FORMAT":
                    {
                        var srcType = TypeOfExpr(a[0]);
                        return Fn("tsql_format", a[0], a.Count > 1 ? a[1] : L(Str("")), a.Count > 2 ? a[2] : L(Str("")), L(Str(srcType?.Name ?? "")));
                    }
                case "DB_NAME":
                    if (a.Count == 0) return L(Str(_host.CurrentDatabase));
                    return Fn("tsql_db_name", a.ToArray());
                case "DB_ID":
                    {
                        // A database argument that is not a single string literal is ignored and
                        // the current database's id is used, whereas SQL Server evaluates the
                        // argument.
                        var v = _host.DatabaseId(a.Count == 0 ? _host.CurrentDatabase : (a[0].Count == 1 && a[0][0].Kind == TokKind.String ? a[0][0].Text : _host.CurrentDatabase));
                        return L(v == null ? Id("NULL") : new Tok(TokKind.Number, Convert.ToString(v, CultureInfo.InvariantCulture)));
                    }
                case "OBJECT_ID":
                    {
                        if (a.Count >= 1 && a[0].Count == 1 && a[0][0].Kind == TokKind.String)
                        {
                            var v = _host.ObjectId(a[0][0].Text);
                            return L(v == null ? Id("NULL") : new Tok(TokKind.Number, Convert.ToString(v, CultureInfo.InvariantCulture)));
                        }
                        return Fn("tsql_object_id", a[0]);
                    }
                case "OBJECT_NAME": return Fn("tsql_object_name", a[0]);
                case "COL_LENGTH":
                    {
                        if (a.Count == 2 && a[0].Count == 1 && a[1].Count == 1 && a[0][0].Kind == TokKind.String && a[1][0].Kind == TokKind.String)
                        {
                            var v = _host.ColLength(a[0][0].Text, a[1][0].Text);
                            return L(v == null ? Id("NULL") : new Tok(TokKind.Number, Convert.ToString(v, CultureInfo.InvariantCulture)));
                        }
                        return null;
                    }
                case "SCOPE_IDENTITY": return L(Id("last_insert_rowid()"));
                case "IDENT_CURRENT": return L(Tok.Group(new List<Tok> { Id("SELECT seq FROM sqlite_sequence WHERE name ="), Expr(a[0])[0] }));
                // These ignore any argument and always give 'sa', while SQL Server looks up the
                // name for the given or current login or user.
                case "SUSER_SNAME": case "SUSER_NAME": case "USER_NAME": case "ORIGINAL_LOGIN": return L(Str("sa"));
                // HOST_NAME() gives the name of the machine this code runs on, whereas SQL Server
                // gives the client's workstation name sent at login.
                case "HOST_NAME": return L(Str(Environment.MachineName));
                // APP_NAME() is always empty here, whereas SQL Server returns the application name
                // the client sent in LOGIN7.
                case "APP_NAME": return L(Str(""));
                case "SERVERPROPERTY": return Fn("tsql_serverproperty", a.ToArray());
                case "ERROR_MESSAGE": return L(Str(LastErrorMessage ?? ""));
                case "ERROR_NUMBER": return L(new Tok(TokKind.Number, LastErrorNumber.ToString(CultureInfo.InvariantCulture)));
            }
            return null;
        }

        public string LastErrorMessage;
        public int LastErrorNumber;

        #endregion
    }
}
