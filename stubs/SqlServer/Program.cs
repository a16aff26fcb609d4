// Stand-in for SQL Server: a TDS server (default 127.0.0.1:1433) that hands each procedure call on to PostgreSQL through Npgsql; not a SQL Server. This file: settings, listener and each connection's message loop.
using System.Buffers.Binary;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Npgsql;

namespace SqlServerStandIn;

static class Program
{
    static async Task Main()
    {
        string listen = Environment.GetEnvironmentVariable("TDS_LISTEN") is { Length: > 0 } l ? l : "127.0.0.1:1433";
        string pg = Environment.GetEnvironmentVariable("PG_CONNECTION") is { Length: > 0 } p ? p
            : "Host=127.0.0.1;Port=5432;Database=dlms;Username=dlms;Password=dlms";
        var endpoint = IPEndPoint.Parse(listen);
        await using var dataSource = NpgsqlDataSource.Create(pg);
        var listener = new TcpListener(endpoint);
        listener.Start();
        var shown = new NpgsqlConnectionStringBuilder(pg) { Password = null };
        Console.Error.WriteLine($"SQL Server stand-in: TDS on {endpoint}, calls go to PostgreSQL {shown}");
        int next = 0;
        while (true)
        {
            var tcp = await listener.AcceptTcpClientAsync();
            tcp.NoDelay = true;
            _ = new TdsConnection(tcp, dataSource, ++next).RunAsync();
        }
    }
}

/// <summary>One client connection: reads request messages and answers each.</summary>
sealed class TdsConnection
{
    readonly TcpClient tcp;
    readonly NetworkStream stream;
    readonly PgSession pg;
    readonly int id;
    int packetSize = 4096;
    long txNumber;
    bool txOpen;

    public TdsConnection(TcpClient tcp, NpgsqlDataSource dataSource, int id)
    {
        this.tcp = tcp;
        this.id = id;
        stream = tcp.GetStream();
        pg = new PgSession(dataSource, Log);
    }

    void Log(string message) => Console.Error.WriteLine($"[{id}] {message}");

    public async Task RunAsync()
    {
        try
        {
            while (true)
            {
                var (type, reset, data) = await ReadMessageAsync();
                if (data == null) break;
                if (reset) { await pg.RollbackAsync(); txOpen = false; }   // RESETCONNECTION: a pooled connection is reused
                var reply = new TdsWriter();
                switch (type)
                {
                    case 0x12: Prelogin(reply); break;
                    case 0x10: Login(reply, data); break;
                    case 0x01: await BatchAsync(reply, data); break;
                    case 0x03: await RpcAsync(reply, data); break;
                    case 0x0E: await TransactionAsync(reply, data); break;
                    case 0x06: Log("ATTENTION"); reply.Done(0xFD, 0x0020, 0); break;   // acknowledge
                    default: Log($"unexpected message type 0x{type:X2}; closing"); return;
                }
                await reply.SendAsync(stream, packetSize);
            }
        }
        catch (Exception e) when (e is IOException or SocketException or EndOfStreamException or ObjectDisposedException) { }
        catch (Exception e) { Log("closing after error: " + e); }
        finally
        {
            await pg.DisposeAsync();
            tcp.Dispose();
        }
    }

    /// <summary>Reads one message; only status bit 0x01 ends it. Data is null when the client has gone.</summary>
    async Task<(byte Type, bool Reset, byte[] Data)> ReadMessageAsync()
    {
        var header = new byte[8];
        var body = new MemoryStream();
        byte type = 0;
        bool reset = false, first = true;
        while (true)
        {
            try { await stream.ReadExactlyAsync(header); }
            catch (EndOfStreamException) when (first) { return (0, false, null); }
            if (first) { type = header[0]; reset = (header[1] & 0x08) != 0; first = false; }
            int length = BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2));
            if (length < 8) throw new InvalidDataException($"not a TDS packet (type 0x{header[0]:X2}, length {length})");
            var chunk = new byte[length - 8];
            await stream.ReadExactlyAsync(chunk);
            body.Write(chunk);
            if ((header[1] & 0x01) != 0) return (type, reset, body.ToArray());
        }
    }

    static void Prelogin(TdsWriter w) =>
        // VERSION 13.0.4001, ENCRYPTION = NOT_SUP, MARS = off (a MARS=True client then goes on without MARS)
        w.Bytes([0x00, 0x00, 0x10, 0x00, 0x06, 0x01, 0x00, 0x16, 0x00, 0x01, 0x04, 0x00, 0x17, 0x00, 0x01, 0xFF,
                 0x0D, 0x00, 0x0F, 0xA1, 0x00, 0x00, 0x02, 0x00]);

    void Login(TdsWriter w, byte[] d)
    {
        string Field(int at) => Encoding.Unicode.GetString(d, BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(at)), 2 * BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(at + 2)));
        int requested = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(8));
        string database = Field(68);
        Log($"login: user {Field(40)}, database {database}, app {Field(48)}");
        w.EnvChange(7, Tds.Collation, []);
        if (database.Length > 0) w.EnvChangeString(1, database, "master");
        if (requested is >= 512 and <= 32767 && requested != packetSize)
        {
            w.EnvChangeString(4, requested.ToString(), packetSize.ToString());
            packetSize = requested;
        }
        var ack = new TdsWriter();
        ack.Byte(0x01); ack.Bytes([0x74, 0x00, 0x00, 0x04]); ack.BVarChar("Microsoft SQL Server"); ack.Bytes([0x0D, 0x00, 0x0F, 0xA1]);
        w.Byte(0xAD); w.U16(ack.Length); w.Append(ack);
        w.Done(0xFD, 0, 0);
    }

    async Task BatchAsync(TdsWriter w, byte[] d)
    {
        var r = new TdsReader(d);
        r.SkipAllHeaders();
        string sql = r.Ucs2((d.Length - r.Pos) / 2);
        if (string.IsNullOrWhiteSpace(sql)) { w.Done(0xFD, 0, 0); return; }
        try
        {
            var exec = PgSession.ParseExec(sql)
                ?? throw new StandInException(102, "The SQL Server stand-in runs only EXEC of a procedure; this batch is not supported: " + Shorten(sql));
            var result = await WatchAsync(ct => pg.CallAsync(exec.Proc, exec.Params, ct));
            Log($"batch {exec.Proc}: {result.Rows.Count} rows");
            var part = new TdsWriter();
            if (result.Columns.Count > 0) WriteRows(part, result);
            part.Done(0xFD, 0x0010, result.Columns.Count > 0 ? result.Rows.Count : 1);
            w.Append(part);
        }
        catch (Exception e) when (e is not (IOException or SocketException))
        {
            ErrorToken(w, e, "");
            w.Done(0xFD, 0x0002, 0);
        }
    }

    async Task RpcAsync(TdsWriter w, byte[] d)
    {
        var r = new TdsReader(d);
        try
        {
            r.SkipAllHeaders();
            while (!r.AtEnd)
            {
                int nameLength = r.U16();
                string proc = nameLength == 0xFFFF ? "#" + r.U16() : r.Ucs2(nameLength);
                r.U16();                                              // option flags
                var ps = new List<ClientParam>();
                while (!r.AtEnd && d[r.Pos] != 0xFF)                  // 0xFF separates batched RPCs
                {
                    var p = new ClientParam { Name = r.BVarChar(), Output = (r.Byte() & 0x01) != 0 };
                    p.Type = r.ReadTypeInfo();
                    p.Value = r.ReadValue(p.Type);
                    ps.Add(p);
                }
                if (!r.AtEnd) r.Byte();
                await CallAsync(w, proc, ps, more: !r.AtEnd);
            }
        }
        catch (Exception e) when (e is StandInException or IndexOutOfRangeException or ArgumentOutOfRangeException)
        {
            ErrorToken(w, e, "");
            w.Done(0xFE, 0x0002, 0);
        }
    }

    async Task CallAsync(TdsWriter w, string proc, List<ClientParam> ps, bool more)
    {
        int moreBit = more ? 0x0001 : 0;
        try
        {
            if (proc == "#10" || proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                throw new StandInException(2812, "The SQL Server stand-in does not run sp_executesql (SQL text with parameters); only stored procedures.");
            if (proc.StartsWith('#'))
                throw new StandInException(2812, $"The SQL Server stand-in does not run system procedure id {proc[1..]}.");
            var started = DateTime.UtcNow;
            var result = await WatchAsync(ct => pg.CallAsync(proc, ps, ct));
            var part = new TdsWriter();
            if (result.Columns.Count > 0) WriteRows(part, result);
            part.Done(0xFF, 0x0010, result.Columns.Count > 0 ? result.Rows.Count : 1);
            part.Byte(0x79); part.I32(0);                             // RETURNSTATUS 0
            foreach (var p in ps.Where(p => p.Output))
                part.ReturnValue(p.Name, p.Type, result.Outputs.GetValueOrDefault(p));
            part.Done(0xFE, moreBit, 0);
            w.Append(part);
            Log($"{proc}: {(result.Columns.Count > 0 ? result.Rows.Count + " rows" : "no result set")}, {result.Outputs.Count} outputs, {(DateTime.UtcNow - started).TotalMilliseconds:0.#} ms");
        }
        catch (Exception e) when (e is not (IOException or SocketException))
        {
            ErrorToken(w, e, proc);
            w.Done(0xFE, 0x0002 | moreBit, 0);
        }
    }

    static void WriteRows(TdsWriter w, CallResult result)
    {
        w.ColMetadata(result.Columns);
        foreach (var row in result.Rows)
        {
            w.Byte(0xD1);
            for (int i = 0; i < row.Length; i++) w.Value(result.Columns[i].Type, row[i]);
        }
    }

    async Task TransactionAsync(TdsWriter w, byte[] d)
    {
        var r = new TdsReader(d);
        r.SkipAllHeaders();
        int request = r.U16();
        try
        {
            switch (request)
            {
                case 5:                                               // TM_BEGIN_XACT: isolation, name
                    await BeginAsync(w, r.Byte());
                    break;
                case 7: case 8:                                       // TM_COMMIT_XACT / TM_ROLLBACK_XACT: name, flags [, isolation, name]
                    string name = r.BVarChar();
                    bool beginNew = !r.AtEnd && (r.Byte() & 0x01) != 0;
                    try { if (request == 7) await pg.CommitAsync(); else await pg.RollbackAsync(); }
                    finally { EndTransaction(w, request == 7 ? (byte)9 : (byte)10); }
                    if (beginNew) await BeginAsync(w, r.Byte());
                    break;
                default:
                    Log($"transaction request {request}: answered with DONE");
                    break;
            }
            w.Done(0xFD, 0, 0);
        }
        catch (Exception e) when (e is not (IOException or SocketException))
        {
            ErrorToken(w, e, "");
            w.Done(0xFD, 0x0002, 0);
        }
    }

    async Task BeginAsync(TdsWriter w, int isolation)
    {
        await pg.BeginAsync(isolation);
        txOpen = true;
        w.EnvChange(8, BitConverter.GetBytes(++txNumber), []);
    }

    void EndTransaction(TdsWriter w, byte envChangeType)
    {
        if (txOpen) w.EnvChange(envChangeType, [], BitConverter.GetBytes(txNumber));
        txOpen = false;
    }

    /// <summary>Runs a PostgreSQL call, cancelling it if the client disconnects or sends ATTENTION meanwhile.</summary>
    async Task<T> WatchAsync<T>(Func<CancellationToken, Task<T>> work)
    {
        using var cts = new CancellationTokenSource();
        var task = work(cts.Token);
        while (!task.IsCompleted)
        {
            await Task.WhenAny(task, Task.Delay(200));
            if (!task.IsCompleted && !cts.IsCancellationRequested && ClientGoneOrCancelling())
            {
                Log("client disconnected or sent ATTENTION: cancelling the PostgreSQL call");
                cts.Cancel();
            }
        }
        return await task;
    }

    bool ClientGoneOrCancelling()
    {
        var socket = tcp.Client;
        if (!socket.Poll(0, SelectMode.SelectRead)) return false;
        if (socket.Available == 0) return true;
        var first = new byte[1];
        return socket.Receive(first, SocketFlags.Peek) == 1 && first[0] == 0x06;
    }

    void ErrorToken(TdsWriter w, Exception e, string proc)
    {
        var (number, message) = e switch
        {
            PostgresException pe => (50000, pe.MessageText),
            StandInException se => (se.Number, se.Message),
            OperationCanceledException => (3617, "The call was cancelled."),
            FormatException or InvalidCastException or OverflowException => (8114, "Error converting data type: " + e.Message),
            _ => (50000, e.Message),
        };
        Log($"{(proc.Length > 0 ? proc : "request")}: error {number}: {message}");
        w.Error(number, message, proc);
    }

    static string Shorten(string s) => s.Length <= 200 ? s.Trim() : s[..200].Trim() + "...";
}
