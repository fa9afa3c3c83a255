using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json;
using Xunit;

namespace RidocDataToTallatro.Tests
{
    /// <summary>
    /// Starts the stand-ins from stubs/ (their build output) on free loopback ports, with a fresh
    /// database file and the document store below, for the tests of one collection.
    /// </summary>
    public sealed class StandIns : IDisposable
    {
        public readonly string WorkDirectory;
        public readonly string SqlServer;
        public readonly string DocumentServerUrl;
        private readonly List<Process> processes = new List<Process>();

        public StandIns()
        {
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            string configuration = Path.GetFileName(Path.GetDirectoryName(baseDirectory));
            string root = baseDirectory;
            while (!File.Exists(Path.Combine(root, "RidocDataToTallatro.slnx")))
            {
                root = Path.GetDirectoryName(root);
            }
            WorkDirectory = Path.Combine(Path.GetTempPath(), "ridoc-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(WorkDirectory);

            int sqlPort = FreePort();
            Start(Path.Combine(root, "stubs", "SqlServer", "bin", configuration, "net10.0", "SqlServer.dll"),
                sqlPort + " \"" + Path.Combine(WorkDirectory, "ridoc.db") + "\" \"" + Path.Combine(root, "RidocDataToTallatro", "sql", "schema.sql") + "\"");
            SqlServer = "127.0.0.1," + sqlPort;

            int documentPort = FreePort();
            string store = Path.Combine(WorkDirectory, "store.json");
            File.WriteAllText(store, JsonConvert.SerializeObject(Store()));
            foreach (string pdf in new[] { "d11.pdf", "d13-1.pdf", "d13-2.pdf", "d0.pdf" })
            {
                File.WriteAllText(Path.Combine(WorkDirectory, pdf), "%PDF-1.4 " + pdf);
            }
            Start(Path.Combine(root, "stubs", "DocumentServer", "bin", configuration, "net10.0", "DocumentServer.dll"),
                documentPort + " \"" + store + "\"");
            DocumentServerUrl = "http://127.0.0.1:" + documentPort + "/";
        }

        /// <summary>
        /// The cabinet CAB: document D0 and folders F1 (F11 with D11 and D12 that has no PDF, then
        /// D13 with two PDF sections around one without) and F2 with 101 subfolders B001..B101, so
        /// that a walk writes more than 100 rows.
        /// </summary>
        private static object Store()
        {
            var folders = new List<object>
            {
                new { id = "F1", name = "Rules", parentId = (string)null },
                new { id = "F11", name = "Work's rules", parentId = "F1" },
                new { id = "F2", name = "Bulk", parentId = (string)null },
            };
            for (int i = 1; i <= 101; i++)
            {
                folders.Add(new { id = "B" + i.ToString("000"), name = "Box " + i, parentId = "F2" });
            }
            return new
            {
                serverName = "test",
                rsnVersion = "2.1.2.0",
                users = new[] { new { id = "U1", account = "batch", password = "secret", domain = "" } },
                cabinet = new { id = "CAB", name = "Cabinet" },
                folders,
                documents = new[]
                {
                    Document("D11", "O'Neil memo", "F11", 1, "2024/1/31", "XY1-2", Section("memo", "d11.pdf", "beta alpha")),
                    Document("D12", "Draft", "F11", 2, "20240101", "DRAFT0000001", Section("draft", null, "alpha beta")),
                    Document("D13", "Plan", "F1", 2, "20231231", "ABC1234567",
                        Section("plan", "d13-1.pdf", "alpha"), Section("appendix", null, "appendix"), Section("chart", "d13-2.pdf", "chart")),
                    Document("D0", "Notice", null, 2, "２０２４０１３１", "ＡＢＣＤ１２３－４５６", Section("notice", "d0.pdf", "alpha beta gamma")),
                },
            };
        }

        /// <summary>A section; its PDF, when it has one, is written beside the store.</summary>
        private static object Section(string name, string pdf, string text)
        {
            return new { name, pdf, text };
        }

        private static object Document(string id, string name, string folderId, int status, string sendDate, string number, params object[] sections)
        {
            return new
            {
                id, name, folderId, status, userString1 = sendDate, userString2 = number,
                lastUpdateDate = "2024-02-01T10:20:30", retensionDate = "2034-03-31T23:59:58", sections,
            };
        }

        /// <summary>
        /// Runs Main with the 14 arguments, counted from 1 as the README lists them; arguments 3 to
        /// 6 and 10 point at the stand-in and a log folder here.
        /// </summary>
        public int Main(string workCode, string id = "", string level = "0", string node = "0", string saveDirectory = "",
            string session = "", string words = "", string user = "", string password = "")
        {
            return RidocDataToTallatro.Main(new[] { workCode, saveDirectory, SqlServer, "sa", "sa", "ridoc", id, level, node,
                Path.Combine(WorkDirectory, "log"), session, words, user, password });
        }

        /// <summary>
        /// Runs SQL through the stand-in, with the values as parameters @p0, @p1, ... in their order,
        /// and returns the rows of its result, as text.
        /// </summary>
        public List<string[]> Sql(string sql, params string[] values)
        {
            var rows = new List<string[]>();
            using (var connection = new SqlConnection("Data Source=" + SqlServer + ";User ID=sa;Password=sa;Initial Catalog=ridoc"))
            {
                connection.Open();
                using (SqlCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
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

        /// <summary>Points the control row at the document-server stand-in and its user.</summary>
        public void UseDocumentServer()
        {
            SetControlRow(DocumentServerUrl, "batch", "secret", "");
        }

        /// <summary>Leaves exactly this row in M_DOC_RIDOC_CTL.</summary>
        public void SetControlRow(string url, string user, string password, string domain)
        {
            Sql("DELETE FROM M_DOC_RIDOC_CTL; INSERT INTO M_DOC_RIDOC_CTL VALUES (@p0, @p1, @p2, @p3)", url, user, password, domain);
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
