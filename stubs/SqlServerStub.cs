// SQL Server 的替身（stand-in）：不是 SQL Server。
// 在 127.0.0.1 上讲 SQL Server 的线路协议 TDS 7.4（PRELOGIN、LOGIN7、SQL 批处理、sp_executesql），
// 登录时以同名用户、密码和数据库打开一个本机 PostgreSQL 连接，之后每条查询原样交给它执行。
// 端口：第一个参数，否则环境变量 STUB_PORT，否则 1433；PostgreSQL 的端口：环境变量 PGPORT，否则 5432。
using System.Net;
using System.Net.Sockets;
using System.Text;
using Npgsql;
using NpgsqlTypes;

// Accepts TCP connections on the loopback address and gives each one a background thread running a
// TdsSession. That session answers pre-login and login, then runs SQL batches and RPC calls on a
// PostgreSQL connection opened with the client's own credentials. Unlike SQL Server, query text
// reaches PostgreSQL untranslated, so it must already be PostgreSQL SQL.
int port = int.Parse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("STUB_PORT") ?? "1433");
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
while (true)
{
    TcpClient client = listener.AcceptTcpClient();
    new Thread(() => new TdsSession(client).Run()) { IsBackground = true }.Start();
}

/// <summary>
/// 一个客户端连接：读取 TDS 消息，交给 PostgreSQL，按 TDS 回复
/// </summary>
class TdsSession
{
    readonly TcpClient client;
    readonly NetworkStream stream;
    NpgsqlConnection pg;
    int packetSize = 4096;
    byte packetId;

    public TdsSession(TcpClient client)
    {
        this.client = client;
        stream = client.GetStream();
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                byte[] data = ReadMessage(out byte type);
                if (data == null) break;
                // Other message types get no reply. Unlike SQL Server, an attention (cancel) or
                // transaction-manager request is silently dropped, so a client waiting for its
                // acknowledgement keeps waiting.
                if (type == 0x12) Send(PreLoginReply());
                else if (type == 0x10) { if (!Login(data)) break; }
                else if (type == 0x01) Batch(data);
                else if (type == 0x03) Rpc(data);
            }
        }
        catch (IOException) { }
        catch (Exception e)
        {
            // 读不懂的请求只结束这一个连接，监听继续
            Console.WriteLine("connection closed: " + e);
        }
        finally
        {
            pg?.Dispose();
            client.Close();
        }
    }

    #region 报文
    /// <summary>读取一条完整的客户端消息（直到 EOM 位），返回其载荷</summary>
    byte[] ReadMessage(out byte type)
    {
        var payload = new MemoryStream();
        byte[] header = new byte[8];
        type = 0;
        while (true)
        {
            if (!ReadFull(header, 8)) return null;
            type = header[0];
            byte[] body = new byte[((header[2] << 8) | header[3]) - 8];
            if (!ReadFull(body, body.Length)) return null;
            payload.Write(body);
            if ((header[1] & 0x01) != 0) return payload.ToArray();
        }
    }

    bool ReadFull(byte[] buf, int count)
    {
        for (int read = 0, n; read < count; read += n)
        {
            n = stream.Read(buf, read, count - read);
            if (n == 0) return false;
        }
        return true;
    }

    /// <summary>按协商的包大小把回复切成类型为 4 的包，最后一包带 EOM</summary>
    void Send(byte[] payload)
    {
        int chunk = packetSize - 8;
        for (int pos = 0; pos == 0 || pos < payload.Length; pos += chunk)
        {
            int len = Math.Min(chunk, payload.Length - pos);
            bool last = pos + len >= payload.Length;
            byte[] packet = new byte[len + 8];
            packet[0] = 4;
            packet[1] = (byte)(last ? 1 : 0);
            packet[2] = (byte)((len + 8) >> 8);
            packet[3] = (byte)(len + 8);
            packet[6] = ++packetId;
            Array.Copy(payload, pos, packet, 8, len);
            stream.Write(packet);
        }
    }
    #endregion

    #region 登录
    static byte[] PreLoginReply()
    {
        // VERSION 在偏移 11 处 6 字节，ENCRYPTION 在偏移 17 处 1 字节：0x02 = 不支持加密
        return new byte[] { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 15, 0, 0x07, 0xD0, 0, 0, 0x02 };
    }

    static string LoginString(byte[] d, int at, bool password = false)
    {
        int off = BitConverter.ToUInt16(d, at), len = BitConverter.ToUInt16(d, at + 2) * 2;
        byte[] b = new byte[len];
        Array.Copy(d, off, b, 0, len);
        if (password)
        {
            for (int i = 0; i < len; i++)
            {
                int x = b[i] ^ 0xA5;
                b[i] = (byte)(((x & 0x0F) << 4) | (x >> 4));
            }
        }
        return Encoding.Unicode.GetString(b);
    }

    bool Login(byte[] d)
    {
        int asked = BitConverter.ToInt32(d, 8);
        string user = LoginString(d, 40), database = LoginString(d, 68);
        // An empty name opens a PostgreSQL database literally called master, where SQL Server
        // would use the login's default database.
        if (database == "") database = "master";
        var csb = new NpgsqlConnectionStringBuilder
        {
            Host = "127.0.0.1",
            Port = int.Parse(Environment.GetEnvironmentVariable("PGPORT") ?? "5432"),
            Username = user,
            Password = LoginString(d, 44, true),
            Database = database,
            Pooling = false
        };
        var w = new TokenWriter();
        try
        {
            pg = new NpgsqlConnection(csb.ConnectionString);
            pg.Open();
        }
        catch (Exception)
        {
            w.Error(18456, 14, "Login failed for user '" + user + "'.");
            w.Done(0x02, 0);
            Send(w.ToArray());
            return false;
        }
        w.Token(0xE3, b => { b.Write((byte)1); TokenWriter.BVarchar(b, database); TokenWriter.BVarchar(b, "master"); });
        w.Token(0xE3, b => { b.Write((byte)7); b.Write((byte)5); b.Write(TokenWriter.Collation); b.Write((byte)0); });
        w.Token(0xAD, b =>
        {
            b.Write((byte)1);
            b.Write(new byte[] { 0x74, 0, 0, 0x04 });
            TokenWriter.BVarchar(b, "Microsoft SQL Server");
            b.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        });
        w.Done(0, 0);
        Send(w.ToArray());
        // The new size takes effect without the packet-size ENVCHANGE token that SQL Server sends
        // back.
        packetSize = asked > 512 ? asked : 4096;
        return true;
    }
    #endregion

    #region 执行
    /// <summary>SQL 批处理：ALL_HEADERS（首个 DWORD 是其总长）之后是 UTF-16LE 文本</summary>
    void Batch(byte[] d)
    {
        int headers = BitConverter.ToInt32(d, 0);
        Execute(Encoding.Unicode.GetString(d, headers, d.Length - headers), new List<NpgsqlParameter>());
    }

    /// <summary>sp_executesql：第一个参数是语句，第二个是声明，其余是语句的参数</summary>
    void Rpc(byte[] d)
    {
        // The procedure name or ID and the option flags are skipped unread. Every RPC therefore
        // runs as sp_executesql, whatever procedure the client named.
        int pos = BitConverter.ToInt32(d, 0);
        pos += BitConverter.ToUInt16(d, pos) == 0xFFFF ? 4 : 2 + BitConverter.ToUInt16(d, pos) * 2;
        pos += 2;
        var values = new List<NpgsqlParameter>();
        while (pos < d.Length)
        {
            string name = Encoding.Unicode.GetString(d, pos + 1, d[pos] * 2);
            pos += 1 + d[pos] * 2 + 1;
            byte type = d[pos++];
            object value;
            NpgsqlDbType dbType;
            if (type == 0xE7)
            {
                int len = BitConverter.ToUInt16(d, pos + 7);
                value = len == 0xFFFF ? DBNull.Value : Encoding.Unicode.GetString(d, pos + 9, len);
                dbType = NpgsqlDbType.Text;
                pos += 9 + (len == 0xFFFF ? 0 : len);
            }
            else
            {
                // INTN、BITN、FLTN、DATETIMN、DECIMALN/NUMERICN：最大长度（小数另有精度、小数位数），然后是值的长度和值
                byte maxLen = d[pos], scale = 0;
                if (type == 0x6A || type == 0x6C)
                {
                    scale = d[pos + 2];
                    pos += 2;
                }
                int len = d[pos + 1];
                value = FixedValue(type, d, pos + 2, len, maxLen, scale, out dbType);
                pos += 2 + len;
            }
            values.Add(new NpgsqlParameter(name.TrimStart('@'), dbType) { Value = value });
        }
        Execute((string)values[0].Value, values.Skip(2).ToList());
    }

    /// <summary>读一个定长类型的参数值（长度 0 为 NULL），并给出它在 PostgreSQL 中的类型</summary>
    static object FixedValue(byte type, byte[] d, int at, int len, byte maxLen, byte scale, out NpgsqlDbType dbType)
    {
        switch (type)
        {
            case 0x26:
                dbType = maxLen == 8 ? NpgsqlDbType.Bigint : NpgsqlDbType.Integer;
                return len == 0 ? DBNull.Value : len == 8 ? BitConverter.ToInt64(d, at) : BitConverter.ToInt32(d, at);
            case 0x68:
                dbType = NpgsqlDbType.Boolean;
                return len == 0 ? DBNull.Value : d[at] != 0;
            case 0x6D:
                dbType = maxLen == 4 ? NpgsqlDbType.Real : NpgsqlDbType.Double;
                return len == 0 ? DBNull.Value : len == 4 ? BitConverter.ToSingle(d, at) : BitConverter.ToDouble(d, at);
            case 0x6F:
                // 自 1900-01-01 起的天数，然后是 1/300 秒数（4 字节的 smalldatetime 为 2 字节天数和 2 字节分钟数）
                dbType = NpgsqlDbType.Timestamp;
                if (len == 0) return DBNull.Value;
                DateTime day = new DateTime(1900, 1, 1);
                return len == 4 ? day.AddDays(BitConverter.ToUInt16(d, at)).AddMinutes(BitConverter.ToUInt16(d, at + 2))
                    : day.AddDays(BitConverter.ToInt32(d, at)).AddTicks(BitConverter.ToUInt32(d, at + 4) * 100000L / 3);
            case 0x6A:
            case 0x6C:
                // 符号字节（1 为正），然后是小端序的绝对值
                dbType = NpgsqlDbType.Numeric;
                if (len == 0) return DBNull.Value;
                byte[] magnitude = new byte[16];
                Array.Copy(d, at + 1, magnitude, 0, len - 1);
                return new decimal(BitConverter.ToInt32(magnitude, 0), BitConverter.ToInt32(magnitude, 4), BitConverter.ToInt32(magnitude, 8), d[at] == 0, scale);
            default:
                throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
        }
    }

    /// <summary>在 PostgreSQL 上执行，结果集作为行返回，其余语句返回受影响行数，错误作为 SQL Server 错误返回</summary>
    void Execute(string sql, List<NpgsqlParameter> parameters)
    {
        var w = new TokenWriter();
        try
        {
            using var cmd = new NpgsqlCommand(sql, pg);
            cmd.Parameters.AddRange(parameters.ToArray());
            using var reader = cmd.ExecuteReader();
            bool anyRows = false;
            do
            {
                if (reader.FieldCount == 0) continue;
                anyRows = true;
                w.Result(reader);
            } while (reader.NextResult());
            reader.Close();
            int affected = reader.RecordsAffected;
            w.Done(!anyRows && affected >= 0 ? 0x10 : 0, anyRows ? 0 : Math.Max(affected, 0));
        }
        catch (Exception e)
        {
            w = new TokenWriter();
            // Every failure becomes error 50000 at severity 16, not the specific number SQL Server
            // would report.
            w.Error(50000, 16, e is PostgresException pe ? pe.MessageText : e.Message);
            w.Done(0x02, 0);
        }
        Send(w.ToArray());
    }
    #endregion
}

/// <summary>
/// 写 TDS 令牌流
/// </summary>
class TokenWriter
{
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    readonly MemoryStream ms = new MemoryStream();
    readonly BinaryWriter w;

    public TokenWriter() { w = new BinaryWriter(ms); }

    public byte[] ToArray() => ms.ToArray();

    public static void BVarchar(BinaryWriter b, string s)
    {
        b.Write((byte)s.Length);
        b.Write(Encoding.Unicode.GetBytes(s));
    }

    /// <summary>带 2 字节长度的令牌</summary>
    public void Token(byte token, Action<BinaryWriter> body)
    {
        var inner = new MemoryStream();
        body(new BinaryWriter(inner));
        w.Write(token);
        w.Write((ushort)inner.Length);
        w.Write(inner.ToArray());
    }

    public void Done(int status, long count)
    {
        w.Write((byte)0xFD);
        w.Write((ushort)status);
        w.Write((ushort)0);
        w.Write(count);
    }

    public void Error(int number, byte severity, string message)
    {
        Token(0xAA, b =>
        {
            b.Write(number);
            b.Write((byte)1);
            b.Write(severity);
            b.Write((ushort)message.Length);
            b.Write(Encoding.Unicode.GetBytes(message));
            BVarchar(b, "MakeCodeStub");
            BVarchar(b, "");
            b.Write(1);
        });
    }

    /// <summary>一个结果集：COLMETADATA、ROW……、DONE（带行数和 MORE 位）</summary>
    public void Result(NpgsqlDataReader r)
    {
        var kinds = new char[r.FieldCount];
        w.Write((byte)0x81);
        w.Write((ushort)r.FieldCount);
        for (int i = 0; i < r.FieldCount; i++)
        {
            Type t = r.GetFieldType(i);
            kinds[i] = t == typeof(int) || t == typeof(short) || t == typeof(byte) ? 'i'
                : t == typeof(long) ? 'l' : t == typeof(bool) ? 'b'
                : t == typeof(double) || t == typeof(float) || t == typeof(decimal) ? 'f' : 's';
            w.Write(0u);
            w.Write((ushort)0x0001);
            switch (kinds[i])
            {
                case 'i': w.Write((byte)0x26); w.Write((byte)4); break;
                case 'l': w.Write((byte)0x26); w.Write((byte)8); break;
                case 'b': w.Write((byte)0x68); w.Write((byte)1); break;
                // Decimal columns go out as 8-byte floats, not SQL Server's decimal type, so
                // digits beyond double precision are lost.
                case 'f': w.Write((byte)0x6D); w.Write((byte)8); break;
                default: w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Collation); break;
            }
            BVarchar(w, r.GetName(i));
        }
        long rows = 0;
        while (r.Read())
        {
            rows++;
            w.Write((byte)0xD1);
            for (int i = 0; i < r.FieldCount; i++)
            {
                object v = r.GetValue(i);
                bool isNull = v is DBNull;
                switch (kinds[i])
                {
                    case 'i': w.Write((byte)(isNull ? 0 : 4)); if (!isNull) w.Write(Convert.ToInt32(v)); break;
                    case 'l': w.Write((byte)(isNull ? 0 : 8)); if (!isNull) w.Write((long)v); break;
                    case 'b': w.Write((byte)(isNull ? 0 : 1)); if (!isNull) w.Write((bool)v); break;
                    case 'f': w.Write((byte)(isNull ? 0 : 8)); if (!isNull) w.Write(Convert.ToDouble(v)); break;
                    default:
                        if (isNull) { w.Write((ushort)0xFFFF); break; }
                        string s = v.ToString();
                        // Longer text is cut to 4000 characters, where SQL Server returns the
                        // whole value.
                        if (s.Length > 4000) s = s.Substring(0, 4000);
                        w.Write((ushort)(s.Length * 2));
                        w.Write(Encoding.Unicode.GetBytes(s));
                        break;
                }
            }
        }
        Done(0x11, rows);
    }
}
