// Stand-in for SQL Server: one client connection. It answers PRELOGIN and LOGIN7, then runs
// SQLBatch and RPC requests on its own PostgreSQL connection and answers attention (cancel).
using System.Buffers.Binary;
using System.Globalization;
using System.Net.Sockets;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn;

sealed class Session(TcpClient client)
{
    readonly NetworkStream net = client.GetStream();
    int packetSize = 4096;
    NpgsqlConnection pg;
    volatile NpgsqlCommand running;
    volatile bool cancelled;

    public async Task RunAsync()
    {
        Task work = null;
        try
        {
            while (await ReadMessageAsync() is { } m)
            {
                if (m.Type == 0x06)
                {
                    // Attention: cancel the running statement, drop its answer, confirm with DONE_ATTN.
                    cancelled = true;
                    try { running?.Cancel(); } catch (Exception) { }
                    if (work != null) { await work; work = null; }
                    var w = new TokenWriter();
                    w.Done(0xFD, TokenWriter.Attn, 0, 0);
                    TokenWriter.WritePackets(net, w.ToArray(), packetSize);
                    continue;
                }
                if (work != null) { await work; work = null; }
                // The PRELOGIN answer refuses encryption, so a client that requires it fails to
                // connect here, where SQL Server would negotiate TLS.
                if (m.Type == 0x12) TokenWriter.WritePackets(net, Prelogin(), 4096);
                else if (m.Type == 0x10)
                {
                    TokenWriter.WritePackets(net, Login(m.Payload), 4096);
                    if (pg == null) break;
                }
                else
                {
                    cancelled = false;
                    work = Task.Run(() => Handle(m.Type, m.Status, m.Payload));
                }
            }
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException or EndOfStreamException) { }
        finally
        {
            if (work != null) try { await work; } catch (Exception) { }
            pg?.Dispose();
            client.Dispose();
        }
    }

    sealed record Message(byte Type, byte Status, byte[] Payload);

    async Task<Message> ReadMessageAsync()
    {
        var body = new MemoryStream();
        var hdr = new byte[8];
        byte type = 0, status = 0;
        for (bool first = true; ; first = false)
        {
            try { await net.ReadExactlyAsync(hdr); }
            catch (EndOfStreamException) { return null; }
            var part = new byte[BinaryPrimitives.ReadUInt16BigEndian(hdr.AsSpan(2)) - 8];
            await net.ReadExactlyAsync(part);
            if (first) { type = hdr[0]; status = hdr[1]; }
            body.Write(part);
            if ((hdr[1] & 1) != 0) return new Message(type, status, body.ToArray());
        }
    }

    /// <summary>PRELOGIN answer: version, encryption NOT_SUP (no TLS), no instance, no MARS.</summary>
    static byte[] Prelogin()
    {
        byte[][] data = [[12, 0, 0x07, 0xD0, 0, 0], [0x02], [0x00], [], [0x00]];
        var w = new TokenWriter();
        int off = data.Length * 5 + 1;
        for (int i = 0; i < data.Length; i++)
        {
            w.Byte(i);
            w.Byte(off >> 8); w.Byte(off & 0xFF);
            w.Byte(0); w.Byte(data[i].Length);
            off += data[i].Length;
        }
        w.Byte(0xFF);
        foreach (var d in data) w.Bytes(d);
        return w.ToArray();
    }

    /// <summary>LOGIN7: opens the PostgreSQL connection with the client's user, password and
    /// database, so a wrong login fails there and its message goes back to the client.</summary>
    byte[] Login(byte[] p)
    {
        string user = TdsReader.LoginField(p, 40), database = TdsReader.LoginField(p, 68);
        var w = new TokenWriter();
        try
        {
            var cs = new NpgsqlConnectionStringBuilder
            {
                Host = Program.PgHost, Port = Program.PgPort, Username = user,
                Password = TdsReader.LoginPassword(p), Enlist = false, CommandTimeout = 0,
                Pooling = false, // one PostgreSQL connection per TDS session, with no pool cap of 100
            };
            if (database.Length > 0) cs.Database = database;
            pg = new NpgsqlConnection(cs.ConnectionString);
            pg.Open();
        }
        catch (Exception e)
        {
            pg?.Dispose();
            pg = null;
            // Every failed open becomes error 18456 carrying PostgreSQL's message, whatever the
            // cause, where SQL Server sends its own "Login failed" text.
            w.Error(18456, 14, e is PostgresException pe ? pe.MessageText : e.Message);
            w.Done(0xFD, TokenWriter.ErrorBit, 0, 0);
            return w.ToArray();
        }
        int size = BinaryPrimitives.ReadInt32LittleEndian(p.AsSpan(8));
        packetSize = size is >= 512 and <= 32767 ? size : 4096;
        w.EnvChange(1, pg.Database, "master");
        w.Sized(0xE3, x => { x.Byte(7); x.Byte(5); x.Bytes(TokenWriter.Collation); x.Byte(0); });
        w.LoginAck();
        w.EnvChange(4, packetSize.ToString(), "4096");
        w.Done(0xFD, 0, 0, 0);
        return w.ToArray();
    }

    void Handle(byte type, byte status, byte[] payload)
    {
        var w = new TokenWriter();
        // RESETCONNECTION (a pooled connection taken again): nothing is kept between requests,
        // so the reset is only acknowledged.
        if ((status & 0x18) != 0) w.Sized(0xE3, x => { x.Byte(18); x.Byte(0); x.Byte(0); });
        try
        {
            var r = new TdsReader(payload);
            r.SkipAllHeaders();
            if (type == 0x01) RunText(w, r.Ucs2((payload.Length - r.Pos) / 2), new(), 0xFD);
            else if (type == 0x03) Rpc(w, r);
            else
            {
                // Other request types are refused here, such as the transaction manager requests
                // that SqlClient sends for BeginTransaction, while SQL Server runs them.
                w.Error(50000, 16, $"request type 0x{type:X2} is not supported by the stand-in");
                w.Done(0xFD, TokenWriter.ErrorBit, 0, 0);
            }
        }
        catch (Exception e)
        {
            // Failures go back as error 50000, class 16, so SqlException.Number does not carry the
            // error numbers SQL Server would give.
            w.Error(50000, 16, e.Message);
            w.Done(0xFD, TokenWriter.ErrorBit, 0, 0);
        }
        try { if (!cancelled) TokenWriter.WritePackets(net, w.ToArray(), packetSize); }
        catch (Exception e) when (e is IOException or ObjectDisposedException) { }
    }

    void Rpc(TokenWriter w, TdsReader r)
    {
        int nameLen = r.UShort();
        // Only procedure id 10 is known. Other ids, such as those of sp_prepare or sp_prepexec,
        // become the name "?" and fail as a procedure that is not found, where SQL Server runs
        // them.
        string proc = nameLen == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "?") : r.Ucs2(nameLen);
        // The option flags are read and ignored, so recompile and no-metadata requests change
        // nothing.
        r.UShort(); // option flags
        var ps = new List<RpcParam>();
        while (!r.End) ps.Add(r.Param());
        bool ok;
        if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            // sp_executesql: statement, declaration of the parameters, then their values.
            var values = new Dictionary<string, RpcParam>();
            foreach (var p in ps.Skip(2)) values[Key(p.Name)] = p;
            // Output parameters of sp_executesql get no RETURNVALUE token here, so their values
            // are not sent back, unlike SQL Server.
            ok = RunText(w, (string)ps[0].Value, values, 0xFF);
        }
        else ok = CallProcedure(w, proc, ps);
        // The return status is 0 or 1 by success alone, not the RETURN value of the procedure that
        // SQL Server sends.
        w.ReturnStatus(ok ? 0 : 1);
        w.Done(0xFE, ok ? 0 : TokenWriter.ErrorBit, 0, 0);
    }

    static string Key(string name) => name.TrimStart('@').ToLowerInvariant();

    bool RunText(TokenWriter w, string sql, Dictionary<string, RpcParam> values, int done)
    {
        foreach (var st in Dialect.Translate(sql, values.Keys))
        {
            var args = st.Params.Select(n => values[n].Value).ToList();
            if (!Run(w, st.Sql, args, st.Names, st.Verb, done)) return false;
        }
        return true;
    }

    /// <summary>Runs one statement and writes its result set or its row count. String parameters
    /// go untyped, so PostgreSQL gives them the type their place wants, as SQL Server converts
    /// them (int_column = @nvarchar); the others go typed. When the types do not meet (int
    /// parameter against a string column) it runs again with all parameters untyped. A
    /// procedure's arguments go untyped first.</summary>
    bool Run(TokenWriter w, string sql, List<object> args, Dictionary<string, string> names, string verb, int done, bool untypedFirst = false)
    {
        for (int attempt = 0; ; attempt++)
        {
            try
            {
                using var cmd = new NpgsqlCommand(sql, pg);
                foreach (var a in args) cmd.Parameters.Add(attempt == 0 ^ untypedFirst ? Typed(a) : Untyped(a));
                running = cmd;
                WriteResults(w, cmd, names, verb, done);
                return true;
            }
            catch (PostgresException e) when (attempt == 0 && args.Count > 0 && e.SqlState is "42883" or "42804" or "42725" or "42P18" or "42P08") { }
            catch (Exception e) when (e is PostgresException or NpgsqlException or InvalidCastException or OverflowException)
            {
                w.Error(50000, 16, e is PostgresException pe ? pe.MessageText : e.Message);
                w.Done(done, TokenWriter.ErrorBit, 0, 0);
                return false;
            }
            finally { running = null; }
        }
    }

    void WriteResults(TokenWriter w, NpgsqlCommand cmd, Dictionary<string, string> names, string verb, int done)
    {
        using var rd = cmd.ExecuteReader();
        bool any = false;
        do
        {
            if (rd.FieldCount == 0) continue;
            any = true;
            var rows = new List<object[]>();
            while (rd.Read())
            {
                var row = new object[rd.FieldCount];
                for (int i = 0; i < row.Length; i++) row[i] = rd.IsDBNull(i) ? null : rd.GetValue(i);
                rows.Add(row);
            }
            var cols = new Column[rd.FieldCount];
            for (int i = 0; i < cols.Length; i++)
                cols[i] = Column.For(ColumnName(rd.GetName(i), names), rd.GetFieldType(i), rd.GetDataTypeName(i), rows, i);
            w.Byte(0x81);
            w.UShort(cols.Length);
            foreach (var c in cols) c.WriteMeta(w);
            foreach (var row in rows)
            {
                w.Byte(0xD1);
                for (int i = 0; i < cols.Length; i++) cols[i].WriteValue(w, row[i]);
            }
            w.Done(done, TokenWriter.Count, 0xC1, rows.Count);
        } while (rd.NextResult());
        if (!any)
        {
            int n = rd.RecordsAffected;
            int cur = verb switch { "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 };
            w.Done(done, n >= 0 ? TokenWriter.Count : 0, cur, Math.Max(n, 0));
        }
    }

    /// <summary>The statement's spelling of a folded name, else the database scripts'.</summary>
    static string ColumnName(string name, Dictionary<string, string> names)
    {
        if (name == "?column?") return "";
        if (name != name.ToLowerInvariant()) return name;
        return names.TryGetValue(name, out var s) || Program.ScriptNames.TryGetValue(name, out s) ? s : name;
    }

    static NpgsqlParameter Untyped(object v) => v switch
    {
        null => new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Unknown, Value = DBNull.Value },
        byte[] b => new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Bytea, Value = b },
        bool b => new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Unknown, Value = b ? "1" : "0" },
        DateTime d => new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Unknown, Value = d.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture) },
        double d => new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Unknown, Value = d.ToString("R", CultureInfo.InvariantCulture) },
        _ => new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Unknown, Value = Column.Text(v) },
    };

    static NpgsqlParameter Typed(object v) => v switch
    {
        null or string => Untyped(v),
        long l when l is >= int.MinValue and <= int.MaxValue => new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Integer, Value = (int)l },
        DateTime d => new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Timestamp, Value = d },
        _ => new NpgsqlParameter { Value = v },
    };

    /// <summary>RPC by name (CommandType.StoredProcedure): calls the PostgreSQL function of that
    /// name with named arguments. Returning refcursor(s): one result set per cursor; void: none;
    /// otherwise its rows, or, when the call has output parameters, their values.</summary>
    bool CallProcedure(TokenWriter w, string proc, List<RpcParam> ps)
    {
        // Any schema or server part of the name is dropped and the function is looked up in dbo,
        // then public, whereas SQL Server resolves the name as given.
        string name = proc.Split('.')[^1].Trim('[', ']', '"');
        using var look = new NpgsqlCommand(
            "SELECT n.nspname, p.proname, p.prorettype::regtype::text, coalesce(p.proargnames, '{}'), " +
            "coalesce(p.proargmodes::text[], '{}') FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace " +
            "WHERE lower(p.proname) = lower($1) AND n.nspname IN ('dbo', 'public') ORDER BY n.nspname LIMIT 1", pg);
        look.Parameters.Add(new NpgsqlParameter { Value = name });
        string schema, fn, ret;
        string[] argNames, modes;
        using (var rd = look.ExecuteReader())
        {
            if (!rd.Read())
            {
                w.Error(2812, 16, $"Could not find stored procedure '{proc}'.");
                w.Done(0xFF, TokenWriter.ErrorBit, 0, 0);
                return false;
            }
            (schema, fn, ret) = (rd.GetString(0), rd.GetString(1), rd.GetString(2));
            argNames = rd.GetFieldValue<string[]>(3);
            modes = rd.GetFieldValue<string[]>(4);
        }
        var args = new List<object>();
        var call = new List<string>();
        for (int i = 0; i < argNames.Length; i++)
        {
            if (modes.Length > 0 && modes[i] is "o" or "t") continue;
            var p = ps.FirstOrDefault(x => Key(x.Name) == argNames[i].ToLowerInvariant());
            // An RPC parameter that matches no argument of the function is left out silently,
            // where SQL Server rejects the call.
            if (p == null) continue;
            args.Add(p.Value);
            call.Add($"{Quote(argNames[i])} => ${args.Count}");
        }
        string sql = $"SELECT * FROM {Quote(schema)}.{Quote(fn)}({string.Join(", ", call)})";
        var none = new Dictionary<string, string>();
        if (ret == "void")
        {
            // The call's single row (a void value) is no result set: only an error goes back.
            var call1 = new TokenWriter();
            bool ok = Run(call1, sql, args, none, "", 0xFF, true);
            if (ok) w.Done(0xFF, 0, 0, 0); else w.Append(call1);
            return ok;
        }
        if (ret == "refcursor")
        {
            using var tx = pg.BeginTransaction();
            var cursors = new TokenWriter();
            var names = new List<string>();
            using (var cmd = new NpgsqlCommand(sql, pg, tx))
            {
                foreach (var a in args) cmd.Parameters.Add(Untyped(a));
                running = cmd;
                try
                {
                    using var rd = cmd.ExecuteReader();
                    while (rd.Read()) if (!rd.IsDBNull(0)) names.Add(rd.GetString(0));
                }
                catch (PostgresException e)
                {
                    w.Error(50000, 16, e.MessageText);
                    w.Done(0xFF, TokenWriter.ErrorBit, 0, 0);
                    return false;
                }
                finally { running = null; }
            }
            foreach (var c in names)
                if (!Run(w, "FETCH ALL FROM " + Quote(c), new(), none, "SELECT", 0xFF)) return false;
            tx.Commit();
            return true;
        }
        var outputs = ps.Where(p => p.Output).ToList();
        if (outputs.Count == 0) return Run(w, sql, args, none, "SELECT", 0xFF, true);
        var inner = new TokenWriter();
        var values = new List<(RpcParam, object, Type, string)>();
        using (var cmd = new NpgsqlCommand(sql, pg))
        {
            foreach (var a in args) cmd.Parameters.Add(Untyped(a));
            try
            {
                using var rd = cmd.ExecuteReader();
                bool row = rd.Read();
                // An output parameter whose name matches no returned column gets no RETURNVALUE
                // token, while SQL Server returns every output parameter.
                foreach (var o in outputs)
                    for (int i = 0; i < rd.FieldCount; i++)
                        if (rd.GetName(i).Equals(Key(o.Name), StringComparison.OrdinalIgnoreCase))
                            values.Add((o, row && !rd.IsDBNull(i) ? rd.GetValue(i) : null, rd.GetFieldType(i), rd.GetDataTypeName(i)));
            }
            catch (PostgresException e)
            {
                w.Error(50000, 16, e.MessageText);
                w.Done(0xFF, TokenWriter.ErrorBit, 0, 0);
                return false;
            }
        }
        w.Done(0xFF, 0, 0, 0);
        foreach (var (p, v, t, pgType) in values)
        {
            var c = Column.For(p.Name, t, pgType, [[v]], 0);
            w.Byte(0xAC);
            w.UShort(ps.IndexOf(p));
            w.BVarchar(p.Name);
            w.Byte(1);
            c.WriteTypeInfo(w);
            c.WriteValue(w, v);
        }
        return true;
    }

    static string Quote(string id) => "\"" + id.Replace("\"", "\"\"") + "\"";
}
