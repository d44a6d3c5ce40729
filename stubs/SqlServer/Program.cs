// Stand-in for SQL Server: listens on 127.0.0.1:1433 for System.Data.SqlClient (TDS 7.4) and
// hands each statement to the private PostgreSQL cluster that stubs/SqlServer/start runs.
// Usage: SqlServerStandIn <postgres host> <postgres port> <folder of the database scripts>
using System.Net;
using System.Net.Sockets;

namespace SqlServerStandIn;

static class Program
{
    public static string PgHost = "127.0.0.1";
    public static int PgPort = 5432;

    /// <summary>Spelling of the identifiers in the database scripts, by lower-case name:
    /// PostgreSQL folds unquoted names to lower case, the program reads columns by name.</summary>
    public static readonly Dictionary<string, string> ScriptNames = new();

    static async Task Main(string[] args)
    {
        PgHost = args[0];
        PgPort = int.Parse(args[1]);
        if (args.Length > 2 && Directory.Exists(args[2]))
            foreach (var file in Directory.GetFiles(args[2], "*.sql").Order(StringComparer.Ordinal))
                foreach (var t in Dialect.Lex(File.ReadAllText(file)))
                    if (t.Kind is Tk.Word or Tk.QIdent) Dialect.AddName(ScriptNames, t.Text);

        var listener = new TcpListener(IPAddress.Loopback, 1433);
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:1433");
        while (true)
        {
            var client = await listener.AcceptTcpClientAsync();
            client.NoDelay = true;
            _ = Task.Run(() => new Session(client).RunAsync());
        }
    }
}
