// T-SQL text handling for the SQL Server stand-in: a small tokenizer, the split of a batch into
// statements, and the rewrites that turn the T-SQL forms the project sends into SQLite SQL.
using System.Globalization;
using System.Text;

namespace SqlServerStandIn;

enum TokenKind { Word, Quoted, String, Number, Variable, Op, Raw }

/// <summary>One token; Start/End locate it in the original text, LineStart says it begins a line.</summary>
sealed class Token
{
    public TokenKind Kind;
    public string Text = "";
    public int Start, End;
    public bool LineStart;

    public Token(TokenKind kind, string text) { Kind = kind; Text = text; }

    public bool Is(string word) => Kind == TokenKind.Word && Text.Equals(word, StringComparison.OrdinalIgnoreCase);
    public bool IsOp(string op) => Kind == TokenKind.Op && Text == op;
    public bool IsName => Kind == TokenKind.Word || Kind == TokenKind.Quoted;
    /// <summary>An identifier without its brackets or quotes.</summary>
    public string Name => Kind == TokenKind.Quoted ? Text[1..^1].Replace("]]", "]") : Text;
    /// <summary>A string literal's value.</summary>
    public string StringValue => Text[1..^1].Replace("''", "'");
    public override string ToString() => Text;
}

/// <summary>A statement of a batch: its tokens and its original text.</summary>
sealed record Statement(List<Token> Tokens, string Text);

static class SqlRewriter
{
    static readonly HashSet<string> StatementStarts = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT", "INSERT", "UPDATE", "DELETE", "MERGE", "CREATE", "DROP", "ALTER", "TRUNCATE", "IF", "ELSE",
        "EXEC", "EXECUTE", "GRANT", "REVOKE", "DENY", "USE", "DECLARE", "SET", "RETURN", "PRINT", "BEGIN",
        "COMMIT", "ROLLBACK", "WHILE", "RAISERROR", "THROW", "WAITFOR"
    };

    // ---------------------------------------------------------------- tokenizer

    public static List<Token> Tokenize(string s)
    {
        var tokens = new List<Token>();
        int i = 0, n = s.Length;
        bool lineStart = true;
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { if (c == '\n') lineStart = true; i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*')
            {
                int end = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                i = end < 0 ? n : end + 2;
                continue;
            }
            int start = i;
            Token t;
            if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
            {
                if (c != '\'') i++;
                int q = i++;
                while (i < n) { if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') i += 2; else break; } else i++; }
                i = Math.Min(i + 1, n);
                t = new Token(TokenKind.String, s[q..i]);
            }
            else if (c == '[')
            {
                i++;
                while (i < n) { if (s[i] == ']') { if (i + 1 < n && s[i + 1] == ']') i += 2; else break; } else i++; }
                i = Math.Min(i + 1, n);
                t = new Token(TokenKind.Quoted, s[start..i]);
            }
            else if (c == '"')
            {
                i++;
                while (i < n && s[i] != '"') i++;
                i = Math.Min(i + 1, n);
                // Double-quoted text is always read as an identifier here, which matches SQL
                // Server only while QUOTED_IDENTIFIER is ON; with it OFF, SQL Server reads
                // double-quoted text as a string literal.
                t = new Token(TokenKind.Quoted, "[" + s[(start + 1)..(i - 1)].Replace("]", "]]") + "]");
            }
            else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                {
                    i += 2;
                    while (i < n && Uri.IsHexDigit(s[i])) i++;
                }
                else
                {
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+'))
                    {
                        i += 2;
                        while (i < n && char.IsDigit(s[i])) i++;
                    }
                }
                t = new Token(TokenKind.Number, s[start..i]);
            }
            else if (c == '@')
            {
                i++;
                if (i < n && s[i] == '@') i++;
                while (i < n && IsWordChar(s[i])) i++;
                t = new Token(TokenKind.Variable, s[start..i]);
            }
            else if (char.IsLetter(c) || c == '_' || c == '#')
            {
                while (i < n && IsWordChar(s[i])) i++;
                t = new Token(TokenKind.Word, s[start..i]);
            }
            else
            {
                string two = i + 1 < n ? s.Substring(i, 2) : "";
                i += two is "<>" or "<=" or ">=" or "!=" or "!<" or "!>" or "||" ? 2 : 1;
                t = new Token(TokenKind.Op, s[start..i]);
            }
            t.Start = start;
            t.End = i;
            t.LineStart = lineStart;
            lineStart = false;
            tokens.Add(t);
        }
        return tokens;
    }

    static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$';

    // ---------------------------------------------------------------- batch split

    /// <summary>
    /// Splits a batch into statements: at GO lines, at ';', and at a line beginning with a statement
    /// keyword (outside parentheses and BEGIN…END). CREATE VIEW/PROCEDURE/FUNCTION/TRIGGER takes the rest
    /// of the batch, as in SQL Server. An IF without a statement after its condition takes the next one.
    /// </summary>
    public static List<Statement> Split(string text) => Split(text, Tokenize(text));

    public static List<Statement> Split(string text, List<Token> tokens)
    {
        var parts = new List<List<Token>>();
        var cur = new List<Token>();
        int depth = 0, block = 0;
        bool wholeRest = false;

        void Flush() { if (cur.Count > 0) parts.Add(cur); cur = new List<Token>(); depth = 0; block = 0; wholeRest = false; }

        for (int i = 0; i < tokens.Count; i++)
        {
            var t = tokens[i];
            bool nextOnNewLine = i + 1 >= tokens.Count || tokens[i + 1].LineStart;
            if (t.Is("GO") && t.LineStart && (nextOnNewLine || tokens[i + 1].Kind == TokenKind.Number)) // GO [count]
            {
                Flush();
                // The repeat count after GO is skipped, so the statements before it come out once,
                // whereas sqlcmd and Management Studio run the batch that many times.
                if (!nextOnNewLine) i++;
                continue;
            }
            if (wholeRest) { cur.Add(t); continue; }
            if (cur.Count == 0)
            {
                if (t.IsOp(";")) continue;
                cur.Add(t);
                wholeRest = IsModuleDefinition(tokens, i);
                if (t.Is("BEGIN") && !IsBeginTransaction(tokens, i)) block++;
                continue;
            }
            if (depth == 0 && block == 0)
            {
                if (t.IsOp(";")) { Flush(); continue; }
                if (t.LineStart && t.Kind == TokenKind.Word && StatementStarts.Contains(t.Text) && StartsNewStatement(cur, t))
                {
                    Flush();
                    i--;
                    continue;
                }
            }
            if (t.IsOp("(")) depth++;
            else if (t.IsOp(")")) depth = Math.Max(0, depth - 1);
            else if ((t.Is("BEGIN") && !IsBeginTransaction(tokens, i)) || t.Is("CASE")) block++;
            else if (t.Is("END")) block = Math.Max(0, block - 1);
            cur.Add(t);
        }
        Flush();

        // An IF whose condition is not followed by a statement takes the next statement as its body.
        var result = new List<Statement>();
        for (int p = 0; p < parts.Count; p++)
        {
            var toks = parts[p];
            while (toks[0].Is("IF") && IfBodyStart(toks) < 0 && p + 1 < parts.Count)
                toks = toks.Concat(parts[++p]).ToList();
            result.Add(new Statement(toks, text[toks[0].Start..toks[^1].End]));
        }
        return result;
    }

    static bool StartsNewStatement(List<Token> cur, Token t)
    {
        var first = cur[0];
        var prev = cur[^1];
        var last = LastStatementWord(cur);
        if (first.Is("MERGE")) return false;                            // WHEN … THEN UPDATE/INSERT/DELETE
        if (first.Is("IF") && IfBodyStart(cur) < 0) return false;        // the IF's body follows
        if (first.Is("IF") && t.Is("ELSE")) return false;                // … and its ELSE
        if (prev.Is("ELSE")) return false;                               // the ELSE's statement
        if (t.Is("SET") && last != null && last.Is("UPDATE")) return false; // UPDATE t \n SET …
        if (t.Is("SELECT"))
        {
            if (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT") || prev.Is("FOR")) return false;
            if (first.Is("WITH") ? last == null : last != null && last.Is("INSERT")) return false; // WITH …(…) \n SELECT, INSERT INTO t (…) \n SELECT
        }
        return true;
    }

    /// <summary>The last statement keyword outside parentheses.</summary>
    static Token? LastStatementWord(List<Token> cur)
    {
        int depth = 0;
        Token? last = null;
        foreach (var x in cur)
        {
            if (x.IsOp("(")) depth++;
            else if (x.IsOp(")")) depth--;
            else if (depth == 0 && x.Kind == TokenKind.Word && StatementStarts.Contains(x.Text)) last = x;
        }
        return last;
    }

    static bool IsBeginTransaction(List<Token> tokens, int i) =>
        i + 1 < tokens.Count && (tokens[i + 1].Is("TRAN") || tokens[i + 1].Is("TRANSACTION") || tokens[i + 1].Is("DISTRIBUTED")
                                 || tokens[i + 1].Is("DIALOG") || tokens[i + 1].Is("CONVERSATION"));

    /// <summary>CREATE/ALTER [OR ALTER] VIEW|PROC|PROCEDURE|FUNCTION|TRIGGER: returns the object type, else null.</summary>
    public static string? ModuleType(List<Token> tokens, int i = 0)
    {
        if (i >= tokens.Count || !(tokens[i].Is("CREATE") || tokens[i].Is("ALTER"))) return null;
        int k = i + 1;
        if (k + 1 < tokens.Count && tokens[k].Is("OR") && tokens[k + 1].Is("ALTER")) k += 2;
        if (k >= tokens.Count) return null;
        var w = tokens[k].Text.ToUpperInvariant();
        return w switch
        {
            "VIEW" => "VIEW",
            "PROC" or "PROCEDURE" => "PROCEDURE",
            "FUNCTION" => "FUNCTION",
            "TRIGGER" => "TRIGGER",
            _ => null
        };
    }

    static bool IsModuleDefinition(List<Token> tokens, int i) => ModuleType(tokens, i) != null;

    /// <summary>For "IF cond statement": the index of the statement's first token (the first statement keyword
    /// outside parentheses after IF), or -1 when the statement is missing.</summary>
    public static int IfBodyStart(List<Token> toks)
    {
        int depth = 0;
        for (int i = 1; i < toks.Count; i++)
        {
            var t = toks[i];
            if (t.IsOp("(")) depth++;
            else if (t.IsOp(")")) depth--;
            else if (depth == 0 && t.Kind == TokenKind.Word && StatementStarts.Contains(t.Text) && !t.Is("ELSE")) return i;
        }
        return -1;
    }

    // ---------------------------------------------------------------- rewrites

    /// <summary>What a rewrite needs from the connection: the current database, ATTACH of another one,
    /// and the SQL of the emulated sys.* catalogue views.</summary>
    public interface IContext
    {
        string Database { get; }
        /// <summary>Makes another database reachable and returns the SQLite schema name to use for it.</summary>
        string Attach(string database);
        /// <summary>The SQL of sys.&lt;name&gt;, or null when it is not emulated.</summary>
        string? CatalogView(string name);
    }

    /// <summary>The SQLite SQL of a T-SQL statement (or expression), plus the types that CASTs give to
    /// result columns (by alias, or by the expression's text when it has no alias).</summary>
    public sealed class Rewritten
    {
        public string Sql = "";
        public Dictionary<string, string> CastTypes = new(StringComparer.OrdinalIgnoreCase);
        public List<string> Variables = new();
    }

    public static Rewritten Rewrite(IEnumerable<Token> input, IContext ctx)
    {
        var t = input.Select(x => new Token(x.Kind, x.Kind == TokenKind.String && x.Text[0] != '\'' ? x.Text[1..] : x.Text)).ToList();
        var result = new Rewritten();

        RewriteNames(t, ctx);
        // Among the rewrites below, locking hints such as WITH (NOLOCK) or (UPDLOCK) are removed
        // outright, so they have none of the locking effect they have in SQL Server. Also, only a
        // '+' next to a string literal becomes '||'. A '+' between two text columns or variables
        // stays '+', which SQLite evaluates as numeric addition, whereas SQL Server concatenates.
        for (int i = 0; i < t.Count; i++)
        {
            // sys.tables, sys.columns, …
            if (t[i].Is("sys") && i + 2 < t.Count && t[i + 1].IsOp(".") && t[i + 2].IsName)
            {
                var view = ctx.CatalogView(t[i + 2].Name.ToLowerInvariant());
                if (view != null) { t.RemoveRange(i, 3); t.Insert(i, Raw("(" + view + ")")); }
            }
            // OBJECT_ID('name')
            else if (t[i].Is("OBJECT_ID") && i + 3 < t.Count && t[i + 1].IsOp("(") && t[i + 2].Kind == TokenKind.String)
            {
                int close = Matching(t, i + 1);
                var name = t[i + 2].StringValue.Split('.').Last().Trim('[', ']');
                t.RemoveRange(i, close - i + 1);
                // Only the last dot-separated part of the name is looked up, and a second argument
                // giving the object type is removed with the rest of the call. SQL Server's
                // OBJECT_ID also resolves the schema and database parts and filters by that type.
                t.Insert(i, Raw($"(SELECT object_id FROM ({ctx.CatalogView("objects")!}) WHERE name = {Quote(name)})"));
            }
            // ODBC escapes: {escape '\'} -> ESCAPE '\', {fn f(x)} -> f(x)
            else if (t[i].IsOp("{") && i + 1 < t.Count && (t[i + 1].Is("escape") || t[i + 1].Is("fn")))
            {
                int close = t.FindIndex(i, x => x.IsOp("}"));
                if (close > 0) t.RemoveAt(close);
                if (t[i + 1].Is("fn")) t.RemoveRange(i, 2); else t.RemoveAt(i);
            }
            // table hints WITH (NOLOCK)
            else if (t[i].Is("WITH") && i + 3 < t.Count && t[i + 1].IsOp("(") && IsTableHint(t[i + 2]))
                t.RemoveRange(i, Matching(t, i + 1) - i + 1);
            else if (t[i].IsOp("(") && i + 2 < t.Count && IsTableHint(t[i + 1]) && t[i + 2].IsOp(")") && i > 0 && t[i - 1].IsName)
                t.RemoveRange(i, 3);
            // functions SQLite names differently
            else if (t[i].Kind == TokenKind.Word && i + 1 < t.Count && t[i + 1].IsOp("("))
            {
                var f = t[i].Text.ToUpperInvariant();
                if (f == "ISNULL") t[i] = Raw("IFNULL");
                else if (f == "LEFT") t[i] = Raw("SS_LEFT");
                else if (f == "RIGHT") t[i] = Raw("SS_RIGHT");
                else if (f == "CONVERT") ConvertToCast(t, i);
            }
            // string concatenation with '+'
            else if (t[i].IsOp("+") && i > 0 && i + 1 < t.Count && (t[i - 1].Kind == TokenKind.String || t[i + 1].Kind == TokenKind.String))
                t[i] = Raw("||");
            else if (t[i].Kind == TokenKind.Variable)
            {
                var v = t[i].Text.ToLowerInvariant();
                // @@IDENTITY gets the same SCOPE_IDENTITY() call, whereas in SQL Server it also
                // reports identity values inserted by triggers. @@SPID is always 51, and
                // @@TRANCOUNT and @@ERROR are always 0. SQL Server instead reports the session id,
                // the number of open transactions and the last statement's error number.
                t[i] = v switch
                {
                    "@@identity" => Raw("SCOPE_IDENTITY()"),
                    "@@version" => Raw(Quote(Server.VersionText)),
                    "@@servername" => Raw(Quote(Server.Name)),
                    "@@spid" => Raw("51"),
                    "@@trancount" => Raw("0"),
                    "@@error" => Raw("0"),
                    "@@rowcount" => new Token(TokenKind.Variable, "@_rowcount"),
                    _ => new Token(TokenKind.Variable, v)
                };
            }
        }
        RewriteTop(t);
        RewriteCasts(t, result);
        result.Sql = Join(t);
        result.Variables = t.Where(x => x.Kind == TokenKind.Variable).Select(x => x.Text).Distinct().ToList();
        return result;
    }

    static bool IsTableHint(Token t) => t.Kind == TokenKind.Word && t.Text.ToUpperInvariant() is "NOLOCK" or "ROWLOCK" or "UPDLOCK"
        or "HOLDLOCK" or "READPAST" or "TABLOCK" or "TABLOCKX" or "READUNCOMMITTED" or "READCOMMITTED" or "XLOCK" or "PAGLOCK" or "SERIALIZABLE";

    /// <summary>Removes the dbo schema and turns three-part names (DB..name, DB.dbo.name) into
    /// names in the attached database.</summary>
    static void RewriteNames(List<Token> t, IContext ctx)
    {
        for (int i = 0; i < t.Count; i++)
        {
            if (!t[i].IsName) continue;
            bool dotDot = i + 3 < t.Count && t[i + 1].IsOp(".") && t[i + 2].IsOp(".") && t[i + 3].IsName;
            bool viaSchema = i + 4 < t.Count && t[i + 1].IsOp(".") && t[i + 2].IsName && t[i + 3].IsOp(".") && t[i + 4].IsName
                             && (t[i + 2].Name.Equals("dbo", StringComparison.OrdinalIgnoreCase));
            if ((dotDot || viaSchema) && (i == 0 || !t[i - 1].IsOp(".")))
            {
                var db = t[i].Name;
                var name = t[dotDot ? i + 3 : i + 4];
                t.RemoveRange(i, dotDot ? 4 : 5);
                if (db.Trim().Equals(ctx.Database, StringComparison.OrdinalIgnoreCase))
                    t.Insert(i, name);
                else
                    t.InsertRange(i, new[] { Raw(QuoteName(ctx.Attach(db))), new Token(TokenKind.Op, "."), name });
                continue;
            }
            if (t[i].Name.Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 2 < t.Count && t[i + 1].IsOp(".") && t[i + 2].IsName
                && (i == 0 || !t[i - 1].IsOp(".")))
                t.RemoveRange(i, 2);
        }
    }

    /// <summary>SELECT [DISTINCT] TOP (n) … → SELECT [DISTINCT] … LIMIT n, at the end of that SELECT.</summary>
    static void RewriteTop(List<Token> t)
    {
        for (int i = 1; i < t.Count; i++)
        {
            if (i + 1 >= t.Count || !t[i].Is("TOP") || !(t[i - 1].Is("SELECT") || t[i - 1].Is("DISTINCT") || t[i - 1].Is("ALL"))) continue;
            int argEnd = t[i + 1].IsOp("(") ? Matching(t, i + 1) : i + 1;
            var arg = t.GetRange(i + 1, argEnd - i);
            int remove = argEnd - i + 1;
            bool percent = argEnd + 1 < t.Count && t[argEnd + 1].Is("PERCENT");
            if (percent) remove++;
            // WITH TIES is removed, so the LIMIT returns exactly n rows, whereas SQL Server also
            // returns the rows that tie with the last one under the ORDER BY.
            if (argEnd + 2 < t.Count && t[argEnd + 1 + (percent ? 1 : 0)].Is("WITH") && t[argEnd + 2 + (percent ? 1 : 0)].Is("TIES")) remove += 2;
            t.RemoveRange(i, remove);
            // A PERCENT row goal is dropped with no LIMIT put in its place, so any percentage
            // returns every row, whereas SQL Server returns only that share of the rows.
            if (percent) continue; // TOP 100 PERCENT: everything
            int depth = 0, k = i;
            for (; k < t.Count; k++)
            {
                if (t[k].IsOp("(")) depth++;
                else if (t[k].IsOp(")")) { if (depth == 0) break; depth--; }
                else if (depth == 0 && t[k].IsOp(";")) break;
            }
            t.Insert(k, Raw("LIMIT " + Join(arg)));
        }
    }

    /// <summary>CONVERT(type, expr[, style]) → CAST(expr AS type).</summary>
    static void ConvertToCast(List<Token> t, int i)
    {
        int close = Matching(t, i + 1);
        var args = SplitTopLevel(t, i + 2, close);
        if (args.Count < 2) return;
        // A third CONVERT argument, the style, is dropped, whereas SQL Server uses it to choose
        // the date or number format of the result.
        var replacement = new List<Token> { new(TokenKind.Word, "CAST"), new(TokenKind.Op, "(") };
        replacement.AddRange(args[1]);
        replacement.Add(new Token(TokenKind.Word, "AS"));
        replacement.AddRange(args[0]);
        replacement.Add(new Token(TokenKind.Op, ")"));
        t.RemoveRange(i, close - i + 1);
        t.InsertRange(i, replacement);
    }

    /// <summary>CAST(x AS sqlservertype) → CAST(x AS sqlitetype), remembering the SQL Server type for the column.</summary>
    static void RewriteCasts(List<Token> t, Rewritten result)
    {
        for (int i = 0; i + 1 < t.Count; i++)
        {
            if (!t[i].Is("CAST") || !t[i + 1].IsOp("(")) continue;
            int close = Matching(t, i + 1);
            int asAt = -1, depth = 0;
            for (int k = i + 2; k < close; k++)
            {
                if (t[k].IsOp("(")) depth++;
                else if (t[k].IsOp(")")) depth--;
                else if (depth == 0 && t[k].Is("AS")) asAt = k;
            }
            if (asAt < 0) continue;
            var typeText = TypeText(t.GetRange(asAt + 1, close - asAt - 1));
            var type = SqlType.Parse(typeText);
            t.RemoveRange(asAt + 1, close - asAt - 1);
            t.Insert(asAt + 1, Raw(type?.SqliteCastType ?? typeText));
            close = asAt + 2;
            if (type == null) continue;
            result.CastTypes[Join(t.GetRange(i, close - i + 1))] = typeText;
            int a = EnclosingCaseEnd(t, close) + 1; // CASE WHEN … THEN CAST(1 AS bit) ELSE … END AS [C1]: the CASE's alias
            if (a < t.Count && t[a].Is("AS")) a++;
            if (a < t.Count && (t[a].Kind == TokenKind.Quoted || (t[a].Kind == TokenKind.Word && !IsClauseWord(t[a]))))
                result.CastTypes.TryAdd(t[a].Name, typeText);
        }
    }

    /// <summary>The END of the CASE that encloses the expression ending at <paramref name="at"/>, else <paramref name="at"/>.</summary>
    static int EnclosingCaseEnd(List<Token> t, int at)
    {
        int depth = 0, cases = 0;
        for (int k = at + 1; k < t.Count; k++)
        {
            if (t[k].IsOp("(")) depth++;
            else if (t[k].IsOp(")")) { if (depth-- == 0) break; }
            else if (depth > 0) continue;
            else if (t[k].Is("CASE")) cases++;
            else if (t[k].Is("END")) { if (cases-- == 0) return k; }
            else if (cases == 0 && (t[k].IsOp(",") || t[k].Is("FROM") || t[k].Is("AS"))) break;
        }
        return at;
    }

    static bool IsClauseWord(Token t) => t.Text.ToUpperInvariant() is "FROM" or "WHERE" or "AND" or "OR" or "ORDER" or "GROUP"
        or "HAVING" or "UNION" or "THEN" or "ELSE" or "END" or "WHEN" or "AS" or "IS" or "IN" or "LIKE" or "NOT" or "ON" or "JOIN"
        or "LEFT" or "INNER" or "CROSS" or "OUTER" or "LIMIT" or "COLLATE" or "BETWEEN" or "ASC" or "DESC";

    /// <summary>The text of a type written as tokens: "[numeric] (19, 5)" → "numeric(19,5)".</summary>
    public static string TypeText(IEnumerable<Token> tokens) =>
        string.Concat(tokens.Select(x => x.Kind == TokenKind.Quoted ? x.Name : x.Text));

    // ---------------------------------------------------------------- CREATE TABLE

    /// <summary>
    /// Rewrites the column list of CREATE TABLE (or the column of ALTER TABLE … ADD): SQL Server types kept
    /// as declared types (varchar(max) → varchar(-1)), text columns compared as SQL Server does (case and
    /// trailing blanks ignored), datetime columns compared as dates, an IDENTITY column becomes SQLite's
    /// INTEGER PRIMARY KEY AUTOINCREMENT (the table's own primary key then becomes UNIQUE), and storage
    /// clauses (CLUSTERED, ON [PRIMARY], WITH (…)) are dropped.
    /// </summary>
    public static List<Token> RewriteColumnDefinitions(List<Token> t, int open, out long identitySeed)
    {
        identitySeed = 0;
        int close = Matching(t, open);
        var items = SplitTopLevel(t, open + 1, close);
        bool hasIdentity = items.Any(it => it.Any(x => x.Is("IDENTITY")));
        var output = new List<Token>();
        foreach (var item in items)
        {
            if (output.Count > 0) output.Add(new Token(TokenKind.Op, ","));
            if (item.Count == 0) continue;
            var first = item[0];
            if (first.Kind == TokenKind.Word && first.Text.ToUpperInvariant() is "CONSTRAINT" or "PRIMARY" or "UNIQUE" or "CHECK" or "FOREIGN" or "INDEX")
            {
                output.AddRange(CleanConstraint(item, hasIdentity));
                continue;
            }
            output.Add(first);
            int k = 1;
            int typeEnd = k;
            if (typeEnd < item.Count && item[typeEnd].IsName && !item[typeEnd].Is("AS")) typeEnd++;
            if (typeEnd < item.Count && item[typeEnd].IsOp("(")) typeEnd = Matching(item, typeEnd) + 1;
            var typeText = TypeText(item.GetRange(k, typeEnd - k)).Replace("(max)", "(-1)", StringComparison.OrdinalIgnoreCase);
            var rest = item.GetRange(typeEnd, item.Count - typeEnd);
            int identity = rest.FindIndex(x => x.Is("IDENTITY"));
            if (identity >= 0)
            {
                // Only the seed of IDENTITY(seed, increment) is read and the increment is ignored,
                // whereas SQL Server steps each new identity value by that increment.
                if (identity + 2 < rest.Count && rest[identity + 1].IsOp("(") && rest[identity + 2].Kind == TokenKind.Number)
                    identitySeed = long.Parse(rest[identity + 2].Text, CultureInfo.InvariantCulture);
                else identitySeed = 1;
                output.Add(Raw("INTEGER PRIMARY KEY AUTOINCREMENT"));
                continue;
            }
            output.Add(Raw(typeText));
            var type = SqlType.Parse(typeText);
            // Every text column gets the SQLSERVER collation, and any COLLATE clause it declares
            // is skipped in the loop below, so a case-sensitive collation that SQL Server would
            // honour is not kept.
            if (type != null && type.IsText) output.Add(Raw("COLLATE SQLSERVER"));
            if (type != null && type.IsDate) output.Add(Raw("COLLATE SQLDATE"));
            for (int r = 0; r < rest.Count; r++)
            {
                var x = rest[r];
                if (x.Is("COLLATE")) { r++; continue; }
                if (x.Is("CLUSTERED") || x.Is("NONCLUSTERED") || x.Is("ROWGUIDCOL") || x.Is("SPARSE")) continue;
                if (x.Is("PRIMARY") && hasIdentity) { output.Add(Raw("UNIQUE")); r++; continue; }
                // GETDATE() and SYSDATETIME() defaults become SQLite's CURRENT_TIMESTAMP, which is
                // UTC without fractional seconds, whereas both SQL Server functions give the
                // server's local time.
                if (x.Is("getdate") || x.Is("sysdatetime")) { output.Add(Raw("CURRENT_TIMESTAMP")); r += 2; continue; }
                output.Add(x);
            }
        }
        var all = t.GetRange(0, open + 1);
        all.AddRange(output);
        all.Add(new Token(TokenKind.Op, ")")); // anything after the list (ON [PRIMARY], …) is dropped
        return all;
    }

    static IEnumerable<Token> CleanConstraint(List<Token> item, bool hasIdentity)
    {
        for (int i = 0; i < item.Count; i++)
        {
            var x = item[i];
            if (x.Is("CLUSTERED") || x.Is("NONCLUSTERED")) continue;
            if (x.Is("WITH") && i + 1 < item.Count && item[i + 1].IsOp("(")) { i = Matching(item, i + 1); continue; }
            if (x.Is("ON") && i + 1 < item.Count && item[i + 1].IsName && !item[i + 1].Is("DELETE") && !item[i + 1].Is("UPDATE")) { i++; continue; }
            if (x.Is("PRIMARY") && hasIdentity && i + 1 < item.Count && item[i + 1].Is("KEY")) { yield return Raw("UNIQUE"); i++; continue; }
            yield return x;
        }
    }

    // ---------------------------------------------------------------- helpers

    public static Token Raw(string text) => new(TokenKind.Raw, text);

    public static string Quote(string s) => "'" + s.Replace("'", "''") + "'";
    public static string QuoteName(string s) => "[" + s.Replace("]", "]]") + "]";

    /// <summary>The index of the parenthesis that closes the one at <paramref name="open"/>.</summary>
    public static int Matching(List<Token> t, int open)
    {
        int depth = 0;
        for (int i = open; i < t.Count; i++)
        {
            if (t[i].IsOp("(")) depth++;
            else if (t[i].IsOp(")") && --depth == 0) return i;
        }
        return t.Count - 1;
    }

    /// <summary>Splits t[from..to) at commas outside parentheses.</summary>
    public static List<List<Token>> SplitTopLevel(List<Token> t, int from, int to)
    {
        var list = new List<List<Token>> { new() };
        int depth = 0;
        for (int i = from; i < to; i++)
        {
            if (t[i].IsOp("(")) depth++;
            else if (t[i].IsOp(")")) depth--;
            if (depth == 0 && t[i].IsOp(",")) { list.Add(new List<Token>()); continue; }
            list[^1].Add(t[i]);
        }
        return list;
    }

    public static string Join(IEnumerable<Token> tokens)
    {
        var sb = new StringBuilder();
        foreach (var x in tokens)
        {
            if (sb.Length > 0) sb.Append(' ');
            sb.Append(x.Kind == TokenKind.String && x.Text[0] != '\'' ? x.Text[1..] : x.Text);
        }
        return sb.ToString();
    }
}
