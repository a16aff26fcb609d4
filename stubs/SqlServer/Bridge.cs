// Stand-in for SQL Server: a TDS server that hands each procedure call on to PostgreSQL; not a SQL Server. This file: the PostgreSQL side (function look-up, argument casts, table-valued parameters, transactions, EXEC batches).
using System.Collections.Concurrent;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using Npgsql.PostgresTypes;
using Npgsql.Schema;
using NpgsqlTypes;

namespace SqlServerStandIn;

/// <summary>A parameter of an RPC request or of an EXEC batch.</summary>
sealed class ClientParam
{
    public string Name;       // as the client sent it, with '@' (null: positional EXEC argument)
    public bool Output;
    public TypeInfo Type;     // null for EXEC batch arguments
    public object Value;
}

/// <summary>What a function call gave: a result set (maybe without columns) and the output values.</summary>
sealed class CallResult
{
    public List<(string Name, TypeInfo Type)> Columns = new();
    public List<object[]> Rows = new();
    public Dictionary<ClientParam, object> Outputs = new();
}

sealed record PgArg(string Name, char Mode, string SqlType, string BaseType)
{
    public bool IsInput => Mode is 'i' or 'b' or 'v';
}

sealed record PgFunction(string Schema, string Name, List<PgArg> Args);

sealed record PgComposite(string SqlName, List<PgArg> Attributes);

/// <summary>One TDS connection's PostgreSQL connection and transaction.</summary>
sealed class PgSession(NpgsqlDataSource dataSource, Action<string> log) : IAsyncDisposable
{
    static readonly ConcurrentDictionary<string, PgFunction> Functions = new();
    static readonly ConcurrentDictionary<string, PgComposite> Composites = new();
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    const string FunctionQuery = """
        SELECT n.nspname, p.proname, p.oid, a.name, coalesce(a.mode, 'i'), format_type(a.typ, NULL), coalesce(bt.typname, t.typname)
        FROM pg_proc p
        JOIN pg_namespace n ON n.oid = p.pronamespace
        LEFT JOIN LATERAL unnest(coalesce(p.proallargtypes, p.proargtypes::oid[]), p.proargnames, p.proargmodes::text[])
             WITH ORDINALITY AS a(typ, name, mode, ord) ON true
        LEFT JOIN pg_type t ON t.oid = a.typ
        LEFT JOIN pg_type bt ON bt.oid = t.typbasetype AND t.typtype = 'd'
        WHERE lower(n.nspname) = lower($1) AND lower(p.proname) = lower($2) AND p.prokind = 'f'
        ORDER BY p.oid, a.ord
        """;

    const string CompositeQuery = """
        SELECT format('%I.%I', n.nspname, t.typname), a.attname, format_type(a.atttypid, a.atttypmod), coalesce(bt.typname, at.typname)
        FROM pg_type t
        JOIN pg_namespace n ON n.oid = t.typnamespace
        JOIN pg_attribute a ON a.attrelid = t.typrelid AND a.attnum > 0 AND NOT a.attisdropped
        JOIN pg_type at ON at.oid = a.atttypid
        LEFT JOIN pg_type bt ON bt.oid = at.typbasetype AND at.typtype = 'd'
        WHERE lower(n.nspname) = lower($1) AND lower(t.typname) = lower($2) AND t.typtype = 'c'
        ORDER BY t.oid, a.attnum
        """;

    NpgsqlConnection conn;
    NpgsqlTransaction tx;

    async Task<NpgsqlConnection> OpenAsync(CancellationToken ct)
    {
        if (conn is { State: ConnectionState.Open }) return conn;
        if (conn != null) await conn.DisposeAsync();
        conn = null;
        tx = null;
        conn = await dataSource.OpenConnectionAsync(ct);
        return conn;
    }

    public async ValueTask DisposeAsync()
    {
        if (conn != null) await conn.DisposeAsync();   // closing also rolls back an open transaction
        conn = null;
        tx = null;
    }

    // ---- transactions (TDS transaction manager requests) ----

    public async Task BeginAsync(int isolation)
    {
        var c = await OpenAsync(default);
        tx ??= await c.BeginTransactionAsync(isolation switch
        {
            1 => IsolationLevel.ReadUncommitted,
            3 or 5 => IsolationLevel.RepeatableRead,
            4 => IsolationLevel.Serializable,
            _ => IsolationLevel.ReadCommitted,
        });
    }

    public async Task CommitAsync()
    {
        if (tx == null) return;
        try { await tx.CommitAsync(); }
        finally { await tx.DisposeAsync(); tx = null; }
    }

    public async Task RollbackAsync()
    {
        if (tx == null) return;
        try { if (conn.State == ConnectionState.Open) await tx.RollbackAsync(); }
        finally { await tx.DisposeAsync(); tx = null; }
    }


    // ---- procedure calls ----

    /// <summary>Calls the PostgreSQL function behind a procedure name with the client's parameters.</summary>
    public async Task<CallResult> CallAsync(string procName, List<ClientParam> ps, CancellationToken ct)
    {
        var c = await OpenAsync(ct);
        var (fn, key) = await LookupFunctionAsync(c, procName, ct);
        await using var cmd = new NpgsqlCommand { Connection = c, CommandTimeout = 0 };
        var sql = new StringBuilder($"SELECT * FROM {Q(fn.Schema)}.{Q(fn.Name)}(");
        var inputs = fn.Args.Where(a => a.IsInput && a.Name != null).ToList();
        int position = 0, passed = 0;
        foreach (var p in ps)
        {
            var arg = p.Name == null
                ? (position < inputs.Count ? inputs[position] : null)
                : inputs.FirstOrDefault(a => a.Name.Equals(p.Name.TrimStart('@'), StringComparison.OrdinalIgnoreCase));
            position++;
            if (arg == null)
            {
                if (!p.Output) log($"{procName}: parameter {p.Name ?? "#" + position} is not an argument of {fn.Schema}.{fn.Name}; ignored");
                continue;
            }
            string expr = p.Value is Tvp tvp ? await TvpExpressionAsync(c, tvp, cmd, ct) : AddScalar(cmd, p.Value, arg.BaseType);
            sql.Append(passed++ == 0 ? "" : ", ").Append(Q(arg.Name)).Append(" => CAST(").Append(expr).Append(" AS ").Append(arg.SqlType).Append(')');
        }
        cmd.CommandText = sql.Append(')').ToString();

        // Inside a client transaction a failed call is undone alone (as in SQL Server), so the transaction stays usable.
        var savepoint = tx;
        if (savepoint != null) await savepoint.SaveAsync("tds_call", ct);
        try
        {
            var result = await ReadAsync(cmd, ps, ct);
            if (savepoint != null) await savepoint.ReleaseAsync("tds_call", ct);
            return result;
        }
        catch (Exception e)
        {
            if (e is PostgresException) { Functions.TryRemove(key, out _); Composites.Clear(); }   // db/ may have been reloaded
            if (savepoint != null && c.State == ConnectionState.Open)
                try { await savepoint.RollbackAsync("tds_call"); } catch (Exception re) { log("rollback to savepoint failed: " + re.Message); }
            throw;
        }
    }

    static async Task<CallResult> ReadAsync(NpgsqlCommand cmd, List<ClientParam> ps, CancellationToken ct)
    {
        var result = new CallResult();
        await using var reader = await cmd.ExecuteReaderAsync(ct);
        var schema = reader.GetColumnSchema();
        var outputs = ps.Where(p => p.Output && p.Name != null).ToList();
        var columns = new List<int>();
        var outColumns = new Dictionary<ClientParam, int>();
        for (int i = 0; i < reader.FieldCount; i++)
        {
            var output = outputs.FirstOrDefault(p => p.Name.TrimStart('@').Equals(reader.GetName(i), StringComparison.OrdinalIgnoreCase));
            if (output != null) outColumns.TryAdd(output, i);
            else if (reader.GetDataTypeName(i) != "void") columns.Add(i);
        }
        bool first = true;
        while (await reader.ReadAsync(ct))
        {
            if (first)
                foreach (var (p, i) in outColumns) result.Outputs[p] = reader.IsDBNull(i) ? null : reader.GetValue(i);
            first = false;
            if (columns.Count == 0) continue;
            var row = new object[columns.Count];
            for (int j = 0; j < columns.Count; j++) row[j] = reader.IsDBNull(columns[j]) ? null : reader.GetValue(columns[j]);
            result.Rows.Add(row);
        }
        for (int j = 0; j < columns.Count; j++)
            result.Columns.Add((reader.GetName(columns[j]), ResultType(schema[columns[j]], result.Rows, j)));
        return result;
    }

    /// <summary>The SQL Server type sent for a PostgreSQL result column (EF6 needs the exact type).</summary>
    static TypeInfo ResultType(NpgsqlDbColumn column, List<object[]> rows, int j)
    {
        var type = column.PostgresType;
        if (type is PostgresDomainType domain) type = domain.BaseType;
        var values = rows.Select(r => r[j]).Where(v => v != null);
        switch (type.InternalName)
        {
            case "int2": return Tds.Int2;
            case "int4": return Tds.Int4;
            case "int8": return Tds.Int8;
            case "bool": return Tds.Bit;
            case "float8": return Tds.Float8;
            case "float4": return Tds.Float4;
            case "numeric": case "money":
                int scale = column.NumericScale is int typmodScale && type.InternalName == "numeric" ? typmodScale
                    : values.OfType<decimal>().Select(d => (decimal.GetBits(d)[3] >> 16) & 0xFF).DefaultIfEmpty(0).Max();
                return Tds.DecimalN(scale);
            case "timestamp": case "timestamptz":
                return values.OfType<DateTime>().Any(d => d.Year < 1753) ? Tds.DateTime2N : Tds.DateTimeN;
            case "date": return Tds.DateN;
            case "time": return Tds.TimeN;
            case "uuid": return Tds.GuidN;
            case "bytea": return Tds.VarBinaryMax;
            default: return values.Any(v => Conv.ToText(v).Length > 4000) ? Tds.NVarCharMax : Tds.NVarChar4000;
        }
    }

    async Task<(PgFunction, string)> LookupFunctionAsync(NpgsqlConnection c, string procName, CancellationToken ct)
    {
        var parts = procName.Split('.').Select(p => p.Trim().Trim('[', ']', '"')).ToArray();
        string name = parts[^1], schema = parts.Length > 1 && parts[^2].Length > 0 ? parts[^2] : "dbo";
        string key = (schema + "." + name).ToLowerInvariant();
        if (Functions.TryGetValue(key, out var known)) return (known, key);

        await using var cmd = new NpgsqlCommand(FunctionQuery, c);
        cmd.Parameters.Add(new NpgsqlParameter { Value = schema });
        cmd.Parameters.Add(new NpgsqlParameter { Value = name });
        PgFunction fn = null;
        uint oid = 0;
        await using (var r = await cmd.ExecuteReaderAsync(ct))
            while (await r.ReadAsync(ct))
            {
                if (fn == null) { fn = new PgFunction(r.GetString(0), r.GetString(1), new List<PgArg>()); oid = r.GetFieldValue<uint>(2); }
                else if (r.GetFieldValue<uint>(2) != oid) { log($"{procName}: several functions {schema}.{name}; using the first"); break; }
                if (!r.IsDBNull(5))
                    fn.Args.Add(new PgArg(r.IsDBNull(3) || r.GetString(3) == "" ? null : r.GetString(3), r.GetString(4)[0], r.GetString(5), r.GetString(6)));
            }
        if (fn == null) throw new StandInException(2812, $"Could not find stored procedure '{procName}' (no PostgreSQL function {schema}.{name.ToLowerInvariant()}).");
        return (Functions[key] = fn, key);
    }

    async Task<PgComposite> LookupCompositeAsync(NpgsqlConnection c, string schema, string name, CancellationToken ct)
    {
        string key = (schema + "." + name).ToLowerInvariant();
        if (Composites.TryGetValue(key, out var known)) return known;
        await using var cmd = new NpgsqlCommand(CompositeQuery, c);
        cmd.Parameters.Add(new NpgsqlParameter { Value = schema });
        cmd.Parameters.Add(new NpgsqlParameter { Value = name });
        PgComposite composite = null;
        await using (var r = await cmd.ExecuteReaderAsync(ct))
            while (await r.ReadAsync(ct))
            {
                composite ??= new PgComposite(r.GetString(0), new List<PgArg>());
                if (r.GetString(0) != composite.SqlName) break;
                composite.Attributes.Add(new PgArg(r.GetString(1), 'i', r.GetString(2), r.GetString(3)));
            }
        if (composite == null) throw new StandInException(2715, $"Cannot find the type '{name}' (no PostgreSQL composite type {schema}.{name.ToLowerInvariant()}).");
        return Composites[key] = composite;
    }

    /// <summary>A table-valued parameter becomes an array of the composite type: one text[] parameter per column, cast to the attribute's type.</summary>
    async Task<string> TvpExpressionAsync(NpgsqlConnection c, Tvp tvp, NpgsqlCommand cmd, CancellationToken ct)
    {
        var composite = await LookupCompositeAsync(c, tvp.Schema.Length > 0 ? tvp.Schema : "dbo", tvp.TypeName, ct);
        if (tvp.Columns.Count == 0) return "NULL";
        if (tvp.Columns.Count > composite.Attributes.Count)
            log($"table-valued parameter {tvp.TypeName}: {tvp.Columns.Count} columns for {composite.Attributes.Count} attributes; extra columns ignored");
        var fields = new List<string>();
        var sources = new List<string>();
        for (int k = 0; k < composite.Attributes.Count; k++)
        {
            var attr = composite.Attributes[k];
            if (k >= tvp.Columns.Count) { fields.Add($"NULL::{attr.SqlType}"); continue; }
            var values = tvp.Rows.Select(row => Literal(ToPg(row[k], attr.BaseType).Value)).ToArray();
            cmd.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Array | NpgsqlDbType.Text, Value = values });
            sources.Add($"CAST(${cmd.Parameters.Count} AS {attr.SqlType}[])");
            fields.Add($"u.c{k}");
        }
        var names = string.Join(", ", Enumerable.Range(0, sources.Count).Select(k => $"c{k}"));
        return $"ARRAY(SELECT ROW({string.Join(", ", fields)})::{composite.SqlName} FROM unnest({string.Join(", ", sources)}) WITH ORDINALITY AS u({names}, ord) ORDER BY u.ord)";
    }

    static string AddScalar(NpgsqlCommand cmd, object value, string baseType)
    {
        var (v, type) = ToPg(value, baseType);
        cmd.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = type, Value = v ?? DBNull.Value });
        return "$" + cmd.Parameters.Count;
    }

    static object N<T>(object v, Func<object, T> convert) => v == null ? null : convert(v);

    /// <summary>Converts a client value to the .NET value and Npgsql type of a PostgreSQL type; other types go as text for the CAST.</summary>
    static (object Value, NpgsqlDbType Type) ToPg(object v, string baseType) => baseType switch
    {
        "int2" => (N(v, x => checked((short)Conv.ToInt64(x))), NpgsqlDbType.Smallint),
        "int4" => (N(v, x => checked((int)Conv.ToInt64(x))), NpgsqlDbType.Integer),
        "int8" => (N(v, Conv.ToInt64), NpgsqlDbType.Bigint),
        "numeric" => (N(v, Conv.ToDecimal), NpgsqlDbType.Numeric),
        "float4" => (N(v, x => (float)Conv.ToDouble(x)), NpgsqlDbType.Real),
        "float8" => (N(v, Conv.ToDouble), NpgsqlDbType.Double),
        "bool" => (N(v, Conv.ToBool), NpgsqlDbType.Boolean),
        "timestamp" or "timestamptz" => (N(v, x => DateTime.SpecifyKind(Conv.ToDateTime(x), DateTimeKind.Unspecified)), NpgsqlDbType.Timestamp),
        "date" => (N(v, x => DateOnly.FromDateTime(Conv.ToDateTime(x))), NpgsqlDbType.Date),
        "time" => (N(v, x => x is TimeSpan t ? t : Conv.ToDateTime(x).TimeOfDay), NpgsqlDbType.Time),
        "bytea" => (N(v, x => x as byte[] ?? Encoding.UTF8.GetBytes(Conv.ToText(x))), NpgsqlDbType.Bytea),
        "uuid" => (N(v, x => x is Guid g ? g : Guid.Parse(Conv.ToText(x))), NpgsqlDbType.Uuid),
        _ => (N(v, Conv.ToText), NpgsqlDbType.Text),
    };

    /// <summary>PostgreSQL's text input form of a converted value (for table-valued parameter columns).</summary>
    static string Literal(object v) => v switch
    {
        null => null,
        bool b => b ? "true" : "false",
        DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.ffffff", Inv),
        DateOnly d => d.ToString("yyyy-MM-dd", Inv),
        TimeSpan t => t.ToString("c", Inv),
        byte[] b => "\\x" + Convert.ToHexString(b),
        IFormattable f => f.ToString(null, Inv),
        _ => v.ToString(),
    };

    static string Q(string identifier) => "\"" + identifier.Replace("\"", "\"\"") + "\"";

    // ---- EXEC batches ----

    static readonly Regex ExecPattern = new(
        @"^\s*exec(?:ute)?\s+(?<name>(?:\[[^\]]+\]|[\w$#]+)(?:\s*\.\s*(?:\[[^\]]*\]|[\w$#]*))*)(?<args>.*?)[\s;]*$",
        RegexOptions.IgnoreCase | RegexOptions.Singleline);

    /// <summary>Parses `EXEC[UTE] name [@p = literal | literal], ...` (numbers, 'text', N'text', NULL); null if the batch is no EXEC.</summary>
    public static (string Proc, List<ClientParam> Params)? ParseExec(string sql)
    {
        var m = ExecPattern.Match(sql);
        if (!m.Success) return null;
        string a = m.Groups["args"].Value;
        var ps = new List<ClientParam>();
        int i = 0;
        void SkipSpace() { while (i < a.Length && char.IsWhiteSpace(a[i])) i++; }
        StandInException Syntax() => new(102, $"Incorrect syntax near '{a[Math.Min(i, a.Length)..].Trim()}' (the SQL Server stand-in runs only EXEC with literal arguments).");
        for (SkipSpace(); i < a.Length; SkipSpace())
        {
            string name = null;
            if (a[i] == '@')
            {
                int start = i++;
                while (i < a.Length && (char.IsLetterOrDigit(a[i]) || a[i] is '_' or '@' or '#' or '$')) i++;
                name = a[start..i];
                SkipSpace();
                if (i >= a.Length || a[i] != '=') throw Syntax();
                i++;
                SkipSpace();
            }
            object value;
            if (i < a.Length && (a[i] == '\'' || (a[i] is 'N' or 'n' && i + 1 < a.Length && a[i + 1] == '\'')))
            {
                i = a.IndexOf('\'', i) + 1;
                var text = new StringBuilder();
                while (true)
                {
                    if (i >= a.Length) throw Syntax();
                    if (a[i] == '\'' && i + 1 < a.Length && a[i + 1] == '\'') { text.Append('\''); i += 2; }
                    else if (a[i] == '\'') { i++; break; }
                    else text.Append(a[i++]);
                }
                value = text.ToString();
            }
            else
            {
                int start = i;
                while (i < a.Length && a[i] != ',' && !char.IsWhiteSpace(a[i])) i++;
                string word = a[start..i];
                if (word.Equals("NULL", StringComparison.OrdinalIgnoreCase)) value = null;
                else if (long.TryParse(word, NumberStyles.AllowLeadingSign, Inv, out long n)) value = n is >= int.MinValue and <= int.MaxValue ? (int)n : n;
                else if (decimal.TryParse(word, NumberStyles.Float, Inv, out decimal d)) value = d;
                else { i = start; throw Syntax(); }
            }
            ps.Add(new ClientParam { Name = name, Value = value });
            SkipSpace();
            if (i < a.Length && a[i] == ',') i++;
            else if (i < a.Length) throw Syntax();
        }
        return (m.Groups["name"].Value, ps);
    }
}
