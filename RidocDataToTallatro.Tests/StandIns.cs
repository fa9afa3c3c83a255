using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace RidocDataToTallatro.Tests
{
    /// <summary>
    /// Starts the stand-ins from stubs/ (their build output) on free loopback ports, with a fresh
    /// database file, for the tests of one collection.
    /// </summary>
    public sealed class StandIns : IDisposable
    {
        public readonly string Root;
        public readonly string WorkDirectory;
        public readonly string SqlServer;
        private readonly List<Process> processes = new List<Process>();

        public StandIns()
        {
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            string configuration = Path.GetFileName(Path.GetDirectoryName(baseDirectory));
            Root = baseDirectory;
            while (!File.Exists(Path.Combine(Root, "RidocDataToTallatro.slnx")))
            {
                Root = Path.GetDirectoryName(Root);
            }
            WorkDirectory = Path.Combine(Path.GetTempPath(), "ridoc-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(WorkDirectory);

            int sqlPort = FreePort();
            Start(Path.Combine(Root, "stubs", "SqlServer", "bin", configuration, "net10.0", "SqlServer.dll"),
                sqlPort + " \"" + Path.Combine(WorkDirectory, "ridoc.db") + "\" \"" + Path.Combine(Root, "001_RidocDataToTallatro", "sql", "schema.sql") + "\"");
            SqlServer = "127.0.0.1," + sqlPort;
        }

        /// <summary>Runs SQL through the stand-in and returns the rows of its result, as text.</summary>
        public List<string[]> Sql(string sql)
        {
            var rows = new List<string[]>();
            using (var connection = new SqlConnection("Data Source=" + SqlServer + ";User ID=sa;Password=sa;Initial Catalog=ridoc"))
            {
                connection.Open();
                using (SqlCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var row = new string[reader.FieldCount];
                            for (int i = 0; i < row.Length; i++) row[i] = Convert.ToString(reader[i]);
                            rows.Add(row);
                        }
                    }
                }
            }
            return rows;
        }

        /// <summary>Leaves exactly this row in M_DOC_RIDOC_CTL.</summary>
        public void SetControlRow(string url, string user, string password, string domain)
        {
            Sql("DELETE FROM M_DOC_RIDOC_CTL; INSERT INTO M_DOC_RIDOC_CTL VALUES ('" + url + "', '" + user + "', '" + password + "', '" + domain + "')");
        }

        private void Start(string dll, string arguments)
        {
            var process = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            processes.Add(process);
            // Each stand-in prints one line once it listens.
            if (process.StandardOutput.ReadLine() == null)
            {
                throw new InvalidOperationException("stand-in did not start: " + dll);
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            foreach (Process process in processes)
            {
                process.Kill();
                process.WaitForExit();
            }
            SqlConnection.ClearAllPools();
            Directory.Delete(WorkDirectory, true);
        }
    }

    [CollectionDefinition("StandIns")]
    public class StandInsCollection : ICollectionFixture<StandIns>
    {
    }
}
