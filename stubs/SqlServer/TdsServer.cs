// Stand-in for Microsoft SQL Server (stubs/): a small TDS 7.4 listener on 127.0.0.1 that keeps its
// data in one SQLite file (SqliteStore). It speaks the part of TDS that System.Data.SqlClient uses:
// PRELOGIN (encryption not supported), LOGIN7 (any login is taken), SQL batches, RPC sp_executesql
// with typed parameters, reset of pooled connections and attention. It is no database server.
// Usage: mono SqlServerStub.exe <port> <sqlite file> [schema.sql]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: SqlServerStub.exe <port> <sqlite file> [schema.sql]");
                return 2;
            }
            var store = new SqliteStore(args[1], args.Length > 2 ? args[2] : Path.Combine("db", "TimeSystem.sql"));
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("SqlServerStub listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                var session = new TdsSession(client, store);
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>One client connection: reads TDS messages and answers them.</summary>
    public class TdsSession
    {
        const byte SqlBatch = 1, Rpc = 3, Reply = 4, Attention = 6, Login7 = 16, PreLogin = 18;
        readonly TcpClient client;
        readonly Stream stream;
        readonly SqliteStore store;
        int packetSize = 4096;

        public TdsSession(TcpClient client, SqliteStore store)
        {
            this.client = client;
            this.stream = client.GetStream();
            this.store = store;
        }

        public void Run()
        {
            try
            {
                byte type, status;
                byte[] message;
                while ((message = ReadMessage(out type, out status)) != null)
                {
                    var reply = new TdsWriter();
                    if ((status & 0x18) != 0)
                    {
                        // Only this reset notice is sent. SQL Server also clears the session's
                        // state on such a request, which this stub does not do.
                        reply.EnvChange(18, new byte[0], new byte[0]); // pooled connection reset
                    }
                    switch (type)
                    {
                        case PreLogin: WritePreLogin(reply); break;
                        case Login7: WriteLogin(message, reply); break;
                        case SqlBatch: RunBatch(message, reply); break;
                        case Rpc: RunRpc(message, reply); break;
                        case Attention: reply.Done(0xFD, 0x20, 0); break;
                        default: return;
                    }
                    Send(reply.ToArray());
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            finally
            {
                client.Close();
            }
        }

        byte[] ReadMessage(out byte type, out byte status)
        {
            var body = new MemoryStream();
            type = 0;
            status = 0;
            while (true)
            {
                byte[] header = ReadExactly(8);
                if (header == null) return null;
                type = header[0];
                status = (byte)(status | header[1]);
                int length = (header[2] << 8) | header[3];
                byte[] data = ReadExactly(length - 8);
                if (data == null) return null;
                body.Write(data, 0, data.Length);
                if ((header[1] & 0x01) != 0) return body.ToArray();
            }
        }

        byte[] ReadExactly(int count)
        {
            var buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) return null;
                read += n;
            }
            return buffer;
        }

        void Send(byte[] payload)
        {
            int chunk = packetSize - 8, offset = 0, packetId = 1;
            do
            {
                int n = Math.Min(chunk, payload.Length - offset);
                bool last = offset + n >= payload.Length;
                var packet = new byte[n + 8];
                packet[0] = Reply;
                packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[6] = (byte)packetId++;
                Buffer.BlockCopy(payload, offset, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                offset += n;
            } while (offset < payload.Length);
            stream.Flush();
        }

        static void WritePreLogin(TdsWriter reply)
        {
            // options: VERSION, ENCRYPTION (2 = not supported), INSTOPT, MARS (off); then their data
            byte[][] data = { new byte[] { 11, 0, 0x0C, 0x38, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
            byte[] tokens = { 0, 1, 2, 4 };
            int offset = tokens.Length * 5 + 1;
            for (int i = 0; i < tokens.Length; i++)
            {
                reply.Byte(tokens[i]);
                reply.UShortBE(offset);
                reply.UShortBE(data[i].Length);
                offset += data[i].Length;
            }
            reply.Byte(0xFF);
            foreach (byte[] d in data) reply.Bytes(d);
        }

        void WriteLogin(byte[] login, TdsWriter reply)
        {
            int requested = BitConverter.ToInt32(login, 8);
            if (requested >= 512 && requested <= 32767) packetSize = requested;
            // The database is always reported as TimeSystem, whatever database the login named.
            // SQL Server opens the database the login asks for.
            reply.EnvChange(1, Encoding.Unicode.GetBytes("TimeSystem"), Encoding.Unicode.GetBytes("master"), true);
            reply.EnvChange(7, TdsWriter.Collation, new byte[0]);
            reply.EnvChange(4, Encoding.Unicode.GetBytes(packetSize.ToString()), Encoding.Unicode.GetBytes("4096"), true);
            var ack = new TdsWriter();
            ack.Byte(1);
            ack.Bytes(new byte[] { 0x74, 0, 0, 4 });
            ack.BVarChar("Microsoft SQL Server");
            ack.Bytes(new byte[] { 11, 0, 0x0C, 0x38 });
            reply.Byte(0xAD);
            reply.UShort(ack.Length);
            reply.Bytes(ack.ToArray());
            reply.Done(0xFD, 0, 0);
        }

        void RunBatch(byte[] message, TdsWriter reply)
        {
            int pos = BitConverter.ToInt32(message, 0); // ALL_HEADERS
            string sql = Encoding.Unicode.GetString(message, pos, message.Length - pos);
            Execute(sql, new Dictionary<string, object>(), reply, false);
        }

        void RunRpc(byte[] message, TdsWriter reply)
        {
            var reader = new TdsReader(message, BitConverter.ToInt32(message, 0));
            int nameLength = reader.UShort();
            string proc = nameLength == 0xFFFF ? "#" + reader.UShort() : reader.Unicode(nameLength);
            reader.UShort(); // option flags
            var values = new List<KeyValuePair<string, object>>();
            while (!reader.End)
            {
                string name = reader.Unicode(reader.Byte());
                reader.Byte(); // status flags
                values.Add(new KeyValuePair<string, object>(name, reader.TypedValue()));
            }
            // Only sp_executesql runs here, by name or by its procedure id 10. Every other
            // procedure gets error 2812, which SQL Server gives only for procedures that don't
            // exist.
            if ((proc != "#10" && !proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) || values.Count == 0)
            {
                reply.Error(2812, "Could not find stored procedure '" + proc + "'.");
                reply.Done(0xFE, 0x02, 0);
                return;
            }
            var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 2; i < values.Count; i++) parameters[values[i].Key] = values[i].Value;
            Execute((string)values[0].Value, parameters, reply, true);
        }

        void Execute(string sql, Dictionary<string, object> parameters, TdsWriter reply, bool inProc)
        {
            byte done = inProc ? (byte)0xFF : (byte)0xFD;
            try
            {
                foreach (SqliteStore.Result result in store.Execute(sql, parameters))
                {
                    if (result.Columns != null)
                    {
                        reply.ColumnMetadata(result.Columns);
                        foreach (object[] row in result.Rows) reply.Row(result.Columns, row);
                    }
                    reply.Done(done, 0x11, result.Count, result.Columns != null ? 0xC1 : 0xC3);
                }
                if (inProc)
                {
                    reply.Byte(0x79);
                    reply.Int(0);
                    reply.Done(0xFE, 0, 0);
                }
                else
                {
                    reply.Done(0xFD, 0, 0);
                }
            }
            catch (Exception e)
            {
                // Every failure comes back as error 50000 with the store's message. SQL Server
                // reports each error under its own number.
                reply.Error(50000, e.Message);
                reply.Done(inProc ? (byte)0xFE : (byte)0xFD, 0x02, 0);
            }
        }
    }
}
