/*
 * Checks MsSqlClient against a local TDS server stub that keeps its tables in a SQLite file. Each
 * test starts the stub on a free loopback port and connects through a connection string that
 * points at that port. It then runs statements and checks both the return values and the text the
 * client raises through OnSql. Together the tests cover connecting, typed row reading,
 * disconnecting, and how failing queries, failing non-queries and refused connections are
 * reported.
 */
using System.Collections.Generic;
using System.IO;
using WS_RFIDTrackingLib;
using Xunit;

namespace WSRFID.Tests
{
    public class MsSqlClientTests
    {
        /// <summary>
        /// Builds the server and client pair that every test starts from. The database file is
        /// named after the port and deleted first, so each run starts with no tables. All OnSql
        /// text lands in the returned list in the order it was raised.
        /// </summary>
        private static (MsSqlClient, List<string>) Connected(out SqlServerStub.TdsServer server, out bool connected)
        {
            int port = Loopback.FreePort();
            string file = Path.Combine(Path.GetTempPath(), "wsrfid-" + port + ".db");
            File.Delete(file);
            server = new SqlServerStub.TdsServer(file);
            server.Start(port);
            MsSqlClient client = new MsSqlClient();
            List<string> messages = new List<string>();
            client.OnSql += messages.Add;
            connected = client.Connect("Data Source=127.0.0.1," + port + ";User ID=u;Password=p;Encrypt=False");
            return (client, messages);
        }

        [Fact]
        public void ConnectsStoresReadsAndDisconnects()
        {
            (MsSqlClient client, List<string> messages) = Connected(out SqlServerStub.TdsServer server, out bool connected);
            Assert.True(connected);
            Assert.Equal("MsSqlClient -> connected", messages[0]);
            Assert.True(client.ExecuteNonQuery("CREATE TABLE item (code TEXT, amount INTEGER, price REAL, pic BLOB)"));
            Assert.True(client.ExecuteNonQuery("INSERT INTO item VALUES ('A100', 2, 1.5, x'0102'), ('B200', NULL, 2.25, NULL)"));
            List<object[]> rows = client.ExecuteReader("SELECT code, amount, price, pic FROM item ORDER BY code");
            // Each column comes back as a boxed value. INTEGER arrives as long (2L rather than 2),
            // REAL as double and BLOB as byte[].
            Assert.Equal(new object[] { "A100", 2L, 1.5, new byte[] { 1, 2 } }, rows[0]);
            // SQL NULL becomes a null element in the row, whatever the column type.
            Assert.Equal(new object[] { "B200", null, 2.25, null }, rows[1]);
            client.Disconnect();
            Assert.Equal("MsSqlClient -> disconnected", messages[^1]);
            server.Stop();
        }

        [Fact]
        public void ErrorsReachOnSqlInsteadOfTheCaller()
        {
            (MsSqlClient client, List<string> messages) = Connected(out SqlServerStub.TdsServer server, out bool _);
            // A failing query does not throw. It returns an empty list, and the message carries
            // the statement followed by the server's error text.
            Assert.Empty(client.ExecuteReader("SELECT * FROM missing"));
            Assert.StartsWith("MsSqlClient query error -> SELECT * FROM missing\r\nSQLite Error 1: 'no such table: missing'", messages[^1]);
            Assert.False(client.ExecuteNonQuery("INSERT INTO missing VALUES (1)"));
            Assert.StartsWith("MsSqlClient non-query error -> ", messages[^1]);
            client.Disconnect();
            server.Stop();

            MsSqlClient nobody = new MsSqlClient();
            string message = null;
            nobody.OnSql += m => message = m;
            // Nothing listens on a freshly freed port, and Connect Timeout=2 keeps the failed
            // attempt short.
            Assert.False(nobody.Connect("Data Source=127.0.0.1," + Loopback.FreePort() + ";User ID=u;Password=p;Encrypt=False;Connect Timeout=2"));
            Assert.StartsWith("MsSqlClient connection error -> ", message);
        }
    }
}
