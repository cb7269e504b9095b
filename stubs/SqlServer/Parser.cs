// Stand-in for Microsoft SQL Server: splits a T-SQL batch into statements and control-flow blocks.
using System;
using System.Collections.Generic;

namespace SqlServerStandIn
{
    public abstract class Stmt { }
    public class SimpleStmt : Stmt { public List<Tok> Toks; public override string ToString() => Lexer.Render(Toks); }
    public class BlockStmt : Stmt { public List<Stmt> Body = new List<Stmt>(); }
    public class IfStmt : Stmt { public List<Tok> Cond; public Stmt Then; public Stmt Else; }
    public class WhileStmt : Stmt { public List<Tok> Cond; public Stmt Body; }
    public class TryStmt : Stmt { public BlockStmt Try; public BlockStmt Catch; }

    public class BatchParser
    {
        readonly List<Tok> _t;
        int _i;

        static readonly HashSet<string> Starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT","INSERT","UPDATE","DELETE","CREATE","ALTER","DROP","TRUNCATE","IF","ELSE","BEGIN","END","DECLARE","SET","USE","EXEC","EXECUTE",
            "WITH","WHILE","PRINT","RETURN","MERGE","COMMIT","ROLLBACK","SAVE","GRANT","DENY","REVOKE","BREAK","CONTINUE","RAISERROR","THROW","GOTO","DBCC","CHECKPOINT","OPEN","CLOSE","FETCH","DEALLOCATE","BACKUP","RESTORE"
        };

        public BatchParser(List<Tok> nested) { _t = nested; }

        public static List<Stmt> Parse(string sql)
        {
            var p = new BatchParser(Lexer.Nest(Lexer.Tokenize(sql)));
            var list = new List<Stmt>();
            while (true)
            {
                p.SkipSemis();
                if (p._i >= p._t.Count) break;
                list.Add(p.Statement());
            }
            return list;
        }

        /// <summary>
        /// GO is skipped wherever it appears as a token, even mid-line; SQL Server itself has no GO
        /// statement, since client tools such as sqlcmd split batches on a GO line before sending.
        /// </summary>
        void SkipSemis() { while (_i < _t.Count && (_t[_i].IsOp(";") || _t[_i].Is("GO"))) _i++; }

        Tok Peek(int k = 0) => _i + k < _t.Count ? _t[_i + k] : null;

        Stmt Statement()
        {
            SkipSemis();
            var t = Peek();
            if (t == null) return new BlockStmt();
            if (t.Is("IF"))
            {
                _i++;
                var cond = Collect(null, true);
                var s = new IfStmt { Cond = cond, Then = Statement() };
                SkipSemis();
                if (Peek() != null && Peek().Is("ELSE")) { _i++; s.Else = Statement(); }
                return s;
            }
            if (t.Is("WHILE"))
            {
                _i++;
                var cond = Collect(null, true);
                return new WhileStmt { Cond = cond, Body = Statement() };
            }
            if (t.Is("BEGIN") && Peek(1) != null && (Peek(1).Is("TRAN") || Peek(1).Is("TRANSACTION") || Peek(1).Is("DISTRIBUTED")))
                return new SimpleStmt { Toks = Collect(t, false) };
            if (t.Is("BEGIN") && Peek(1) != null && Peek(1).Is("TRY"))
            {
                _i += 2;
                var tryBlock = Block("TRY");
                SkipSemis();
                BlockStmt catchBlock = new BlockStmt();
                // A missing CATCH gives an empty block here, while SQL Server rejects a TRY block
                // not immediately followed by BEGIN CATCH.
                if (Peek() != null && Peek().Is("BEGIN") && Peek(1) != null && Peek(1).Is("CATCH")) { _i += 2; catchBlock = Block("CATCH"); }
                return new TryStmt { Try = tryBlock, Catch = catchBlock };
            }
            if (t.Is("BEGIN"))
            {
                _i++;
                return Block(null);
            }
            return new SimpleStmt { Toks = Collect(t, false) };
        }

        BlockStmt Block(string kind)
        {
            var b = new BlockStmt();
            while (true)
            {
                SkipSemis();
                var t = Peek();
                // Running out of tokens before END closes the block quietly here, where SQL Server
                // raises a syntax error for an unclosed BEGIN.
                if (t == null) break;
                if (t.Is("END"))
                {
                    _i++;
                    if (kind != null && Peek() != null && Peek().Is(kind)) _i++;
                    break;
                }
                b.Body.Add(Statement());
            }
            return b;
        }

        /// <summary>Collects one simple statement (or an IF/WHILE condition) up to where the next statement starts.</summary>
        List<Tok> Collect(Tok head, bool condition)
        {
            var r = new List<Tok>();
            string effHead = head?.Text.ToUpperInvariant();
            if (head != null)
            {
                r.Add(head); _i++;
                // CREATE/ALTER PROCEDURE, FUNCTION, TRIGGER, VIEW take the rest of the batch
                if ((effHead == "CREATE" || effHead == "ALTER") && Peek() != null)
                {
                    int k = 0;
                    if (Peek(k).Is("OR") && Peek(k + 1) != null && Peek(k + 1).Is("ALTER")) k += 2;
                    var what = Peek(k);
                    // SQL Server requires these CREATE or ALTER statements to be the first in
                    // their batch, and this stub does not check that; a view here also stops at
                    // ';', so later statements of the same batch are parsed as further statements.
                    if (what != null && (what.Is("PROC") || what.Is("PROCEDURE") || what.Is("FUNCTION") || what.Is("TRIGGER") || what.Is("VIEW")))
                    {
                        // a view ends at ';' too; a procedure body runs to the end of the batch
                        bool view = what.Is("VIEW");
                        while (_i < _t.Count && !(view && _t[_i].IsOp(";")) && !_t[_i].Is("GO")) r.Add(_t[_i++]);
                        return r;
                    }
                }
            }
            int caseDepth = 0;
            bool mainSeen = false, setSeen = false, insertBodySeen = false;
            while (_i < _t.Count)
            {
                var t = _t[_i];
                var prev = r.Count > 0 ? r[r.Count - 1] : null;
                if ((t.IsOp(";") || t.Is("GO")) && caseDepth == 0) break;
                if (t.Is("CASE")) caseDepth++;
                else if (t.Is("END") && caseDepth > 0) { caseDepth--; r.Add(t); _i++; continue; }
                else if (t.Kind == TokKind.Ident && Starters.Contains(t.Text) && caseDepth == 0 && !(prev != null && prev.IsOp(".")))
                {
                    string k = t.Text.ToUpperInvariant();
                    bool cont = false;
                    if (condition) cont = false;
                    else if (effHead == "WITH" && !mainSeen && (k == "SELECT" || k == "INSERT" || k == "UPDATE" || k == "DELETE" || k == "MERGE")) { cont = true; mainSeen = true; effHead = k; }
                    else if (k == "SELECT" && prev != null && (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT") || prev.Is("AS") || prev.Is("FOR"))) cont = true;
                    else if (k == "SELECT" && effHead == "INSERT" && !insertBodySeen) { cont = true; insertBodySeen = true; }
                    else if ((k == "EXEC" || k == "EXECUTE") && effHead == "INSERT" && !insertBodySeen) { cont = true; insertBodySeen = true; }
                    else if (k == "SET" && effHead == "UPDATE" && !setSeen) { cont = true; setSeen = true; }
                    else if ((k == "SET" || k == "DELETE" || k == "UPDATE") && prev != null && (prev.Is("ON") || prev.Is("DELETE") || prev.Is("UPDATE"))) cont = true;
                    else if (k == "SET" && effHead == "MERGE") cont = true;
                    else if (k == "WITH" && _i + 1 < _t.Count && (_t[_i + 1].Kind == TokKind.Group || _t[_i + 1].Is("CHECK") || _t[_i + 1].Is("NOCHECK") || _t[_i + 1].Is("TIES") || _t[_i + 1].Is("VALUES") || _t[_i + 1].Is("NOWAIT") || _t[_i + 1].Is("LOG"))) cont = true;
                    else if (k == "WITH" && (effHead == "BACKUP" || effHead == "RESTORE")) cont = true;
                    else if ((k == "SET" || k == "WITH" || k == "ROLLBACK") && effHead == "ALTER" && r.Count > 1 && r[1].Is("DATABASE")) cont = true;
                    else if ((k == "DROP" || k == "ALTER") && effHead == "ALTER" && r.Count > 1 && _i + 1 < _t.Count && (_t[_i + 1].Is("COLUMN") || _t[_i + 1].Is("CONSTRAINT"))) cont = true;
                    else if (k == "SET" && prev != null && prev.Is("DEFAULT")) cont = true;
                    else if (k == "DELETE" && effHead == "MERGE") cont = true;
                    else if (k == "INSERT" && effHead == "MERGE") cont = true;
                    else if (k == "UPDATE" && effHead == "MERGE") cont = true;
                    else if (k == "IF" && prev != null && (prev.Is("DROP") || prev.Is("TABLE") || prev.Is("VIEW") || prev.Is("INDEX") || prev.Is("PROCEDURE") || prev.Is("PROC") || prev.Is("DATABASE"))) cont = true;
                    else if (k == "FETCH" && prev != null && (prev.Is("ROWS") || prev.Is("ROW"))) cont = true;
                    else if (k == "END" && caseDepth > 0) cont = true;
                    if (!cont && r.Count > 0) break;
                    if (k == "VALUES" && effHead == "INSERT") insertBodySeen = true;
                }
                if (t.Is("VALUES") && effHead == "INSERT") insertBodySeen = true;
                r.Add(t);
                _i++;
            }
            return r;
        }
    }
}
