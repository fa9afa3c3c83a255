// SQL Server stand-in (a stub, not SQL Server): it speaks as much TDS 7.4 as the framework's
// System.Data.SqlClient sends, on 127.0.0.1, and hands every SQL batch, and every sp_executesql
// request with its nvarchar parameters bound by name, to SQLite in one database file, so the
// program's own SqlConnection code runs here and the tables can be read after a run.
//
//   SqlServer <port> <database file> [SQL file ...]
//
// The SQL files (the schema, then any seed) are run in order at start. No TLS: PRELOGIN answers
// that encryption is not supported. Any login is accepted. SELECT rows come back as nvarchar or
// bigint columns; transaction requests map to a SQLite transaction on the client's connection.
using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

int port = int.Parse(args[0]);
string connectionString = new SqliteConnectionStringBuilder { DataSource = args[1] }.ToString();

using (var db = new SqliteConnection(connectionString))
{
    db.Open();
    foreach (string sqlFile in args.Skip(2))
    {
        using var command = db.CreateCommand();
        command.CommandText = File.ReadAllText(sqlFile);
        command.ExecuteNonQuery();
    }
}

var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine("listening on 127.0.0.1," + port);
while (true)
{
    TcpClient client = listener.AcceptTcpClient();
    new Thread(() => new TdsSession(client, connectionString).Run()) { IsBackground = true }.Start();
}

/// <summary>One client connection: reads TDS messages and answers them.</summary>
class TdsSession
{
    const byte SqlBatch = 1, Rpc = 3, TabularResult = 4, Login7 = 16, TransactionManager = 14, PreLogin = 18;
    const ushort DoneError = 0x02, DoneCount = 0x10;

    readonly TcpClient client;
    readonly NetworkStream stream;
    readonly SqliteConnection db;
    SqliteTransaction transaction;
    long transactionId;

    public TdsSession(TcpClient client, string connectionString)
    {
        this.client = client;
        stream = client.GetStream();
        db = new SqliteConnection(connectionString);
    }

    public void Run()
    {
        try
        {
            db.Open();
            while (ReadMessage(out byte type, out byte[] payload))
            {
                switch (type)
                {
                    case PreLogin: Send(PreLoginReply()); break;
                    case Login7: Send(LoginReply(payload)); break;
                    case SqlBatch: Send(Batch(Encoding.Unicode.GetString(payload, HeadersLength(payload), payload.Length - HeadersLength(payload)))); break;
                    case Rpc: Send(ExecuteSql(payload)); break;
                    case TransactionManager: Send(TransactionRequest(payload)); break;
                    default: throw new InvalidDataException("unsupported TDS packet type " + type);
                }
            }
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine(ex);
        }
        finally
        {
            transaction?.Dispose();
            db.Dispose();
            client.Dispose();
        }
    }

    /// <summary>Reads packets up to the end-of-message bit. False when the client has gone.</summary>
    bool ReadMessage(out byte type, out byte[] payload)
    {
        var body = new MemoryStream();
        type = 0;
        payload = null;
        byte status;
        do
        {
            byte[] header = new byte[8];
            if (!ReadExactly(header)) return false;
            type = header[0];
            status = header[1];
            byte[] data = new byte[((header[2] << 8) | header[3]) - 8];
            if (!ReadExactly(data)) return false;
            body.Write(data);
        } while ((status & 0x01) == 0);
        payload = body.ToArray();
        return true;
    }

    bool ReadExactly(byte[] buffer)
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

    /// <summary>Sends a reply in packets of at most 4096 bytes.</summary>
    void Send(byte[] message)
    {
        const int size = 4096 - 8;
        int offset = 0;
        byte packetId = 1;
        do
        {
            int length = Math.Min(size, message.Length - offset);
            bool last = offset + length >= message.Length;
            byte[] packet = new byte[8 + length];
            packet[0] = TabularResult;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((length + 8) >> 8);
            packet[3] = (byte)(length + 8);
            packet[6] = packetId++;
            Array.Copy(message, offset, packet, 8, length);
            stream.Write(packet);
            offset += length;
        } while (offset < message.Length);
    }

    static byte[] PreLoginReply()
    {
        // Options: VERSION (6 bytes), ENCRYPTION (not supported), INSTOPT, THREADID, MARS (off).
        byte[][] values = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        var reply = new List<byte>();
        int offset = values.Length * 5 + 1;
        for (int i = 0; i < values.Length; i++)
        {
            reply.AddRange(new byte[] { (byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)values[i].Length });
            offset += values[i].Length;
        }
        reply.Add(0xFF);
        foreach (byte[] value in values) reply.AddRange(value);
        return reply.ToArray();
    }

    static byte[] LoginReply(byte[] login)
    {
        // The database name stands at the offset and length pair 68 bytes into LOGIN7.
        int offset = BitConverter.ToUInt16(login, 68), length = BitConverter.ToUInt16(login, 70);
        string database = length > 0 ? Encoding.Unicode.GetString(login, offset, length * 2) : "master";

        var tokens = new TokenWriter();
        tokens.EnvChange(1, BVarChar(database), BVarChar("master"));
        // The default collation: the client writes it into each nvarchar parameter.
        tokens.EnvChange(7, BVarByte(TokenWriter.Collation), new byte[] { 0 });
        byte[] name = BVarChar("SqlServer stand-in");
        tokens.Byte(0xAD);
        tokens.UShort(1 + 4 + name.Length + 4);
        tokens.Byte(1);
        tokens.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        tokens.Bytes(name);
        tokens.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
        tokens.Bytes(Done(0, 0));
        return tokens.ToArray();
    }

    /// <summary>The ALL_HEADERS block at the start of a request starts with its own length.</summary>
    static int HeadersLength(byte[] payload) => BitConverter.ToInt32(payload, 0);

    byte[] TransactionRequest(byte[] payload)
    {
        int requestType = BitConverter.ToUInt16(payload, HeadersLength(payload));
        byte[] descriptor = BitConverter.GetBytes(transactionId);
        var tokens = new TokenWriter();
        switch (requestType)
        {
            case 5: // begin
                transaction = db.BeginTransaction();
                descriptor = BitConverter.GetBytes(++transactionId);
                tokens.EnvChange(8, BVarByte(descriptor), new byte[] { 0 });
                break;
            case 7: // commit
                transaction?.Commit();
                transaction = null;
                tokens.EnvChange(9, new byte[] { 0 }, BVarByte(descriptor));
                break;
            case 8: // rollback
                transaction?.Rollback();
                transaction = null;
                tokens.EnvChange(10, new byte[] { 0 }, BVarByte(descriptor));
                break;
            default:
                throw new InvalidDataException("unsupported transaction request " + requestType);
        }
        tokens.Bytes(Done(0, 0));
        return tokens.ToArray();
    }

    /// <summary>
    /// An RPC request for sp_executesql (procedure id 10): its first parameter is the statement, its
    /// second the declaration, the rest nvarchar values that SQLite binds by their @names.
    /// </summary>
    byte[] ExecuteSql(byte[] payload)
    {
        int at = HeadersLength(payload);
        if (BitConverter.ToUInt16(payload, at) != 0xFFFF || BitConverter.ToUInt16(payload, at + 2) != 10)
        {
            throw new InvalidDataException("unsupported RPC request: only sp_executesql");
        }
        at += 6; // procedure id, option flags
        var parameters = new List<(string Name, string Value)>();
        while (at < payload.Length)
        {
            string name = Encoding.Unicode.GetString(payload, at + 1, payload[at] * 2);
            at += 1 + payload[at] * 2 + 1; // name, status flags
            if (payload[at] != 0xE7 || BitConverter.ToUInt16(payload, at + 1) == 0xFFFF)
            {
                throw new InvalidDataException("unsupported parameter type " + payload[at] + " for " + name);
            }
            at += 1 + 2 + 5; // type, maximum length, collation
            int length = BitConverter.ToUInt16(payload, at);
            parameters.Add((name, Encoding.Unicode.GetString(payload, at + 2, length)));
            at += 2 + length;
        }
        return Batch(parameters[0].Value, parameters.Skip(2), 0xFE);
    }

    /// <summary>
    /// Runs a batch on SQLite: the rows of its SELECT as COLMETADATA/ROW/DONE, else DONE with the
    /// row count, and a failure as ERROR and DONE; the DONE is a DONEPROC where it answers an RPC.
    /// </summary>
    byte[] Batch(string sql, IEnumerable<(string Name, string Value)> parameters = null, byte doneToken = 0xFD)
    {
        var tokens = new TokenWriter();
        try
        {
            using var command = db.CreateCommand();
            command.Transaction = transaction;
            command.CommandText = sql;
            foreach (var (name, value) in parameters ?? [])
            {
                command.Parameters.AddWithValue(name, value);
            }
            long rowCount;
            using (var reader = command.ExecuteReader())
            {
                if (reader.FieldCount > 0)
                {
                    var rows = new List<object[]>();
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                    tokens.Rows(reader, rows);
                    rowCount = rows.Count;
                }
                else
                {
                    rowCount = Math.Max(reader.RecordsAffected, 0);
                }
            }
            tokens.Bytes(Done(DoneCount, rowCount, doneToken));
        }
        catch (SqliteException ex)
        {
            tokens.Error(ex.Message);
            tokens.Bytes(Done(DoneError, 0, doneToken));
        }
        return tokens.ToArray();
    }

    static byte[] Done(ushort status, long rowCount, byte token = 0xFD)
    {
        var done = new TokenWriter();
        done.Byte(token);
        done.UShort(status);
        done.UShort(0);
        done.Bytes(BitConverter.GetBytes(rowCount));
        return done.ToArray();
    }

    static byte[] BVarChar(string value) => new[] { (byte)value.Length }.Concat(Encoding.Unicode.GetBytes(value)).ToArray();

    static byte[] BVarByte(byte[] value) => new[] { (byte)value.Length }.Concat(value).ToArray();
}

/// <summary>Builds a reply's tokens, little-endian.</summary>
class TokenWriter
{
    /// <summary>The collation of every nvarchar column, and the session's default.</summary>
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    readonly MemoryStream buffer = new MemoryStream();

    public void Byte(byte value) => buffer.WriteByte(value);
    public void UShort(int value) => Bytes(BitConverter.GetBytes((ushort)value));
    public void Bytes(byte[] value) => buffer.Write(value);
    public byte[] ToArray() => buffer.ToArray();

    public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
    {
        Byte(0xE3);
        UShort(1 + newValue.Length + oldValue.Length);
        Byte(type);
        Bytes(newValue);
        Bytes(oldValue);
    }

    public void Error(string message)
    {
        byte[] text = Encoding.Unicode.GetBytes(message);
        Byte(0xAA);
        UShort(4 + 1 + 1 + 2 + text.Length + 1 + 1 + 4);
        Bytes(BitConverter.GetBytes(50000));
        Byte(1);  // state
        Byte(16); // class: an error the client raises
        UShort(message.Length);
        Bytes(text);
        Byte(0);  // server name
        Byte(0);  // procedure name
        Bytes(BitConverter.GetBytes(1));
    }

    /// <summary>A column is bigint when its first non-null value is an integer, else nvarchar.</summary>
    public void Rows(SqliteDataReader reader, List<object[]> rows)
    {
        int count = reader.FieldCount;
        var isBigint = new bool[count];
        Byte(0x81);
        UShort(count);
        for (int i = 0; i < count; i++)
        {
            isBigint[i] = rows.Select(r => r[i]).FirstOrDefault(v => v is not DBNull) is long;
            Bytes(new byte[] { 0, 0, 0, 0, 1, 0 }); // user type, flags: nullable
            if (isBigint[i]) Bytes(new byte[] { 0x26, 8 });
            else { Bytes(new byte[] { 0xE7, 0x40, 0x1F }); Bytes(Collation); } // nvarchar(4000), collation
            string name = reader.GetName(i);
            Byte((byte)name.Length);
            Bytes(Encoding.Unicode.GetBytes(name));
        }
        foreach (object[] row in rows)
        {
            Byte(0xD1);
            for (int i = 0; i < count; i++)
            {
                if (isBigint[i])
                {
                    if (row[i] is DBNull) Byte(0);
                    else { Byte(8); Bytes(BitConverter.GetBytes(Convert.ToInt64(row[i]))); }
                }
                else if (row[i] is DBNull) UShort(0xFFFF);
                else
                {
                    byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(row[i], System.Globalization.CultureInfo.InvariantCulture));
                    UShort(text.Length);
                    Bytes(text);
                }
            }
        }
    }
}
