/*
 * Runs one SQL statement through MsSqlClient from the command line and echoes every OnSql message.
 * Exit code 2 means wrong arguments and 1 a failed connect.
 */
using System;
using WS_RFIDTrackingLib;

// "CONNECTIONSTRING" "SQL": connects, runs the statement (ExecuteReader for a SELECT), prints the rows and every OnSql message.
class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("usage: \"CONNECTIONSTRING\" \"SQL\"");
            return 2;
        }
        MsSqlClient client = new MsSqlClient();
        client.OnSql += message => Console.WriteLine("OnSql: " + message);
        if (!client.Connect(args[0]))
            return 1;
        // Only text that starts with SELECT, ignoring leading blanks and case, is read as rows.
        // Each value prints as NULL, as 0x plus hex for a byte array, or as its ToString.
        if (args[1].TrimStart().StartsWith("SELECT", StringComparison.OrdinalIgnoreCase))
        {
            foreach (object[] row in client.ExecuteReader(args[1]))
                Console.WriteLine(string.Join(" | ", Array.ConvertAll(row, v => v == null ? "NULL" : v is byte[] b ? "0x" + Convert.ToHexString(b) : v.ToString())));
        }
        else
        {
            client.ExecuteNonQuery(args[1]);
        }
        client.Disconnect();
        return 0;
    }
}
