/*
 * Tests how connection settings are read from the control table. A single row is expected to come
 * back with its URL trimmed and code 0. An empty table is expected to give code 5 and leave the
 * fields null.
 */
using System.IO;
using Xunit;

namespace RidocDataToTallatro.Tests
{
    [Collection("StandIns")]
    public class ConnectInfoTests
    {
        private readonly StandIns standIns;

        public ConnectInfoTests(StandIns standIns)
        {
            this.standIns = standIns;
        }

        /// <summary>
        /// Calls with the fixture's server, fixed credentials and database, and a log path ending
        /// in a backslash; returns the status and fills info by reference.
        /// </summary>
        private int GetConnectInfo(ref AccessToRidoc.ConnectInfo info)
        {
            return new AccessToRidoc().GetConnectInfo(standIns.SqlServer, "sa", "sa", "ridoc",
                Path.Combine(standIns.WorkDirectory, "log") + "\\", ref info);
        }

        [Fact]
        public void ReadsTheControlRowAndGives5WithoutOne()
        {
            standIns.SetControlRow(" http://127.0.0.1:1/ ", "user", "pass", "domain");
            var info = new AccessToRidoc.ConnectInfo();
            Assert.Equal(0, GetConnectInfo(ref info));
            Assert.Equal(new[] { "http://127.0.0.1:1/", "user", "pass", "domain" },
                new[] { info.serverURL, info.userName, info.password, info.domainName });

            standIns.Sql("DELETE FROM M_DOC_RIDOC_CTL");
            info = new AccessToRidoc.ConnectInfo();
            Assert.Equal(5, GetConnectInfo(ref info));
            Assert.Null(info.serverURL);
        }
    }
}
