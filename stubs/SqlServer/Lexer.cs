// Stand-in for Microsoft SQL Server: the T-SQL tokenizer of the stand-in.
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServerStandIn
{
    public enum TokKind { Ident, QuotedIdent, Variable, String, Number, Op, Group }

    /// <summary>One token; a Group holds a parenthesised list of tokens.</summary>
    public class Tok
    {
        public TokKind Kind;
        public string Text;          // identifier name (unquoted), string value, number text, operator
        public bool Unicode;         // N'...'
        public List<Tok> Items;      // for groups
        public int Pos;

        public Tok(TokKind kind, string text) { Kind = kind; Text = text; }

        public bool Is(string word) => (Kind == TokKind.Ident) && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
        public bool IsOp(string op) => Kind == TokKind.Op && Text == op;
        public bool IsName => Kind == TokKind.Ident || Kind == TokKind.QuotedIdent;
        public string Upper => Text.ToUpperInvariant();

        public static Tok Group(List<Tok> items) => new Tok(TokKind.Group, "()") { Items = items };
        public Tok Clone()
        {
            var t = new Tok(Kind, Text) { Unicode = Unicode, Pos = Pos };
            if (Items != null) t.Items = new List<Tok>(Items);
            return t;
        }
        public override string ToString() => Lexer.Render(new List<Tok> { this });
    }

    public static class Lexer
    {
        /// <summary>Splits T-SQL text into tokens, dropping comments and white space.</summary>
        public static List<Tok> Tokenize(string sql)
        {
            var list = new List<Tok>();
            int i = 0, n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && sql[i + 1] == '-') { while (i < n && sql[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && sql[i + 1] == '*')
                {
                    int depth = 0;
                    do
                    {
                        if (i + 1 < n && sql[i] == '/' && sql[i + 1] == '*') { depth++; i += 2; }
                        else if (i + 1 < n && sql[i] == '*' && sql[i + 1] == '/') { depth--; i += 2; }
                        else i++;
                    } while (i < n && depth > 0);
                    continue;
                }
                int start = i;
                if ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\'')
                {
                    i++;
                    var s = ReadQuoted(sql, ref i, '\'', '\'');
                    list.Add(new Tok(TokKind.String, s) { Unicode = true, Pos = start });
                    continue;
                }
                if (c == '\'') { var s = ReadQuoted(sql, ref i, '\'', '\''); list.Add(new Tok(TokKind.String, s) { Pos = start }); continue; }
                if (c == '[') { var s = ReadQuoted(sql, ref i, '[', ']'); list.Add(new Tok(TokKind.QuotedIdent, s) { Pos = start }); continue; }
                // A double-quoted name is always read as a quoted identifier here, while SQL
                // Server reads it that way only while QUOTED_IDENTIFIER is ON and treats it as a
                // string literal when that setting is OFF.
                if (c == '"') { var s = ReadQuoted(sql, ref i, '"', '"'); list.Add(new Tok(TokKind.QuotedIdent, s) { Pos = start }); continue; }
                if (c == '@')
                {
                    i++;
                    if (i < n && sql[i] == '@') i++;
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '#' || sql[i] == '$' || sql[i] == '@')) i++;
                    list.Add(new Tok(TokKind.Variable, sql.Substring(start, i - start)) { Pos = start });
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
                {
                    if (c == '0' && i + 1 < n && (sql[i + 1] == 'x' || sql[i + 1] == 'X'))
                    {
                        i += 2;
                        while (i < n && Uri.IsHexDigit(sql[i])) i++;
                        list.Add(new Tok(TokKind.Number, sql.Substring(start, i - start)) { Pos = start });
                        continue;
                    }
                    while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    if (i < n && (sql[i] == 'e' || sql[i] == 'E') && i + 1 < n && (char.IsDigit(sql[i + 1]) || ((sql[i + 1] == '-' || sql[i + 1] == '+') && i + 2 < n && char.IsDigit(sql[i + 2]))))
                    {
                        i += 2;
                        while (i < n && char.IsDigit(sql[i])) i++;
                    }
                    list.Add(new Tok(TokKind.Number, sql.Substring(start, i - start)) { Pos = start });
                    continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '#' || sql[i] == '$' || sql[i] == '@')) i++;
                    list.Add(new Tok(TokKind.Ident, sql.Substring(start, i - start)) { Pos = start });
                    continue;
                }
                // operators
                string two = i + 1 < n ? sql.Substring(i, 2) : null;
                if (two == "<>" || two == "!=" || two == "<=" || two == ">=" || two == "!<" || two == "!>" || two == "+=" || two == "-=" || two == "*=" || two == "/=" || two == "::" || two == "||")
                {
                    list.Add(new Tok(TokKind.Op, two) { Pos = start });
                    i += 2;
                    continue;
                }
                list.Add(new Tok(TokKind.Op, c.ToString()) { Pos = start });
                i++;
            }
            return list;
        }

        static string ReadQuoted(string sql, ref int i, char open, char close)
        {
            var sb = new StringBuilder();
            i++;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == close)
                {
                    if (i + 1 < sql.Length && sql[i + 1] == close) { sb.Append(close); i += 2; continue; }
                    i++;
                    return sb.ToString();
                }
                sb.Append(c);
                i++;
            }
            throw new SqlError(105, "Unclosed quotation mark after the character string '" + sb + "'.");
        }

        /// <summary>Nests the tokens by parentheses.</summary>
        public static List<Tok> Nest(List<Tok> flat)
        {
            int i = 0;
            var r = NestFrom(flat, ref i, false);
            if (i < flat.Count) throw new SqlError(102, "Incorrect syntax near ')'.");
            return r;
        }

        static List<Tok> NestFrom(List<Tok> flat, ref int i, bool inner)
        {
            var list = new List<Tok>();
            while (i < flat.Count)
            {
                var t = flat[i];
                if (t.IsOp("(")) { i++; var g = Tok.Group(NestFrom(flat, ref i, true)); g.Pos = t.Pos; list.Add(g); continue; }
                if (t.IsOp(")"))
                {
                    if (!inner) return list;
                    i++;
                    return list;
                }
                list.Add(t);
                i++;
            }
            if (inner) throw new SqlError(102, "Incorrect syntax near the end of the batch: missing ')'.");
            return list;
        }

        /// <summary>Renders tokens back as SQLite text.</summary>
        public static string Render(List<Tok> toks)
        {
            var sb = new StringBuilder();
            RenderInto(sb, toks);
            return sb.ToString();
        }

        static void RenderInto(StringBuilder sb, List<Tok> toks)
        {
            for (int k = 0; k < toks.Count; k++)
            {
                var t = toks[k];
                bool glueLeft = t.IsOp(".") || t.IsOp(",") || (k > 0 && toks[k - 1].IsOp("."));
                if (t.Kind == TokKind.Group && k > 0 && (toks[k - 1].Kind == TokKind.Ident || toks[k - 1].Kind == TokKind.QuotedIdent)) glueLeft = true;
                if (sb.Length > 0 && !glueLeft && sb[sb.Length - 1] != '(') sb.Append(' ');
                switch (t.Kind)
                {
                    case TokKind.String: sb.Append('\'').Append(t.Text.Replace("'", "''")).Append('\''); break;
                    case TokKind.QuotedIdent: sb.Append('"').Append(t.Text.Replace("\"", "\"\"")).Append('"'); break;
                    case TokKind.Group: sb.Append('('); RenderInto(sb, t.Items); sb.Append(')'); break;
                    default: sb.Append(t.Text); break;
                }
            }
        }
    }

    public class SqlError : Exception
    {
        public int Number;
        /// <summary>
        /// Every error gets severity 16 in this stub, whereas SQL Server reports syntax errors such
        /// as 102 and 105 at level 15.
        /// </summary>
        public byte Class = 16;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }
}
