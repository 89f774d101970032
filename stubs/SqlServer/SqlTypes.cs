// SQL Server column types for the stand-in: parsed from a declared type ("char(15)", "numeric(19,5)"),
// guessed from SQLite values when a column has no declared type, and the values' conversions.
using System.Globalization;

namespace SqlServerStandIn;

enum Kind { Int, Bit, Decimal, Money, Float, DateTime, Date, Char, VarChar, NChar, NVarChar, Binary, VarBinary, Guid }

/// <summary>A SQL Server type. Length: bytes for Int/Float, characters for text, bytes for binary; Max for (max).</summary>
sealed record SqlType(Kind Kind, int Length = 0, int Precision = 0, int Scale = 0)
{
    public const int Max = -1;

    public bool IsText => Kind is Kind.Char or Kind.VarChar or Kind.NChar or Kind.NVarChar;
    public bool IsDate => Kind is Kind.DateTime or Kind.Date;

    /// <summary>The SQLite type a CAST to this type becomes.</summary>
    public string SqliteCastType => Kind switch
    {
        Kind.Int or Kind.Bit => "INTEGER",
        Kind.Float => "REAL",
        Kind.Decimal or Kind.Money => "NUMERIC",
        Kind.Binary or Kind.VarBinary => "BLOB",
        _ => "TEXT"
    };

    public static SqlType? Parse(string? declared)
    {
        if (string.IsNullOrWhiteSpace(declared)) return null;
        var text = declared.Trim().ToLowerInvariant();
        int open = text.IndexOf('(');
        var name = (open < 0 ? text : text[..open]).Trim();
        var args = open < 0 ? Array.Empty<string>() : text[(open + 1)..].TrimEnd(')').Split(',', StringSplitOptions.TrimEntries);
        int Arg(int i, int fallback) =>
            i < args.Length ? (args[i] == "max" ? Max : int.TryParse(args[i], out var v) ? v : fallback) : fallback;
        int Chars(int fallback, int limit) { int n = Arg(0, fallback); return n < 0 || n > limit ? Max : n; }

        // money and smallmoney both get 8 bytes, and smalldatetime, datetime2 and datetimeoffset
        // all become an 8-byte DateTime. In SQL Server, by contrast, smallmoney and smalldatetime
        // take 4 bytes, and datetimeoffset keeps a time-zone offset.
        return name switch
        {
            "int" or "integer" => new SqlType(Kind.Int, 4),
            "smallint" => new SqlType(Kind.Int, 2),
            "tinyint" => new SqlType(Kind.Int, 1),
            "bigint" => new SqlType(Kind.Int, 8),
            "bit" => new SqlType(Kind.Bit, 1),
            "decimal" or "numeric" or "dec" => new SqlType(Kind.Decimal, 0, Math.Clamp(Arg(0, 18), 1, 38), Math.Max(0, Arg(1, 0))),
            "money" or "smallmoney" => new SqlType(Kind.Money, 8),
            "float" => new SqlType(Kind.Float, Arg(0, 53) is > 0 and <= 24 ? 4 : 8),
            "real" => new SqlType(Kind.Float, 4),
            "double" => new SqlType(Kind.Float, 8),
            "datetime" or "smalldatetime" or "datetime2" or "datetimeoffset" => new SqlType(Kind.DateTime, 8),
            "date" => new SqlType(Kind.Date, 3),
            "char" or "character" => new SqlType(Kind.Char, Chars(1, 8000)),
            "varchar" => new SqlType(Kind.VarChar, Chars(8000, 8000)),
            "nchar" => new SqlType(Kind.NChar, Chars(1, 4000)),
            "nvarchar" => new SqlType(Kind.NVarChar, Chars(4000, 4000)),
            "sysname" => new SqlType(Kind.NVarChar, 128),
            "text" => new SqlType(Kind.VarChar, Max),
            "ntext" or "xml" => new SqlType(Kind.NVarChar, Max),
            "binary" => new SqlType(Kind.Binary, Chars(1, 8000)),
            "varbinary" => new SqlType(Kind.VarBinary, Chars(8000, 8000)),
            "image" or "blob" => new SqlType(Kind.VarBinary, Max),
            "timestamp" or "rowversion" => new SqlType(Kind.Binary, 8),
            "uniqueidentifier" => new SqlType(Kind.Guid, 16),
            _ => null
        };
    }

    /// <summary>The type of a column without a declared type, from its SQLite values.</summary>
    public static SqlType FromValues(IEnumerable<object?> values)
    {
        bool text = false, blob = false, real = false, big = false;
        int length = 0;
        foreach (var v in values)
        {
            switch (v)
            {
                case string s: text = true; length = Math.Max(length, s.Length); break;
                case byte[] b: blob = true; length = Math.Max(length, b.Length); break;
                case double: real = true; break;
                case long l: big |= l is > int.MaxValue or < int.MinValue; break;
            }
        }
        if (text) return new SqlType(Kind.NVarChar, length > 4000 ? Max : 4000);
        if (blob) return new SqlType(Kind.VarBinary, length > 8000 ? Max : 8000);
        if (real) return new SqlType(Kind.Float, 8);
        return new SqlType(Kind.Int, big ? 8 : 4);
    }

    // ---------------------------------------------------------------- values

    public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

    public static bool TryParseDate(string s, out DateTime value) =>
        DateTime.TryParseExact(s, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out value)
        || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out value);

    /// <summary>A value as SQLite stores it: integers, reals, text (dates as 'yyyy-MM-dd HH:mm:ss.fff'), blobs.</summary>
    public static object ToSqlite(object? v) => v switch
    {
        null or DBNull => DBNull.Value,
        bool b => b ? 1L : 0L,
        byte or sbyte or short or ushort or int or uint or long => Convert.ToInt64(v, CultureInfo.InvariantCulture),
        decimal d => (double)d,
        float f => (double)f,
        DateTime dt => dt.ToString(DateFormat, CultureInfo.InvariantCulture),
        DateTimeOffset dto => dto.DateTime.ToString(DateFormat, CultureInfo.InvariantCulture),
        TimeSpan ts => ts.ToString("c", CultureInfo.InvariantCulture),
        Guid g => g.ToString().ToUpperInvariant(),
        _ => v
    };

    public static long ToLong(object v) => v switch
    {
        long l => l,
        double d => (long)Math.Round(d),
        string s => long.TryParse(s.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out var l) ? l
                    : (long)Math.Round(double.Parse(s.Trim(), CultureInfo.InvariantCulture)),
        _ => Convert.ToInt64(v, CultureInfo.InvariantCulture)
    };

    public static decimal ToDecimal(object v, int scale) => Math.Round(v switch
    {
        long l => l,
        double d => (decimal)d,
        string s => decimal.Parse(s.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture),
        _ => Convert.ToDecimal(v, CultureInfo.InvariantCulture)
    }, Math.Min(scale, 28), MidpointRounding.AwayFromZero);

    public static double ToDouble(object v) => v is string s
        ? double.Parse(s.Trim(), CultureInfo.InvariantCulture)
        : Convert.ToDouble(v, CultureInfo.InvariantCulture);

    public static DateTime ToDate(object v) => v switch
    {
        string s when TryParseDate(s, out var dt) => dt,
        long l => new DateTime(1900, 1, 1).AddDays(l),
        double d => new DateTime(1900, 1, 1).AddDays(d),
        _ => throw new FormatException($"'{v}' is not a date")
    };

    public static string ToText(object v) => v switch
    {
        string s => s,
        double d => d.ToString("R", CultureInfo.InvariantCulture),
        byte[] b => Convert.ToHexString(b),
        _ => Convert.ToString(v, CultureInfo.InvariantCulture) ?? ""
    };
}
