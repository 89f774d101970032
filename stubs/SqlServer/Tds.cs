// The TDS 7.4 subset that System.Data.SqlClient uses, for the SQL Server stand-in: PRELOGIN (no encryption),
// LOGIN7, SQL batches, RPC (sp_executesql with its parameters; other procedures are recorded), transaction
// manager requests and attention; replies with ENVCHANGE, LOGINACK, COLMETADATA, ROW, DONE*, RETURNSTATUS, ERROR.
using System.Buffers.Binary;
using System.Globalization;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>
/// Serves one client connection over the given stream. Run reads each TDS message, which may span
/// several packets, and hands it by type to a reply builder that writes tokens into a TokenWriter.
/// The bytes are sent back split into 4096-byte reply packets. Login creates the Session that later
/// batches, RPC and transaction requests need; before login those requests get an error token
/// instead. A non-IO exception raised while building a reply replaces it with one error token, and
/// the session and stream are disposed once the client goes away.
/// </summary>
sealed class TdsConnection(Stream stream)
{
    const byte SqlBatch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, TransactionManager = 0x0E, Login7 = 0x10, PreLogin = 0x12;
    const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
    const byte TokenDone = 0xFD, TokenDoneProc = 0xFE, TokenDoneInProc = 0xFF;
    const int PacketSize = 4096;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    static readonly Encoding Ansi;
    static readonly DateTime DateTimeBase = new(1900, 1, 1);

    static TdsConnection()
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        Ansi = Encoding.GetEncoding(1252);
    }

    Session? _session;
    byte _packetId;
    long _transactionId;

    public void Run()
    {
        try
        {
            while (ReadMessage() is var (type, status, payload))
            {
                if ((status & 0x18) != 0) _session?.Reset(); // RESETCONNECTION: a pooled connection taken again
                var w = new TokenWriter();
                try
                {
                    switch (type)
                    {
                        case PreLogin: Send(PreLoginReply()); continue;
                        case Login7: w = LoginReply(payload); break;
                        case SqlBatch: WriteResults(w, Session.ExecuteBatch(BatchText(payload), null), inProcedure: false); break;
                        case Rpc: RpcReply(w, payload); break;
                        case TransactionManager: TransactionReply(w, payload); break;
                        // Requests run to completion before the next message is read, so attention
                        // cancels nothing here and only gets its acknowledging DONE, whereas SQL
                        // Server stops the request in progress.
                        case Attention: w.Done(TokenDone, DoneAttention, 0, 0); break;
                        default: return;
                    }
                }
                catch (Exception e) when (e is not IOException)
                {
                    w = new TokenWriter();
                    // Unexpected failures all come back as error 50000 carrying the exception
                    // text, rather than the specific error numbers SQL Server raises.
                    w.Error(new SqlServerError(50000, "stand-in: " + e.Message));
                    w.Done(TokenDone, DoneError, 0, 0);
                }
                Send(w.ToArray());
            }
        }
        catch (IOException) { }
        finally
        {
            _session?.Dispose();
            stream.Dispose();
        }
    }

    Session Session => _session ?? throw new InvalidOperationException("not logged in");

    // ---------------------------------------------------------------- packets

    (byte Type, byte Status, byte[] Payload)? ReadMessage()
    {
        var body = new MemoryStream();
        var header = new byte[8];
        byte type = 0, firstStatus = 0;
        for (bool first = true; ; first = false)
        {
            if (!ReadFully(header)) return null;
            if (first) { type = header[0]; firstStatus = header[1]; }
            var data = new byte[((header[2] << 8) | header[3]) - 8];
            if (!ReadFully(data)) return null;
            body.Write(data);
            if ((header[1] & 0x01) != 0) return (type, firstStatus, body.ToArray());
        }
    }

    bool ReadFully(byte[] buffer)
    {
        int read = 0;
        while (read < buffer.Length)
        {
            int n = stream.Read(buffer, read, buffer.Length - read);
            if (n == 0) return false;
            read += n;
        }
        return true;
    }

    void Send(byte[] message)
    {
        int offset = 0;
        do
        {
            int chunk = Math.Min(PacketSize - 8, message.Length - offset);
            bool last = offset + chunk == message.Length;
            var packet = new byte[chunk + 8];
            packet[0] = Reply;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(2), (ushort)(chunk + 8));
            // Every connection reports SPID 51, whereas SQL Server gives each session its own
            // SPID.
            packet[5] = 51; // SPID
            packet[6] = ++_packetId;
            Buffer.BlockCopy(message, offset, packet, 8, chunk);
            stream.Write(packet);
            offset += chunk;
        } while (offset < message.Length);
        stream.Flush();
    }

    // ---------------------------------------------------------------- login

    static byte[] PreLoginReply()
    {
        // options VERSION, ENCRYPTION (NOT_SUP: no TLS at all), INSTOPT, MARS; then their data
        var options = new (byte Token, byte[] Data)[]
        {
            (0, new byte[] { Server.Major, Server.Minor, Server.Build >> 8, Server.Build & 0xFF, 0, 0 }),
            (1, new byte[] { 0x02 }),
            (2, new byte[] { 0x00 }),
            (4, new byte[] { 0x00 }),
        };
        var header = new List<byte>();
        var data = new List<byte>();
        int offset = options.Length * 5 + 1;
        foreach (var (token, bytes) in options)
        {
            header.Add(token);
            header.Add((byte)((offset + data.Count) >> 8)); header.Add((byte)(offset + data.Count));
            header.Add((byte)(bytes.Length >> 8)); header.Add((byte)bytes.Length);
            data.AddRange(bytes);
        }
        header.Add(0xFF);
        return header.Concat(data).ToArray();
    }

    /// <summary>
    /// Any login is accepted: the user name and password are never read, and the database named in
    /// LOGIN7 becomes the session's without a check, whereas SQL Server rejects bad credentials or
    /// a database that does not exist.
    /// </summary>
    TokenWriter LoginReply(byte[] login)
    {
        string Field(int at)
        {
            int offset = BinaryPrimitives.ReadUInt16LittleEndian(login.AsSpan(at));
            int chars = BinaryPrimitives.ReadUInt16LittleEndian(login.AsSpan(at + 2));
            return Encoding.Unicode.GetString(login, offset, chars * 2);
        }
        int packetSize = BinaryPrimitives.ReadInt32LittleEndian(login.AsSpan(8));
        var database = Field(68);
        if (database.Length == 0) database = "master";
        _session = new Session(database);

        var w = new TokenWriter();
        w.EnvChange(1, database, "master");
        // Collation and language are fixed here whatever the login asks for, whereas SQL Server
        // reports the database's collation and the login's language.
        w.EnvChange(7, Collation, Array.Empty<byte>());
        w.EnvChange(2, "us_english", "");
        w.LoginAck();
        w.EnvChange(4, packetSize.ToString(CultureInfo.InvariantCulture), PacketSize.ToString(CultureInfo.InvariantCulture));
        w.Done(TokenDone, 0, 0, 0);
        return w;
    }

    // ---------------------------------------------------------------- requests

    static int SkipAllHeaders(byte[] payload) => BinaryPrimitives.ReadInt32LittleEndian(payload);

    static string BatchText(byte[] payload)
    {
        int start = SkipAllHeaders(payload);
        return Encoding.Unicode.GetString(payload, start, payload.Length - start);
    }

    void RpcReply(TokenWriter w, byte[] payload)
    {
        var r = new Reader(payload, SkipAllHeaders(payload));
        while (r.Remaining > 0)
        {
            int nameLength = r.U16();
            string name = nameLength == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "sp_procid") : r.Unicode(nameLength);
            r.U16(); // option flags
            var parameters = new List<(string Name, object? Value)>();
            while (r.Remaining > 0 && r.Peek() is not (0x80 or 0xFF or 0xFE))
            {
                var parameterName = r.Unicode(r.U8());
                r.U8(); // status flags
                parameters.Add((parameterName, ReadValue(r)));
            }
            if (r.Remaining > 0) r.U8(); // batch separator

            bool error;
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && parameters.Count > 0)
            {
                var named = parameters.Skip(2).ToDictionary(p => p.Name, p => p.Value, StringComparer.OrdinalIgnoreCase);
                var results = Session.ExecuteBatch(parameters[0].Value as string ?? "", named);
                WriteResults(w, results, inProcedure: true);
                error = results.Any(x => x.Error != null);
            }
            else
            {
                // Procedures other than sp_executesql are not run: the call is logged as EXEC text
                // and answered with return status 0 and no result sets, whereas SQL Server
                // executes it and returns its real status and results.
                var call = "EXEC " + name + " " + string.Join(", ", parameters.Select(p => (p.Name.Length > 0 ? p.Name + " = " : "") + Literal(p.Value)));
                Session.RecordCall(call.TrimEnd());
                error = false;
            }
            w.ReturnStatus(0);
            w.Done(TokenDoneProc, (ushort)((error ? DoneError : 0) | (r.Remaining > 0 ? DoneMore : 0)), 0xE0, 0);
        }
    }

    static string Literal(object? v) => v switch
    {
        null => "NULL",
        string s => "N'" + s.Replace("'", "''") + "'",
        DateTime d => "'" + d.ToString(SqlType.DateFormat, CultureInfo.InvariantCulture) + "'",
        bool b => b ? "1" : "0",
        byte[] b => "0x" + Convert.ToHexString(b),
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        _ => "'" + v + "'"
    };

    void TransactionReply(TokenWriter w, byte[] payload)
    {
        var r = new Reader(payload, SkipAllHeaders(payload));
        int request = r.U16();
        var descriptor = BitConverter.GetBytes(_transactionId);
        // Only begin, commit and rollback change anything; other transaction manager requests,
        // such as save points, just get a DONE token here, whereas SQL Server acts on them.
        switch (request)
        {
            case 5: // begin
                Session.BeginTransaction();
                descriptor = BitConverter.GetBytes(++_transactionId);
                w.EnvChange(8, descriptor, Array.Empty<byte>());
                break;
            case 7: // commit
            case 8: // rollback
                Session.EndTransaction(request == 7);
                w.EnvChange((byte)(request == 7 ? 9 : 10), Array.Empty<byte>(), descriptor);
                break;
        }
        w.Done(TokenDone, 0, 0, 0);
    }

    static void WriteResults(TokenWriter w, List<StatementResult> results, bool inProcedure)
    {
        byte done = inProcedure ? TokenDoneInProc : TokenDone;
        for (int i = 0; i < results.Count; i++)
        {
            var r = results[i];
            ushort more = (ushort)(inProcedure || i < results.Count - 1 ? DoneMore : 0);
            if (r.DatabaseChange is var (oldName, newName))
            {
                w.EnvChange(1, newName, oldName);
                w.Info(5701, $"Changed database context to '{newName}'.");
            }
            if (r.Error != null)
            {
                w.Error(r.Error);
                w.Done(done, (ushort)(more | DoneError), 0, 0);
                continue;
            }
            if (r.Rows != null)
            {
                w.ColumnMetadata(r.Rows.Columns);
                foreach (var row in r.Rows.Rows) w.Row(r.Rows.Columns, row);
            }
            w.Done(done, (ushort)(more | (r.Count >= 0 ? DoneCount : 0)), r.Command, Math.Max(0, r.Count));
        }
        if (results.Count == 0 && !inProcedure) w.Done(TokenDone, 0, 0, 0);
    }

    // ---------------------------------------------------------------- parameter values

    static object? ReadValue(Reader r)
    {
        byte type = r.U8();
        switch (type)
        {
            case 0x1F: return null;                                       // NULL
            case 0x30: return r.U8();                                     // INT1
            case 0x32: return r.U8() != 0;                                // BIT
            case 0x34: return r.I16();                                    // INT2
            case 0x38: return r.I32();                                    // INT4
            case 0x7F: return r.I64();                                    // INT8
            case 0x3B: return r.F32();                                    // FLT4
            case 0x3E: return r.F64();                                    // FLT8
            case 0x3C: return Money(r, 8);                                // MONEY
            case 0x7A: return Money(r, 4);                                // MONEY4
            case 0x3D: return DateTimeValue(r, 8);                        // DATETIME
            case 0x3A: return DateTimeValue(r, 4);                        // DATETIM4
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: // INTN BITN FLTN MONEYN DATETIMN GUID
            {
                r.U8();
                int length = r.U8();
                if (length == 0) return null;
                return type switch
                {
                    0x26 => length switch { 1 => (object)r.U8(), 2 => r.I16(), 4 => r.I32(), _ => r.I64() },
                    0x68 => r.U8() != 0,
                    0x6D => length == 4 ? r.F32() : r.F64(),
                    0x6E => Money(r, length),
                    0x6F => DateTimeValue(r, length),
                    _ => new Guid(r.Bytes(16))
                };
            }
            case 0x6A: case 0x6C:                                         // DECIMALN NUMERICN
            {
                r.U8();
                r.U8(); // precision
                int scale = r.U8();
                int length = r.U8();
                if (length == 0) return null;
                bool positive = r.U8() == 1;
                var magnitude = new BigInteger(r.Bytes(length - 1), isUnsigned: true);
                var value = (decimal)magnitude / Pow10(scale);
                return positive ? value : -value;
            }
            case 0x28:                                                    // DATEN
                return r.U8() == 0 ? null : DateBase(r);
            case 0x29: case 0x2A: case 0x2B:                              // TIMEN DATETIME2N DATETIMEOFFSETN
            {
                int scale = r.U8();
                int length = r.U8();
                if (length == 0) return null;
                var time = TimeValue(r, scale);
                if (type == 0x29) return time;
                var date = DateBase(r) + time;
                if (type == 0x2A) return date;
                var offset = TimeSpan.FromMinutes(r.I16());
                return new DateTimeOffset(date + offset, offset);
            }
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD: // varchar char nvarchar nchar varbinary binary
            {
                int max = r.U16();
                bool text = type is 0xA7 or 0xAF or 0xE7 or 0xEF;
                if (text) r.Bytes(5);
                byte[]? bytes = max == 0xFFFF ? r.Plp() : r.U16() is var n && n == 0xFFFF ? null : r.Bytes(n);
                if (bytes == null) return null;
                return type switch { 0xA7 or 0xAF => Ansi.GetString(bytes), 0xE7 or 0xEF => Encoding.Unicode.GetString(bytes), _ => bytes };
            }
            case 0x23: case 0x63: case 0x22:                              // TEXT NTEXT IMAGE
            {
                r.I32();
                if (type != 0x22) r.Bytes(5);
                int length = r.I32();
                if (length < 0) return null;
                var bytes = r.Bytes(length);
                return type switch { 0x23 => Ansi.GetString(bytes), 0x63 => Encoding.Unicode.GetString(bytes), _ => bytes };
            }
            case 0xF1:                                                    // XML
            {
                if (r.U8() != 0) { r.Unicode(r.U8()); r.Unicode(r.U8()); r.Unicode(r.U16()); }
                var bytes = r.Plp();
                return bytes == null ? null : Encoding.Unicode.GetString(bytes);
            }
            default:
                // Parameter types not handled above, such as table-valued parameters, are refused
                // here, whereas SQL Server accepts them.
                throw new NotSupportedException($"parameter type 0x{type:X2} is not supported by the stand-in");
        }
    }

    static decimal Pow10(int n) { decimal p = 1; for (int i = 0; i < n; i++) p *= 10; return p; }

    static decimal Money(Reader r, int length) =>
        length == 4 ? r.I32() / 10000m : ((long)r.I32() << 32 | (uint)r.I32()) / 10000m;

    static DateTime DateTimeValue(Reader r, int length) => length == 4
        ? DateTimeBase.AddDays(r.U16()).AddMinutes(r.U16())
        : DateTimeBase.AddDays(r.I32()).AddTicks((long)Math.Round((uint)r.I32() * (TimeSpan.TicksPerSecond / 300.0)));

    static DateTime DateBase(Reader r)
    {
        var b = r.Bytes(3);
        return DateTime.MinValue.AddDays(b[0] | b[1] << 8 | b[2] << 16);
    }

    static TimeSpan TimeValue(Reader r, int scale)
    {
        var b = r.Bytes(scale <= 2 ? 3 : scale <= 4 ? 4 : 5);
        long units = 0;
        for (int i = b.Length - 1; i >= 0; i--) units = units << 8 | b[i];
        for (int i = scale; i < 7; i++) units *= 10;
        return TimeSpan.FromTicks(units);
    }

    /// <summary>Reads a request's little-endian fields.</summary>
    sealed class Reader(byte[] data, int position)
    {
        public int Remaining => data.Length - position;
        public byte Peek() => data[position];
        public byte U8() => data[position++];
        public short I16() { var v = BinaryPrimitives.ReadInt16LittleEndian(data.AsSpan(position)); position += 2; return v; }
        public int U16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(data.AsSpan(position)); position += 2; return v; }
        public int I32() { var v = BinaryPrimitives.ReadInt32LittleEndian(data.AsSpan(position)); position += 4; return v; }
        public long I64() { var v = BinaryPrimitives.ReadInt64LittleEndian(data.AsSpan(position)); position += 8; return v; }
        public float F32() { var v = BinaryPrimitives.ReadSingleLittleEndian(data.AsSpan(position)); position += 4; return v; }
        public double F64() { var v = BinaryPrimitives.ReadDoubleLittleEndian(data.AsSpan(position)); position += 8; return v; }
        public byte[] Bytes(int n) { var v = data.AsSpan(position, n).ToArray(); position += n; return v; }
        public string Unicode(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));

        /// <summary>A PLP value (the (max) types): total length, then chunks up to a zero-length one.</summary>
        public byte[]? Plp()
        {
            if ((ulong)I64() == ulong.MaxValue) return null;
            var buffer = new MemoryStream();
            for (int chunk = I32(); chunk != 0; chunk = I32()) buffer.Write(Bytes(chunk));
            return buffer.ToArray();
        }
    }

    // ---------------------------------------------------------------- reply tokens

    sealed class TokenWriter
    {
        readonly MemoryStream _m = new();
        public byte[] ToArray() => _m.ToArray();

        void B(byte v) => _m.WriteByte(v);
        void U16(int v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, (ushort)v); _m.Write(b); }
        void I32(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, v); _m.Write(b); }
        void I64(long v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, v); _m.Write(b); }
        void Bytes(byte[] v) => _m.Write(v);
        void BVarChar(string s) { B((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        void UsVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        /// <summary>A token with a 2-byte length: its body is written to a separate buffer first.</summary>
        void WithLength(byte token, Action<TokenWriter> body)
        {
            var inner = new TokenWriter();
            body(inner);
            var bytes = inner.ToArray();
            B(token);
            U16(bytes.Length);
            Bytes(bytes);
        }

        public void EnvChange(byte type, string newValue, string oldValue) =>
            WithLength(0xE3, w => { w.B(type); w.BVarChar(newValue); w.BVarChar(oldValue); });

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue) =>
            WithLength(0xE3, w => { w.B(type); w.B((byte)newValue.Length); w.Bytes(newValue); w.B((byte)oldValue.Length); w.Bytes(oldValue); });

        public void LoginAck() => WithLength(0xAD, w =>
        {
            w.B(1);                                     // interface: SQL_TSQL
            w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
            w.BVarChar("Microsoft SQL Server");
            w.Bytes(new byte[] { Server.Major, Server.Minor, Server.Build >> 8, Server.Build & 0xFF });
        });

        public void Error(SqlServerError e) => Message(0xAA, e.Number, 16, e.Message);
        public void Info(int number, string message) => Message(0xAB, number, 0, message);

        void Message(byte token, int number, byte severity, string message) => WithLength(token, w =>
        {
            w.I32(number);
            w.B(1);          // state
            w.B(severity);   // class
            w.UsVarChar(message);
            w.BVarChar(Server.Name);
            w.BVarChar("");  // procedure
            w.I32(1);        // line
        });

        public void Done(byte token, ushort status, ushort command, long count)
        {
            B(token);
            U16(status);
            U16(command);
            I64(count);
        }

        public void ReturnStatus(int value) { B(0x79); I32(value); }

        public void ColumnMetadata(List<(string Name, SqlType Type)> columns)
        {
            B(0x81);
            U16(columns.Count);
            foreach (var (name, type) in columns)
            {
                I32(0);      // user type
                // Every column is described as nullable with user type 0, whereas SQL Server
                // reports each column's actual nullability.
                U16(0x0001); // flags: nullable
                TypeInfo(type);
                BVarChar(name);
            }
        }

        static int DecimalLength(int precision) => precision <= 9 ? 5 : precision <= 19 ? 9 : precision <= 28 ? 13 : 17;

        void TypeInfo(SqlType t)
        {
            bool max = t.Length == SqlType.Max;
            switch (t.Kind)
            {
                case Kind.Int: B(0x26); B((byte)t.Length); break;
                case Kind.Bit: B(0x68); B(1); break;
                case Kind.Decimal: B(0x6A); B((byte)DecimalLength(t.Precision)); B((byte)t.Precision); B((byte)t.Scale); break;
                case Kind.Money: B(0x6E); B(8); break;
                case Kind.Float: B(0x6D); B((byte)t.Length); break;
                case Kind.DateTime: B(0x6F); B(8); break;
                case Kind.Date: B(0x28); break;
                case Kind.Guid: B(0x24); B(16); break;
                case Kind.Char: B(0xAF); U16(t.Length); Bytes(Collation); break;
                case Kind.VarChar: B(0xA7); U16(max ? 0xFFFF : t.Length); Bytes(Collation); break;
                case Kind.NChar: B(0xEF); U16(t.Length * 2); Bytes(Collation); break;
                case Kind.NVarChar: B(0xE7); U16(max ? 0xFFFF : t.Length * 2); Bytes(Collation); break;
                case Kind.Binary: B(0xAD); U16(t.Length); break;
                case Kind.VarBinary: B(0xA5); U16(max ? 0xFFFF : t.Length); break;
            }
        }

        public void Row(List<(string Name, SqlType Type)> columns, object?[] values)
        {
            B(0xD1);
            for (int i = 0; i < columns.Count; i++) Value(columns[i].Type, values[i]);
        }

        void Value(SqlType t, object? v)
        {
            bool max = t.Length == SqlType.Max;
            if (v == null)
            {
                if (t.Kind is Kind.Char or Kind.VarChar or Kind.NChar or Kind.NVarChar or Kind.Binary or Kind.VarBinary)
                {
                    if (max) I64(-1); else U16(0xFFFF);
                }
                else B(0);
                return;
            }
            switch (t.Kind)
            {
                case Kind.Int:
                    long l = SqlType.ToLong(v);
                    B((byte)t.Length);
                    switch (t.Length)
                    {
                        case 1: B((byte)l); break;
                        case 2: U16((short)l); break;
                        case 4: I32((int)l); break;
                        default: I64(l); break;
                    }
                    break;
                case Kind.Bit:
                    B(1);
                    B((byte)(v is string s && bool.TryParse(s, out var flag) ? (flag ? 1 : 0) : SqlType.ToLong(v) != 0 ? 1 : 0));
                    break;
                case Kind.Decimal:
                {
                    var d = SqlType.ToDecimal(v, t.Scale);
                    int length = DecimalLength(t.Precision);
                    var magnitude = new BigInteger(Math.Abs(d) * Pow10(Math.Min(t.Scale, 28)));
                    for (int i = 28; i < t.Scale; i++) magnitude *= 10;
                    var bytes = new byte[length - 1];
                    magnitude.ToByteArray(isUnsigned: true).AsSpan(0, Math.Min(length - 1, magnitude.GetByteCount(true))).CopyTo(bytes);
                    B((byte)length);
                    B((byte)(d < 0 ? 0 : 1));
                    Bytes(bytes);
                    break;
                }
                case Kind.Money:
                {
                    long m = (long)Math.Round(SqlType.ToDecimal(v, 4) * 10000m);
                    B(8);
                    I32((int)(m >> 32));
                    I32((int)m);
                    break;
                }
                case Kind.Float:
                    B((byte)t.Length);
                    if (t.Length == 4) { Span<byte> f = stackalloc byte[4]; BinaryPrimitives.WriteSingleLittleEndian(f, (float)SqlType.ToDouble(v)); _m.Write(f); }
                    else I64(BitConverter.DoubleToInt64Bits(SqlType.ToDouble(v)));
                    break;
                case Kind.DateTime:
                {
                    var dt = SqlType.ToDate(v);
                    int days = (int)(dt.Date - DateTimeBase).TotalDays;
                    long ticks = (long)Math.Round(dt.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0));
                    if (ticks >= 300L * 86400) { days++; ticks = 0; }
                    B(8);
                    I32(days);
                    I32((int)ticks);
                    break;
                }
                case Kind.Date:
                {
                    int days = (int)(SqlType.ToDate(v).Date - DateTime.MinValue).TotalDays;
                    B(3);
                    B((byte)days); B((byte)(days >> 8)); B((byte)(days >> 16));
                    break;
                }
                case Kind.Guid:
                    B(16);
                    Bytes(v is byte[] g && g.Length == 16 ? g : Guid.Parse(SqlType.ToText(v)).ToByteArray());
                    break;
                case Kind.Char or Kind.VarChar or Kind.NChar or Kind.NVarChar:
                {
                    var text = SqlType.ToText(v);
                    if (t.Kind is Kind.Char or Kind.NChar && text.Length < t.Length) text = text.PadRight(t.Length);
                    var bytes = t.Kind is Kind.Char or Kind.VarChar ? Ansi.GetBytes(text) : Encoding.Unicode.GetBytes(text);
                    Sized(bytes, max);
                    break;
                }
                case Kind.Binary or Kind.VarBinary:
                {
                    var bytes = v as byte[] ?? Encoding.UTF8.GetBytes(SqlType.ToText(v));
                    if (t.Kind == Kind.Binary && bytes.Length < t.Length) Array.Resize(ref bytes, t.Length);
                    Sized(bytes, max);
                    break;
                }
            }
        }

        void Sized(byte[] bytes, bool plp)
        {
            if (!plp) { U16(bytes.Length); Bytes(bytes); return; }
            I64(bytes.Length);
            if (bytes.Length > 0) { I32(bytes.Length); Bytes(bytes); }
            I32(0);
        }
    }
}
