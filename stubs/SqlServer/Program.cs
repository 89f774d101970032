// stubs/SqlServer — a stand-in for Microsoft SQL Server, for running and testing the project without one.
//
// It listens on 127.0.0.1 at the port given at start and speaks the part of TDS 7.4 that System.Data.SqlClient
// (Mono's managed client, used directly and by Entity Framework 6) sends: PRELOGIN without encryption, LOGIN7
// (any user and password), SQL batches, RPC sp_executesql with parameters, transaction requests and attention.
// Each database is one SQLite file in the data folder given at start (created on first use; seed/<NAME>.sql,
// if present, is applied when the file is created). T-SQL is rewritten into SQLite SQL for the forms the
// project sends (see SqlRewriter.cs and Session.cs); result columns carry the SQL Server types of the table
// columns they come from, so that typed getters work.
//
// What it does not emulate:
// - procedural T-SQL: CREATE VIEW/PROCEDURE/FUNCTION/TRIGGER are kept by name in STANDIN..ObjectDefinitions
//   (DatabaseName, ObjectType, Name, Definition) and never run; EXEC, GRANT, SET options and other T-SQL-only
//   statements are recorded in STANDIN..RecordedStatements (Id, DatabaseName, Statement) and answered as done;
// - security: no logins, users, permissions or encryption (no TLS);
// - TDS beyond the subset above (no MARS, no bulk copy, no output parameters, no TVPs, no SSPI);
// - SQL Server's own semantics beyond the rewrites: locking, isolation, collations other than
//   SQL_Latin1_General_CP1_CI_AS-like comparison (case and trailing blanks ignored), exact decimal arithmetic
//   (SQLite computes with doubles).
//
// Start: dotnet run --project stubs/SqlServer -- --port 14330 --data /some/folder
// SQLSERVER_STANDIN_TRACE=1 writes every batch received to stderr.
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace SqlServerStandIn;

/// <summary>What the stand-in reports about itself: SQL Server 2016 (13.0.5026).</summary>
static class Server
{
    public const string Name = "STANDIN";
    public const byte Major = 13, Minor = 0;
    public const int Build = 5026;
    /// <summary>SQLSERVER_STANDIN_TRACE=1: every batch and sp_executesql statement is written to stderr.</summary>
    public static readonly bool Trace = Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_TRACE") is "1" or "true";
    public const string VersionText = "Microsoft SQL Server 2016 (SP2) - 13.0.5026.0 (X64) (stand-in over SQLite)";

    public static object? Property(string name) => name.ToLowerInvariant() switch
    {
        "engineedition" => 3L,
        "productversion" => "13.0.5026.0",
        "productlevel" => "SP2",
        "edition" => "Developer Edition (64-bit)",
        "servername" or "machinename" => Name,
        "collation" => "SQL_Latin1_General_CP1_CI_AS",
        "isintegratedsecurityonly" => 0L,
        _ => null
    };
}

static class Program
{
    static int Main(string[] args)
    {
        string? port = null, data = null;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--port") port = args[i + 1];
            if (args[i] == "--data") data = args[i + 1];
        }
        if (!int.TryParse(port, out int portNumber) || string.IsNullOrEmpty(data))
        {
            Console.Error.WriteLine("usage: SqlServer --port <port> --data <folder>");
            return 2;
        }

        Databases.DataDir = Path.GetFullPath(data);
        Databases.SeedDir = Path.Combine(AppContext.BaseDirectory, "seed");
        Directory.CreateDirectory(Databases.DataDir);
        Databases.Ensure(Databases.StandIn);

        using var stop = new CancellationTokenSource();
        void Stop(PosixSignalContext context) { context.Cancel = true; stop.Cancel(); }
        using var sigint = PosixSignalRegistration.Create(PosixSignal.SIGINT, Stop);   // Ctrl+C
        using var sigterm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, Stop);

        var listener = new TcpListener(IPAddress.Loopback, portNumber);
        listener.Start();
        Console.WriteLine($"listening on 127.0.0.1:{portNumber}");
        try
        {
            while (!stop.IsCancellationRequested)
            {
                var client = listener.AcceptTcpClientAsync(stop.Token).AsTask().GetAwaiter().GetResult();
                client.NoDelay = true;
                var thread = new Thread(() =>
                {
                    using (client) new TdsConnection(client.GetStream()).Run();
                }) { IsBackground = true };
                thread.Start();
            }
        }
        catch (OperationCanceledException) { }
        listener.Stop();
        Console.WriteLine("stopped");
        return 0;
    }
}
