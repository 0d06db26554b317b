// Stand-in for SQL Server (none can be had here): a minimal TDS server on loopback for System.Data.SqlClient.
// PRELOGIN (encryption not supported), LOGIN7 (any login), SQL batches run as given on a SQLite file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStub
{
    public class TdsServer
    {
        private readonly string sqliteFile;
        private TcpListener listener;

        public TdsServer(string sqliteFile)
        {
            this.sqliteFile = sqliteFile;
        }

        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        new Thread(() => Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            using (SqliteConnection db = new SqliteConnection("Data Source=" + sqliteFile))
            {
                db.Open();
                try
                {
                    while (true)
                    {
                        byte[] message = ReadMessage(stream, out byte type);
                        // Any other message type gets no reply, and the loop waits for the next
                        // message; SQL Server answers more types, such as the RPC requests that
                        // SqlClient sends for commands with parameters.
                        if (type == 0x12)
                            Send(stream, PreloginResponse());
                        else if (type == 0x10)
                            Send(stream, LoginResponse());
                        else if (type == 0x01)
                            Send(stream, RunBatch(db, message));
                        else if (type == 0x06)
                            Send(stream, Done(0x20, 0));
                    }
                }
                catch (IOException) { }
            }
        }

        // A message is one or more packets: type, status (1 = last), length (big-endian, with the 8-byte header), spid, id, window
        private static byte[] ReadMessage(Stream stream, out byte type)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            do
            {
                stream.ReadExactly(header);
                byte[] body = new byte[(header[2] << 8 | header[3]) - 8];
                stream.ReadExactly(body);
                message.Write(body);
            }
            while ((header[1] & 1) == 0);
            type = header[0];
            return message.ToArray();
        }

        private static void Send(Stream stream, byte[] payload)
        {
            const int chunk = 4096 - 8;
            int offset = 0;
            do
            {
                int count = Math.Min(chunk, payload.Length - offset);
                bool last = offset + count == payload.Length;
                byte[] packet = new byte[count + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)(packet.Length >> 8);
                packet[3] = (byte)packet.Length;
                packet[6] = 1;
                Buffer.BlockCopy(payload, offset, packet, 8, count);
                stream.Write(packet);
                offset += count;
            }
            while (offset < payload.Length);
        }

        private static byte[] PreloginResponse()
        {
            // Options VERSION, ENCRYPTION (2 = not supported), INSTOPT, THREADID, MARS; then their data
            byte[][] data = { new byte[] { 15, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0, 0, 0, 0 }, new byte[] { 0 } };
            MemoryStream ms = new MemoryStream();
            int offset = data.Length * 5 + 1;
            for (int i = 0; i < data.Length; i++)
            {
                ms.Write(new byte[] { (byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)data[i].Length });
                offset += data[i].Length;
            }
            ms.WriteByte(0xFF);
            foreach (byte[] d in data)
                ms.Write(d);
            return ms.ToArray();
        }

        /// <summary>
        /// The LOGIN7 message is never read, so any user name and password log in; SQL Server
        /// checks them and answers a failed login with an error.
        /// </summary>
        private static byte[] LoginResponse()
        {
            MemoryStream body = new MemoryStream();
            BinaryWriter w = new BinaryWriter(body);
            w.Write((byte)1);                                   // SQL_TSQL
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });     // TDS 7.4, high byte first
            BVarChar(w, "SqlServerStub");
            w.Write(new byte[] { 15, 0, 0, 0 });
            MemoryStream ms = new MemoryStream();
            BinaryWriter t = new BinaryWriter(ms);
            t.Write((byte)0xAD);                                // LOGINACK
            t.Write((ushort)body.Length);
            t.Write(body.ToArray());
            t.Write(Done(0, 0));
            return ms.ToArray();
        }

        private static byte[] RunBatch(SqliteConnection db, byte[] message)
        {
            // ALL_HEADERS (its total length first), then the batch text in UTF-16
            int headers = BitConverter.ToInt32(message, 0);
            string sql = Encoding.Unicode.GetString(message, headers, message.Length - headers);
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            try
            {
                using (SqliteCommand command = new SqliteCommand(sql, db))
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    do
                    {
                        if (reader.FieldCount > 0)
                            WriteResult(w, reader);
                    }
                    while (reader.NextResult());
                    w.Write(Done(reader.RecordsAffected >= 0 ? 0x10 : 0, Math.Max(reader.RecordsAffected, 0)));
                }
            }
            catch (SqliteException ex)
            {
                ms.SetLength(0);
                WriteError(w, ex.Message);
                w.Write(Done(0x02, 0));
            }
            return ms.ToArray();
        }

        private static void WriteResult(BinaryWriter w, SqliteDataReader reader)
        {
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row);
            }
            // A column's type is the one its values share (integer, real, text, blob); mixed or all NULL: text
            Type[] types = new Type[reader.FieldCount];
            for (int c = 0; c < types.Length; c++)
            {
                Type[] seen = rows.Select(r => r[c]).Where(v => v != DBNull.Value).Select(v => v.GetType()).Distinct().ToArray();
                types[c] = seen.Length == 1 ? seen[0] : typeof(string);
            }
            w.Write((byte)0x81);                                // COLMETADATA
            w.Write((ushort)types.Length);
            for (int c = 0; c < types.Length; c++)
            {
                w.Write(0u);                                    // user type
                w.Write((ushort)1);                             // nullable
                // Only bigint, float, varbinary and nvarchar columns are sent, whereas SQL Server
                // results carry many more types.
                if (types[c] == typeof(long))
                    w.Write(new byte[] { 0x26, 8 });            // INTN(8) = bigint
                else if (types[c] == typeof(double))
                    w.Write(new byte[] { 0x6D, 8 });            // FLTN(8) = float
                else if (types[c] == typeof(byte[]))
                    w.Write(new byte[] { 0xA5, 0x40, 0x1F });   // varbinary(8000)
                else
                    w.Write(new byte[] { 0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34 });  // nvarchar(4000), collation
                BVarChar(w, reader.GetName(c));
            }
            foreach (object[] row in rows)
            {
                w.Write((byte)0xD1);                            // ROW
                for (int c = 0; c < row.Length; c++)
                {
                    object v = row[c];
                    bool isNull = v == DBNull.Value;
                    if (types[c] == typeof(long) || types[c] == typeof(double))
                    {
                        w.Write((byte)(isNull ? 0 : 8));
                        if (!isNull)
                        {
                            if (types[c] == typeof(long))
                                w.Write((long)v);
                            else
                                w.Write((double)v);
                        }
                        continue;
                    }
                    byte[] bytes = isNull ? null : types[c] == typeof(byte[]) ? (byte[])v : Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                    if (bytes == null)
                        w.Write((ushort)0xFFFF);
                    else
                    {
                        w.Write((ushort)bytes.Length);
                        w.Write(bytes);
                    }
                }
            }
            w.Write(Done(0x10 | 0x01, rows.Count));             // DONE_COUNT | DONE_MORE
        }

        private static void WriteError(BinaryWriter w, string message)
        {
            MemoryStream body = new MemoryStream();
            BinaryWriter b = new BinaryWriter(body);
            b.Write(50000);                                     // number
            b.Write((byte)1);                                   // state
            b.Write((byte)16);                                  // class: a user error, raised as SqlException
            b.Write((ushort)message.Length);
            b.Write(Encoding.Unicode.GetBytes(message));
            BVarChar(b, "SqlServerStub");
            BVarChar(b, "");
            b.Write(1);                                         // line number
            w.Write((byte)0xAA);                                // ERROR
            w.Write((ushort)body.Length);
            w.Write(body.ToArray());
        }

        private static byte[] Done(int status, long rowCount)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write((byte)0xFD);
            w.Write((ushort)status);
            w.Write((ushort)0);
            w.Write(rowCount);
            return ms.ToArray();
        }

        private static void BVarChar(BinaryWriter w, string text)
        {
            w.Write((byte)text.Length);
            w.Write(Encoding.Unicode.GetBytes(text));
        }

        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: PORT SQLITEFILE");
                return 2;
            }
            new TdsServer(args[1]).Start(int.Parse(args[0]));
            Console.WriteLine("SQL Server stand-in on 127.0.0.1," + args[0] + ", data in " + args[1]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
