// One client connection's SQL work for the SQL Server stand-in: runs T-SQL batches on SQLite (one file per
// database), keeps CREATE VIEW/PROCEDURE/FUNCTION/TRIGGER by name and records T-SQL-only statements in the
// STANDIN database, and emulates the sys.* catalogue views the project asks.
using System.Data;
using System.Globalization;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

/// <summary>A SQL Server error (number, message) for the ERROR token.</summary>
sealed class SqlServerError(int number, string message) : Exception(message)
{
    public int Number { get; } = number;
}

sealed class ResultSet
{
    public List<(string Name, SqlType Type)> Columns = new();
    public List<object?[]> Rows = new();
}

/// <summary>What one statement gave: rows, a row count, a database change or an error.</summary>
sealed class StatementResult
{
    public ResultSet? Rows;
    public long Count = -1;
    public byte Command = 0xC1;   // DONE's CurCmd: 0xC1 SELECT, 0xC3 INSERT, 0xC4 DELETE, 0xC5 UPDATE
    public (string Old, string New)? DatabaseChange;
    public SqlServerError? Error;
}

/// <summary>The database files: one SQLite file per database name in the data folder, seeded on creation.</summary>
static class Databases
{
    public const string StandIn = "STANDIN";
    public static string DataDir = "";
    public static string SeedDir = "";
    static readonly object Gate = new();

    public static string PathOf(string database)
    {
        // Names that differ only in punctuation share one file here, so A.B and A_B are the same
        // database, where SQL Server keeps them apart.
        var safe = new string(database.Trim().Select(c => char.IsLetterOrDigit(c) || c is '_' or '-' ? c : '_').ToArray());
        return Path.Combine(DataDir, safe.ToUpperInvariant() + ".sqlite");
    }

    /// <summary>Creates the database's file when it does not exist yet, applying seed/&lt;name&gt;.sql if there is one.</summary>
    public static void Ensure(string database)
    {
        database = database.Trim();
        lock (Gate)
        {
            var path = PathOf(database);
            if (File.Exists(path)) return;
            using (var c = OpenFile(path))
            {
                Execute(c, "PRAGMA journal_mode=WAL");
                if (database.Equals(StandIn, StringComparison.OrdinalIgnoreCase))
                    Execute(c, """
                        CREATE TABLE ObjectDefinitions (DatabaseName nvarchar(128) COLLATE SQLSERVER NOT NULL,
                            ObjectType nvarchar(20) COLLATE SQLSERVER NOT NULL, Name nvarchar(128) COLLATE SQLSERVER NOT NULL,
                            Definition nvarchar(-1) COLLATE SQLSERVER NOT NULL);
                        CREATE TABLE RecordedStatements (Id integer PRIMARY KEY AUTOINCREMENT,
                            DatabaseName nvarchar(128) COLLATE SQLSERVER NOT NULL, Statement nvarchar(-1) COLLATE SQLSERVER NOT NULL);
                        """);
            }
            var seed = Directory.Exists(SeedDir)
                ? Directory.GetFiles(SeedDir, "*.sql").FirstOrDefault(f => Path.GetFileNameWithoutExtension(f).Equals(database, StringComparison.OrdinalIgnoreCase))
                : null;
            if (seed == null) return;
            using var session = new Session(database);
            var failures = session.ExecuteBatch(File.ReadAllText(seed), null, continueOnError: true).Where(r => r.Error != null).ToList();
            foreach (var f in failures) Console.Error.WriteLine($"seed {Path.GetFileName(seed)}: {f.Error!.Message}");
            Console.WriteLine($"created database {database} from {Path.GetFileName(seed)}" + (failures.Count > 0 ? $" ({failures.Count} statements failed)" : ""));
        }
    }

    static SqliteConnection OpenFile(string path)
    {
        var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false, DefaultTimeout = 60 }.ToString());
        c.Open();
        RegisterCollations(c);
        return c;
    }

    /// <summary>Opens a session's connection: the database as main, STANDIN attached, SQL Server functions added.</summary>
    public static SqliteConnection Open(Session session)
    {
        Ensure(session.Database);
        var c = OpenFile(PathOf(session.Database));
        Execute(c, "PRAGMA synchronous=NORMAL");
        using (var attach = c.CreateCommand())
        {
            attach.CommandText = $"ATTACH DATABASE $path AS {StandIn}";
            attach.Parameters.AddWithValue("$path", PathOf(StandIn));
            attach.ExecuteNonQuery();
        }
        RegisterFunctions(c, session);
        return c;
    }

    public static void Execute(SqliteConnection c, string sql)
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }

    /// <summary>SQL Server compares text ignoring case and trailing blanks (SQL_Latin1_General_CP1_CI_AS),
    /// and datetime values as dates whatever their text looks like.</summary>
    static void RegisterCollations(SqliteConnection c)
    {
        c.CreateCollation("SQLSERVER", (a, b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase));
        c.CreateCollation("SQLDATE", (a, b) =>
            SqlType.TryParseDate(a, out var x) && SqlType.TryParseDate(b, out var y) ? x.CompareTo(y) : string.CompareOrdinal(a, b));
    }

    /// <summary>The SQL Server functions the project's statements use that SQLite lacks.</summary>
    static void RegisterFunctions(SqliteConnection c, Session session)
    {
        static bool IsNull(object? v) => v is null or DBNull;
        c.CreateFunction("LEN", (object? s) => IsNull(s) ? null : (object)(long)SqlType.ToText(s!).TrimEnd(' ').Length, true);
        c.CreateFunction("GETDATE", () => DateTime.Now.ToString(SqlType.DateFormat, CultureInfo.InvariantCulture));
        c.CreateFunction("SYSDATETIME", () => DateTime.Now.ToString(SqlType.DateFormat, CultureInfo.InvariantCulture));
        c.CreateFunction("GETUTCDATE", () => DateTime.UtcNow.ToString(SqlType.DateFormat, CultureInfo.InvariantCulture));
        c.CreateFunction("NEWID", () => Guid.NewGuid().ToString().ToUpperInvariant());
        c.CreateFunction("DB_NAME", () => session.Database);
        c.CreateFunction("SCOPE_IDENTITY", () => session.LastIdentity);
        c.CreateFunction("SERVERPROPERTY", (string? name) => Server.Property(name ?? ""));
        c.CreateFunction("CHARINDEX", (object? find, object? s) => CharIndex(find, s, 1), true);
        c.CreateFunction("CHARINDEX", (object? find, object? s, long start) => CharIndex(find, s, start), true);
        // A negative length is clamped to 0 here and gives an empty string; SQL Server's LEFT and
        // RIGHT raise an invalid length error instead.
        c.CreateFunction("SS_LEFT", (object? s, long n) => IsNull(s) ? null : SqlType.ToText(s!)[..(int)Math.Clamp(n, 0, SqlType.ToText(s!).Length)], true);
        c.CreateFunction("SS_RIGHT", (object? s, long n) =>
        {
            if (IsNull(s)) return null;
            var t = SqlType.ToText(s!);
            return t[(t.Length - (int)Math.Clamp(n, 0, t.Length))..];
        }, true);
        // A negative count gives an empty string here; SQL Server's SPACE and REPLICATE return
        // NULL for it.
        c.CreateFunction("SPACE", (long n) => new string(' ', (int)Math.Max(0, n)), true);
        c.CreateFunction("REPLICATE", (object? s, long n) => IsNull(s) ? null : string.Concat(Enumerable.Repeat(SqlType.ToText(s!), (int)Math.Max(0, n))), true);
        c.CreateFunction("STR", (object? x) => IsNull(x) ? null : Math.Round(SqlType.ToDouble(x!)).ToString(CultureInfo.InvariantCulture).PadLeft(10), true);
        c.CreateFunction("SYS_OID", (string name) => ObjectId(name), true);
    }

    static object? CharIndex(object? find, object? s, long start)
    {
        if (find is null or DBNull || s is null or DBNull) return null;
        var text = SqlType.ToText(s);
        int from = (int)Math.Clamp(start - 1, 0, text.Length);
        return (long)(text.IndexOf(SqlType.ToText(find), from, StringComparison.OrdinalIgnoreCase) + 1);
    }

    /// <summary>A stable object_id for a name (FNV-1a of the upper-cased name).</summary>
    public static long ObjectId(string name)
    {
        uint h = 2166136261;
        foreach (char ch in name.ToUpperInvariant()) { h ^= ch; h *= 16777619; }
        return (h & 0x3FFFFFFF) + 1000;
    }
}

sealed class Session : SqlRewriter.IContext, IDisposable
{
    public string LoginDatabase { get; }
    public string Database { get; private set; }
    public object? LastIdentity { get; private set; }

    SqliteConnection _connection;
    readonly HashSet<string> _attached = new(StringComparer.OrdinalIgnoreCase);
    Dictionary<string, object?> _variables = new(StringComparer.OrdinalIgnoreCase);
    List<StatementResult> _results = new();
    string _batch = "";
    bool _returned;
    long _lastRowCount;

    public Session(string database)
    {
        LoginDatabase = Database = database.Trim(); // SQL Server ignores trailing blanks in names
        _connection = Databases.Open(this);
    }

    public void Dispose() => _connection.Dispose();

    /// <summary>sp_reset_connection (a pooled connection taken again): back to the login's database.</summary>
    public void Reset()
    {
        // Only the identity and the database are reset; SQL Server's sp_reset_connection also
        // drops the session's temporary tables and restores SET options.
        LastIdentity = null;
        if (Database != LoginDatabase) ChangeDatabase(LoginDatabase);
    }

    void ChangeDatabase(string database)
    {
        Databases.Ensure(database);
        _connection.Dispose();
        _attached.Clear();
        Database = database.Trim();
        _connection = Databases.Open(this);
    }

    // ---------------------------------------------------------------- transactions (TDS transaction manager requests)

    public void BeginTransaction() => Databases.Execute(_connection, "BEGIN");
    public void EndTransaction(bool commit)
    {
        // COMMIT or ROLLBACK without an open transaction is silently ignored here; SQL Server
        // answers it with an error.
        try { Databases.Execute(_connection, commit ? "COMMIT" : "ROLLBACK"); }
        catch (SqliteException) { /* no transaction open */ }
    }

    // ---------------------------------------------------------------- batches

    /// <summary>Runs a batch (a SQL batch, or sp_executesql's statement with its parameters).</summary>
    public List<StatementResult> ExecuteBatch(string text, Dictionary<string, object?>? parameters, bool continueOnError = false)
    {
        _variables = new Dictionary<string, object?>(StringComparer.OrdinalIgnoreCase);
        if (parameters != null)
            foreach (var (name, value) in parameters) _variables[name.StartsWith('@') ? name : "@" + name] = value;
        _results = new List<StatementResult>();
        _returned = false;
        _batch = text;
        if (Server.Trace)
            Console.Error.WriteLine($"[{Database}] {text}" + (parameters is { Count: > 0 } ? "  -- " + string.Join(", ", parameters.Select(p => $"{p.Key}={p.Value}")) : ""));
        foreach (var statement in SqlRewriter.Split(text))
        {
            // After the first failed statement, the rest of the batch is skipped unless
            // continueOnError is set; SQL Server runs on after statement-level errors such as a
            // key violation.
            if (_returned || (!continueOnError && _results.Any(r => r.Error != null))) break;
            Run(statement.Tokens);
        }
        return _results;
    }

    /// <summary>Records an RPC call of a procedure other than sp_executesql (procedures are not run).</summary>
    public void RecordCall(string statement) => Record(statement);

    void Run(List<Token> tokens)
    {
        try { Execute(tokens); }
        catch (SqlServerError e) { _results.Add(new StatementResult { Error = e }); }
        catch (SqliteException e) { _results.Add(new StatementResult { Error = Translate(e) }); }
        catch (FormatException e) { _results.Add(new StatementResult { Error = new SqlServerError(241, e.Message) }); }
        catch (InvalidCastException e) { _results.Add(new StatementResult { Error = new SqlServerError(245, e.Message) }); }
    }

    string TextOf(List<Token> tokens) => _batch[tokens[0].Start..tokens[^1].End];

    void Execute(List<Token> t)
    {
        if (t.Count == 0) return;
        var first = t[0].Kind == TokenKind.Word ? t[0].Text.ToUpperInvariant() : "";
        var second = t.Count > 1 ? t[1].Text.ToUpperInvariant() : "";
        switch (first)
        {
            case "SELECT" or "INSERT" or "UPDATE" or "DELETE" or "WITH":
                RunSql(t);
                break;
            case "IF":
                ExecuteIf(t);
                break;
            case "BEGIN" when second is not ("TRAN" or "TRANSACTION" or "DISTRIBUTED" or "TRY" or "CATCH"):
                foreach (var inner in SqlRewriter.Split(_batch, t.GetRange(1, t.Count - (t[^1].Is("END") ? 2 : 1))))
                {
                    if (_returned || _results.Any(r => r.Error != null)) break;
                    Execute(inner.Tokens);
                }
                break;
            case "USE":
                var old = Database;
                // USE of an unknown name creates an empty database here; SQL Server fails with
                // error 911, database does not exist.
                ChangeDatabase(t[1].Name);
                _results.Add(new StatementResult { DatabaseChange = (old, Database) });
                break;
            case "RETURN":
                _returned = true;
                break;
            case "CREATE" or "ALTER" when SqlRewriter.ModuleType(t) is { } type:
                KeepModule(t, type);
                break;
            case "CREATE" when second == "TABLE":
                CreateTable(t);
                break;
            case "CREATE" when t.Take(5).Any(x => x.Is("INDEX")):
                CreateIndex(t);
                break;
            case "ALTER" when second == "TABLE" && t.Count > 4 && t.Any(x => x.Is("ADD")) && !t.Any(x => x.Is("CONSTRAINT")):
                AlterTableAdd(t);
                break;
            case "DROP" when second is "VIEW" or "PROC" or "PROCEDURE" or "FUNCTION" or "TRIGGER":
                DropModule(t, second is "PROC" ? "PROCEDURE" : second);
                break;
            case "DROP" when second is "TABLE" or "INDEX":
                DropTableOrIndex(t, second);
                break;
            case "TRUNCATE" when second == "TABLE":
                // Emulated as DELETE, which leaves the AUTOINCREMENT counter where it was; SQL
                // Server's TRUNCATE TABLE resets the identity to its seed.
                RunSql(new List<Token> { SqlRewriter.Raw("DELETE"), SqlRewriter.Raw("FROM") }.Concat(t.Skip(2)).ToList());
                break;
            case "MERGE":
                Merge(t);
                break;
            case "DECLARE" when !t.Any(x => x.Is("TABLE") || x.Is("CURSOR")):
                foreach (var item in SqlRewriter.SplitTopLevel(t, 1, t.Count))
                {
                    int eq = item.FindIndex(x => x.IsOp("="));
                    // The declared type is ignored, and the value keeps whatever type SQLite gives
                    // it; SQL Server converts it to the declared type, so DECLARE @n INT = '5'
                    // holds the text '5' here but the number 5 there.
                    _variables[item[0].Text] = eq < 0 ? null : Scalar(Select(item.Skip(eq + 1)));
                }
                break;
            case "SET" when second.StartsWith('@') && t.Count > 3 && t[2].IsOp("="):
                _variables[t[1].Text] = Scalar(Select(t.Skip(3)));
                break;
            default:
                Record(TextOf(t));
                break;
        }
    }

    static List<Token> Select(IEnumerable<Token> expression) => new List<Token> { SqlRewriter.Raw("SELECT") }.Concat(expression).ToList();

    // ---------------------------------------------------------------- IF

    void ExecuteIf(List<Token> t)
    {
        int bodyAt = SqlRewriter.IfBodyStart(t);
        if (bodyAt < 0) throw new SqlServerError(102, "Incorrect syntax near the end of the batch.");
        var condition = new List<Token> { SqlRewriter.Raw("SELECT CASE WHEN") };
        condition.AddRange(t.GetRange(1, bodyAt - 1));
        condition.Add(SqlRewriter.Raw("THEN 1 ELSE 0 END"));
        bool holds = Convert.ToInt64(Scalar(condition) ?? 0L) == 1;

        // IF cond statement [ELSE statement]: ELSE outside parentheses and BEGIN…END / CASE…END
        int depth = 0, block = 0, elseAt = -1;
        for (int i = bodyAt; i < t.Count && elseAt < 0; i++)
        {
            var x = t[i];
            if (x.IsOp("(")) depth++;
            else if (x.IsOp(")")) depth--;
            else if (x.Is("BEGIN") || x.Is("CASE")) block++;
            else if (x.Is("END")) block--;
            else if (x.Is("ELSE") && depth == 0 && block == 0) elseAt = i;
        }
        var chosen = holds
            ? t.GetRange(bodyAt, (elseAt < 0 ? t.Count : elseAt) - bodyAt)
            : elseAt < 0 ? new List<Token>() : t.GetRange(elseAt + 1, t.Count - elseAt - 1);
        if (chosen.Count > 0) Execute(chosen);
    }

    // ---------------------------------------------------------------- plain SQL

    void RunSql(List<Token> t)
    {
        var rewritten = SqlRewriter.Rewrite(t, this);
        using var command = Command(rewritten);
        using var reader = command.ExecuteReader();
        if (reader.FieldCount > 0)
        {
            var result = ReadResult(reader, rewritten);
            _lastRowCount = result.Rows.Count;
            _results.Add(new StatementResult { Rows = result, Count = result.Rows.Count, Command = 0xC1 });
            return;
        }
        reader.Close();
        long count = Math.Max(0, reader.RecordsAffected);
        _lastRowCount = count;
        var verb = t[0].Text.ToUpperInvariant();
        if (verb == "INSERT" && count > 0) NoteIdentity(rewritten);
        _results.Add(new StatementResult { Count = count, Command = verb switch { "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0xC3 } });
    }

    /// <summary>After an INSERT into a table with an IDENTITY column: SCOPE_IDENTITY() is the new row's.</summary>
    void NoteIdentity(SqlRewriter.Rewritten rewritten)
    {
        var t = SqlRewriter.Tokenize(rewritten.Sql);
        int i = 1;
        if (i < t.Count && t[i].Is("INTO")) i++;
        if (i >= t.Count || !t[i].IsName) return;
        string schema = "main", table = t[i].Name;
        if (i + 2 < t.Count && t[i + 1].IsOp(".") && t[i + 2].IsName) { schema = t[i].Name; table = t[i + 2].Name; }
        using var command = _connection.CreateCommand();
        command.CommandText = $"SELECT sql FROM {SqlRewriter.QuoteName(schema)}.sqlite_master WHERE type = 'table' AND name = $name COLLATE NOCASE";
        command.Parameters.AddWithValue("$name", table);
        if (command.ExecuteScalar() is string sql && sql.Contains("AUTOINCREMENT", StringComparison.OrdinalIgnoreCase))
            LastIdentity = Scalar("SELECT last_insert_rowid()");
    }

    SqliteCommand Command(SqlRewriter.Rewritten rewritten)
    {
        var command = _connection.CreateCommand();
        command.CommandText = rewritten.Sql;
        foreach (var name in rewritten.Variables)
        {
            if (command.Parameters.Contains(name)) continue;
            object? value;
            if (name == "@_rowcount") value = _lastRowCount;
            else if (!_variables.TryGetValue(name, out value)) throw new SqlServerError(137, $"Must declare the scalar variable \"{name}\".");
            command.Parameters.AddWithValue(name, SqlType.ToSqlite(value));
        }
        return command;
    }

    object? Scalar(List<Token> t)
    {
        using var command = Command(SqlRewriter.Rewrite(t, this));
        var value = command.ExecuteScalar();
        return value is DBNull ? null : value;
    }

    object? Scalar(string sql) => Scalar(SqlRewriter.Tokenize(sql));

    long NonQuery(List<Token> t)
    {
        var rewritten = SqlRewriter.Rewrite(t, this);
        using var command = Command(rewritten);
        long count = command.ExecuteNonQuery();
        if (rewritten.Sql.StartsWith("INSERT", StringComparison.OrdinalIgnoreCase) && count > 0) NoteIdentity(rewritten);
        return count;
    }

    /// <summary>Reads all rows, and gives each column its SQL Server type: the declared type of the table
    /// column it comes from, else the type of a CAST, else one that fits its values.</summary>
    ResultSet ReadResult(SqliteDataReader reader, SqlRewriter.Rewritten rewritten)
    {
        var schema = reader.GetSchemaTable();
        var declared = new string?[reader.FieldCount];
        var tableInfo = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < reader.FieldCount; i++)
        {
            var row = schema.Rows[i];
            var table = row["BaseTableName"] as string;
            var column = row["BaseColumnName"] as string;
            var catalog = row["BaseCatalogName"] as string ?? "main";
            if (string.IsNullOrEmpty(table) || string.IsNullOrEmpty(column)) continue;
            var key = catalog + "." + table;
            if (!tableInfo.TryGetValue(key, out var columns))
            {
                columns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                using var pragma = _connection.CreateCommand();
                pragma.CommandText = "SELECT name, type FROM pragma_table_info($table, $schema)";
                pragma.Parameters.AddWithValue("$table", table);
                pragma.Parameters.AddWithValue("$schema", catalog);
                using var r = pragma.ExecuteReader();
                while (r.Read()) columns[r.GetString(0)] = r.GetString(1);
                tableInfo[key] = columns;
            }
            declared[i] = columns.GetValueOrDefault(column);
        }

        var result = new ResultSet();
        while (reader.Read())
        {
            var values = new object?[reader.FieldCount];
            for (int i = 0; i < values.Length; i++) values[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
            result.Rows.Add(values);
        }
        for (int i = 0; i < reader.FieldCount; i++)
        {
            var name = reader.GetName(i);
            var type = SqlType.Parse(declared[i])
                       ?? SqlType.Parse(rewritten.CastTypes.GetValueOrDefault(name))
                       ?? SqlType.FromValues(result.Rows.Select(r => r[i]));
            // Names with a parenthesis or a blank are sent empty, as SQL Server does for an
            // unaliased COUNT(*); an alias such as [my col] also loses its name here, where SQL
            // Server keeps it.
            result.Columns.Add((name.Contains('(') || name.Contains(' ') ? "" : name, type));
        }
        return result;
    }

    // ---------------------------------------------------------------- DDL

    void CreateTable(List<Token> t)
    {
        var rewritten = SqlRewriter.Rewrite(t, this);
        var tokens = SqlRewriter.Tokenize(rewritten.Sql);
        int open = tokens.FindIndex(x => x.IsOp("("));
        if (open < 0) throw new SqlServerError(102, "Incorrect syntax near the end of CREATE TABLE.");
        string schema = "main", table = tokens[open - 1].Name;
        if (open >= 4 && tokens[open - 2].IsOp(".")) schema = tokens[open - 3].Name;
        if (schema == "main") CheckNameIsFree(table);
        var sql = SqlRewriter.Join(SqlRewriter.RewriteColumnDefinitions(tokens, open, out long seed));
        Databases.Execute(_connection, sql);
        if (seed > 1)
            Databases.Execute(_connection, $"INSERT INTO {SqlRewriter.QuoteName(schema)}.sqlite_sequence (name, seq) VALUES ({SqlRewriter.Quote(table)}, {seed - 1})");
        _results.Add(new StatementResult { Command = 0xC6 });
    }

    void AlterTableAdd(List<Token> t)
    {
        int add = t.FindIndex(x => x.Is("ADD"));
        var head = SqlRewriter.Rewrite(t.Take(add), this).Sql;
        foreach (var column in SqlRewriter.SplitTopLevel(t, add + 1, t.Count))
        {
            var wrapped = new List<Token> { SqlRewriter.Raw("X"), new(TokenKind.Op, "(") };
            wrapped.AddRange(column);
            wrapped.Add(new Token(TokenKind.Op, ")"));
            var definition = SqlRewriter.RewriteColumnDefinitions(wrapped, 1, out _);
            Databases.Execute(_connection, head + " ADD COLUMN " + SqlRewriter.Join(definition.Skip(2).SkipLast(1)));
        }
        _results.Add(new StatementResult());
    }

    void CreateIndex(List<Token> t)
    {
        var kept = new List<Token>();
        for (int i = 0; i < t.Count; i++)
        {
            // CLUSTERED and NONCLUSTERED are dropped, as are INCLUDE and WITH lists and the ON
            // filegroup. SQL Server would order the table by a clustered index and keep the
            // included columns in the index.
            if (t[i].Is("CLUSTERED") || t[i].Is("NONCLUSTERED")) continue;
            if ((t[i].Is("INCLUDE") || t[i].Is("WITH")) && i + 1 < t.Count && t[i + 1].IsOp("(")) { i = SqlRewriter.Matching(t, i + 1); continue; }
            if (t[i].Is("ON") && kept.Any(x => x.IsOp(")"))) break; // ON [PRIMARY]
            kept.Add(t[i]);
        }
        Databases.Execute(_connection, SqlRewriter.Rewrite(kept, this).Sql);
        _results.Add(new StatementResult());
    }

    void DropTableOrIndex(List<Token> t, string what)
    {
        int i = 2;
        bool ifExists = t.Count > 3 && t[2].Is("IF") && t[3].Is("EXISTS");
        if (ifExists) i = 4;
        int on = t.FindIndex(x => x.Is("ON"));
        // For DROP INDEX name ON table, the table after ON is ignored and the name alone is
        // dropped; SQL Server looks the index up within that table.
        foreach (var name in SqlRewriter.SplitTopLevel(t, i, on < 0 ? t.Count : on))
        {
            var target = SqlRewriter.Rewrite(name, this).Sql;
            try
            {
                Databases.Execute(_connection, $"DROP {what} {(ifExists ? "IF EXISTS " : "")}{target}");
            }
            catch (SqliteException e) when (e.Message.Contains("no such"))
            {
                throw new SqlServerError(3701, $"Cannot drop the {what.ToLowerInvariant()} '{string.Concat(name.Select(x => x.Name))}', because it does not exist or you do not have permission.");
            }
        }
        _results.Add(new StatementResult());
    }

    void CheckNameIsFree(string name)
    {
        using var command = _connection.CreateCommand();
        command.CommandText = """
            SELECT (SELECT COUNT(*) FROM main.sqlite_master WHERE type IN ('table', 'view') AND name = $name COLLATE NOCASE)
                 + (SELECT COUNT(*) FROM STANDIN.ObjectDefinitions WHERE DatabaseName = $db AND Name = $name)
            """;
        command.Parameters.AddWithValue("$name", name);
        command.Parameters.AddWithValue("$db", Database);
        if ((long)command.ExecuteScalar()! > 0)
            throw new SqlServerError(2714, $"There is already an object named '{name}' in the database.");
    }

    // ---------------------------------------------------------------- kept modules and recorded statements

    static string ObjectName(List<Token> t, int from)
    {
        string name = "";
        for (int i = from; i < t.Count; i++)
        {
            if (t[i].IsName) { name = t[i].Name; if (i + 1 >= t.Count || !t[i + 1].IsOp(".")) break; }
            else if (!t[i].IsOp(".")) break;
        }
        return name;
    }

    /// <summary>CREATE VIEW/PROCEDURE/FUNCTION/TRIGGER: kept by name, not run.</summary>
    void KeepModule(List<Token> t, string type)
    {
        int keyword = t.FindIndex(x => x.Is("VIEW") || x.Is("PROC") || x.Is("PROCEDURE") || x.Is("FUNCTION") || x.Is("TRIGGER"));
        var name = ObjectName(t, keyword + 1);
        bool replace = t[0].Is("ALTER") || t[1].Is("OR");
        // ALTER of a module that was never created simply creates it here; SQL Server fails such
        // an ALTER with an invalid object name.
        if (replace) Delete(type, name);
        else CheckNameIsFree(name);
        using var command = _connection.CreateCommand();
        command.CommandText = "INSERT INTO STANDIN.ObjectDefinitions (DatabaseName, ObjectType, Name, Definition) VALUES ($db, $type, $name, $text)";
        command.Parameters.AddWithValue("$db", Database);
        command.Parameters.AddWithValue("$type", type);
        command.Parameters.AddWithValue("$name", name);
        command.Parameters.AddWithValue("$text", TextOf(t));
        command.ExecuteNonQuery();
        _results.Add(new StatementResult());
    }

    void DropModule(List<Token> t, string type)
    {
        int i = 2;
        bool ifExists = t.Count > 3 && t[2].Is("IF") && t[3].Is("EXISTS");
        if (ifExists) i = 4;
        foreach (var item in SqlRewriter.SplitTopLevel(t, i, t.Count))
        {
            var name = ObjectName(item, 0);
            if (Delete(type, name) == 0 && !ifExists)
                throw new SqlServerError(3701, $"Cannot drop the {type.ToLowerInvariant()} '{name}', because it does not exist or you do not have permission.");
        }
        _results.Add(new StatementResult());
    }

    int Delete(string type, string name)
    {
        using var command = _connection.CreateCommand();
        command.CommandText = "DELETE FROM STANDIN.ObjectDefinitions WHERE DatabaseName = $db AND ObjectType = $type AND Name = $name";
        command.Parameters.AddWithValue("$db", Database);
        command.Parameters.AddWithValue("$type", type);
        command.Parameters.AddWithValue("$name", name);
        return command.ExecuteNonQuery();
    }

    /// <summary>T-SQL that is not run here (EXEC, GRANT, SET options, …): recorded, answered as done.</summary>
    void Record(string statement)
    {
        using var command = _connection.CreateCommand();
        command.CommandText = "INSERT INTO STANDIN.RecordedStatements (DatabaseName, Statement) VALUES ($db, $text)";
        command.Parameters.AddWithValue("$db", Database);
        command.Parameters.AddWithValue("$text", statement);
        command.ExecuteNonQuery();
        _results.Add(new StatementResult());
    }

    // ---------------------------------------------------------------- MERGE

    /// <summary>
    /// MERGE INTO t AS target USING (VALUES (…)) AS source(cols) ON (cond)
    /// WHEN MATCHED THEN UPDATE SET … [, @var = target.col] WHEN NOT MATCHED [BY TARGET] THEN INSERT (cols) VALUES (…):
    /// an UPDATE of the matching rows, else an INSERT.
    /// </summary>
    void Merge(List<Token> t)
    {
        int i = 1;
        if (t[i].Is("INTO")) i++;
        var target = new List<Token>();
        while (i < t.Count && (t[i].IsName || t[i].IsOp(".")) && !t[i].Is("AS") && !t[i].Is("USING")
               && (target.Count == 0 || t[i].IsOp(".") || target[^1].IsOp("."))) target.Add(t[i++]);
        if (t[i].Is("AS")) i++;
        string targetAlias = t[i].IsName && !t[i].Is("USING") ? t[i++].Name : "";
        if (!t[i].Is("USING") || !t[i + 1].IsOp("(") || !t[i + 2].Is("VALUES"))
            throw new SqlServerError(102, "Only MERGE … USING (VALUES (…)) AS source(…) is supported by the stand-in.");
        int usingClose = SqlRewriter.Matching(t, i + 1);
        int valuesOpen = i + 3;
        var sourceValues = SqlRewriter.SplitTopLevel(t, valuesOpen + 1, SqlRewriter.Matching(t, valuesOpen));
        i = usingClose + 1;
        if (t[i].Is("AS")) i++;
        string sourceAlias = t[i++].Name;
        int colsClose = SqlRewriter.Matching(t, i);
        var sourceColumns = SqlRewriter.SplitTopLevel(t, i + 1, colsClose).Select(c => c[0].Name).ToList();
        i = colsClose + 1;
        if (!t[i].Is("ON")) throw new SqlServerError(102, "Incorrect syntax near MERGE's ON.");
        int onEnd = t.FindIndex(i, x => x.Is("WHEN"));
        var condition = Substitute(t.GetRange(i + 1, onEnd - i - 1));

        List<Token>? update = null, insert = null;
        for (int w = onEnd; w >= 0 && w < t.Count;)
        {
            int next = t.FindIndex(w + 1, x => x.Is("WHEN"));
            var clause = t.GetRange(w, (next < 0 ? t.Count : next) - w);
            int then = clause.FindIndex(x => x.Is("THEN"));
            if (clause[1].Is("MATCHED")) update = clause.Skip(then + 1).ToList();
            else if (clause[1].Is("NOT") && (clause.Count < 4 || !clause[4].Is("SOURCE"))) insert = clause.Skip(then + 1).ToList();
            w = next;
        }

        long count = 0;
        var where = new List<Token> { SqlRewriter.Raw("WHERE") };
        where.AddRange(condition);
        if (update != null && update[0].Is("UPDATE"))
        {
            var assignments = SqlRewriter.SplitTopLevel(update, 2, update.Count);
            var columns = assignments.Where(a => a[0].Kind != TokenKind.Variable).ToList();
            var sql = new List<Token> { SqlRewriter.Raw("UPDATE") };
            sql.AddRange(target);
            if (columns.Count > 0)
            {
                sql.Add(SqlRewriter.Raw("SET"));
                for (int c = 0; c < columns.Count; c++)
                {
                    if (c > 0) sql.Add(new Token(TokenKind.Op, ","));
                    sql.AddRange(Substitute(columns[c]));
                }
                sql.AddRange(where);
                count = NonQuery(sql);
            }
            else count = Convert.ToInt64(Scalar(new List<Token> { SqlRewriter.Raw("SELECT COUNT(*) FROM") }.Concat(target).Concat(where).ToList()));
            if (count > 0)
                foreach (var a in assignments.Where(a => a[0].Kind == TokenKind.Variable))
                    _variables[a[0].Text] = Scalar(Select(Substitute(a.Skip(2).ToList())).Concat(new[] { SqlRewriter.Raw("FROM") }).Concat(target).Concat(where).ToList());
        }
        if (count == 0 && insert != null && insert[0].Is("INSERT"))
        {
            var sql = new List<Token> { SqlRewriter.Raw("INSERT INTO") };
            sql.AddRange(target);
            sql.AddRange(Substitute(insert.Skip(1).ToList()));
            count = NonQuery(sql);
        }
        _lastRowCount = count;
        _results.Add(new StatementResult { Count = count, Command = 0xC3 });

        // source.col → the VALUES expression; target.col → col
        List<Token> Substitute(List<Token> tokens)
        {
            var output = new List<Token>();
            for (int k = 0; k < tokens.Count; k++)
            {
                if (tokens[k].IsName && k + 2 < tokens.Count && tokens[k + 1].IsOp(".") && tokens[k + 2].IsName)
                {
                    if (tokens[k].Name.Equals(sourceAlias, StringComparison.OrdinalIgnoreCase))
                    {
                        int index = sourceColumns.FindIndex(c => c.Equals(tokens[k + 2].Name, StringComparison.OrdinalIgnoreCase));
                        if (index < 0) throw new SqlServerError(207, $"Invalid column name '{tokens[k + 2].Name}'.");
                        output.Add(new Token(TokenKind.Op, "("));
                        output.AddRange(sourceValues[index]);
                        output.Add(new Token(TokenKind.Op, ")"));
                        k += 2;
                        continue;
                    }
                    if (tokens[k].Name.Equals(targetAlias, StringComparison.OrdinalIgnoreCase))
                    {
                        output.Add(tokens[k + 2]);
                        k += 2;
                        continue;
                    }
                }
                output.Add(tokens[k]);
            }
            return output;
        }
    }

    // ---------------------------------------------------------------- rewrite context

    string SqlRewriter.IContext.Database => Database;

    string SqlRewriter.IContext.Attach(string database)
    {
        database = database.Trim();
        if (database.Equals(Databases.StandIn, StringComparison.OrdinalIgnoreCase)) return Databases.StandIn;
        if (_attached.Add(database))
        {
            Databases.Ensure(database);
            using var command = _connection.CreateCommand();
            command.CommandText = $"ATTACH DATABASE $path AS {SqlRewriter.QuoteName(database)}";
            command.Parameters.AddWithValue("$path", Databases.PathOf(database));
            command.ExecuteNonQuery();
        }
        return database;
    }

    /// <summary>The sys.* catalogue views, from sqlite_master and the kept modules of this database.</summary>
    string? SqlRewriter.IContext.CatalogView(string name)
    {
        // Every object is reported in schema_id 1 (dbo), with an object_id hashed from its name;
        // SQL Server assigns ids at creation, so an object that is dropped and created again gets
        // a new id there but keeps its id here.
        const string tables = "SELECT name COLLATE SQLSERVER AS name, SYS_OID(name) AS object_id, 'U' AS type, 'USER_TABLE' AS type_desc, 1 AS schema_id "
                              + "FROM main.sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%'";
        string Kept(string objectType, string code, string desc) =>
            $"SELECT Name COLLATE SQLSERVER AS name, SYS_OID(Name) AS object_id, {code} AS type, '{desc}' AS type_desc, 1 AS schema_id "
            + $"FROM STANDIN.ObjectDefinitions WHERE DatabaseName = {SqlRewriter.Quote(Database)} AND ObjectType = '{objectType}'";
        var views = Kept("VIEW", "'V'", "VIEW");
        var procedures = Kept("PROCEDURE", "'P'", "SQL_STORED_PROCEDURE");
        var triggers = Kept("TRIGGER", "'TR'", "SQL_TRIGGER");
        // Any definition containing RETURNS … TABLE is typed IF, including multi-statement
        // functions that SQL Server types TF.
        var functions = Kept("FUNCTION", "CASE WHEN Definition LIKE '%RETURNS%TABLE%' THEN 'IF' ELSE 'FN' END", "SQL_FUNCTION");
        return name switch
        {
            "tables" => tables,
            "views" => views,
            "procedures" => procedures,
            "triggers" => triggers,
            "objects" or "all_objects" => string.Join(" UNION ALL ", tables, views, procedures, triggers, functions),
            "columns" or "all_columns" =>
                "SELECT p.name COLLATE SQLSERVER AS name, SYS_OID(m.name) AS object_id, p.cid + 1 AS column_id "
                + "FROM main.sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite%'",
            "schemas" => "SELECT 'dbo' AS name, 1 AS schema_id",
            _ => null
        };
    }

    // ---------------------------------------------------------------- errors

    /// <summary>SQLite's message as the SQL Server error the client would get.</summary>
    static SqlServerError Translate(SqliteException e)
    {
        var message = e.Message;
        int q = message.IndexOf('\'');
        if (message.StartsWith("SQLite Error") && q > 0) message = message[(q + 1)..].TrimEnd('.').TrimEnd('\'');
        string After(string prefix) => message[(message.IndexOf(prefix, StringComparison.Ordinal) + prefix.Length)..].Trim();
        string Last(string s) => s.Split('.').Last();
        if (message.Contains("no such table: ")) return new SqlServerError(208, $"Invalid object name '{Last(After("no such table: "))}'.");
        if (message.Contains("no such column: ")) return new SqlServerError(207, $"Invalid column name '{Last(After("no such column: "))}'.");
        if (message.Contains("already exists"))
        {
            var name = message.Split(' ').Reverse().Skip(2).FirstOrDefault() ?? "";
            return new SqlServerError(2714, $"There is already an object named '{Last(name.Trim('[', ']', '"'))}' in the database.");
        }
        if (message.Contains("UNIQUE constraint failed: "))
        {
            var table = After("UNIQUE constraint failed: ").Split('.')[0];
            // Every UNIQUE failure becomes 2627 naming 'PK' plus the table; SQL Server names the
            // actual constraint and reports a unique index violation as 2601.
            return new SqlServerError(2627, $"Violation of PRIMARY KEY constraint 'PK{table}'. Cannot insert duplicate key in object 'dbo.{table}'.");
        }
        if (message.Contains("NOT NULL constraint failed: "))
        {
            var parts = After("NOT NULL constraint failed: ").Split('.');
            return new SqlServerError(515, $"Cannot insert the value NULL into column '{parts.Last()}', table '{parts[0]}'; column does not allow nulls. INSERT fails.");
        }
        if (message.Contains("syntax error"))
        {
            int a = message.IndexOf('"'), b = message.LastIndexOf('"');
            return new SqlServerError(102, $"Incorrect syntax near '{(a >= 0 && b > a ? message[(a + 1)..b] : "")}'.");
        }
        return new SqlServerError(50000, message);
    }
}
