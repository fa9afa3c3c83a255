/*
 * Checks how work codes 0 and 3 rebuild the tree table through Main, reading every row back keyed
 * by its id column. Each row holds a level, a node number in depth-first order, its parent's node
 * number, a folder flag and the parent's id. Code 0 keeps folders and documents with a PDF, and
 * code 3 keeps only folders. A run under a folder replaces that folder's subtree with numbers
 * after the existing ones. A refused login keeps the table, and a failed insert rolls everything
 * back.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace RidocDataToTallatro.Tests
{
    /// <summary>Work codes 0 and 3: the walk that rebuilds T_DOC_RIDOC_RENKEI.</summary>
    [Collection("StandIns")]
    public class WalkTests
    {
        /// <summary>
        /// The order here sets the index Row uses; the first column, the id, is the key Table uses.
        /// </summary>
        private const string Columns = "RidocID, ノードレベル, ノード番号, 親ノード番号, フォルダ区分, 親RidocID, 文書記号, 文書番号, 文書記号番号, "
            + "文章タイトル, 状態区分, 発信日, Ridoc更新日付, Ridoc更新時刻, Ridoc保管期限日付, Ridoc保管期限時刻";

        private readonly StandIns standIns;

        public WalkTests(StandIns standIns)
        {
            this.standIns = standIns;
            standIns.UseDocumentServer();
        }

        private Dictionary<string, string> Row(Dictionary<string, string[]> rows, string id)
        {
            // Trimmed names pair by position with the row's values. A missing id throws, failing
            // the test.
            string[] names = Columns.Split(',').Select(n => n.Trim()).ToArray();
            return names.Select((name, i) => new { name, value = rows[id][i] }).ToDictionary(c => c.name, c => c.value);
        }

        private Dictionary<string, string[]> Table()
        {
            // ToDictionary throws on a repeated id, so a duplicate row fails the test.
            return standIns.Sql("SELECT " + Columns + " FROM T_DOC_RIDOC_RENKEI").ToDictionary(r => r[0]);
        }

        /// <summary>Level, node number, parent node number, folder flag and parent id.</summary>
        private static string Place(Dictionary<string, string> row)
        {
            // Example: "2 3 2 1 F1" is level 2, node 3, parent node 2, a folder, under F1.
            return string.Join(" ", row["ノードレベル"], row["ノード番号"], row["親ノード番号"], row["フォルダ区分"], row["親RidocID"]);
        }

        [Fact]
        public void Code0WalksTheCabinetDepthFirst()
        {
            Assert.Equal(0, standIns.Main("0"));

            Dictionary<string, string[]> rows = Table();
            // Cabinet, F1, F11, F2, its 101 boxes and the three documents with a PDF: over 100
            // rows, so the insert runs in two batches.
            Assert.Equal(108, rows.Count);
            // The cabinet row is keyed by its name, Cabinet, not its id CAB. It is level 0, node
            // 1, parent 0, with an empty parent id.
            Assert.Equal("0 1 0 1 ", Place(Row(rows, "Cabinet")));
            Assert.Equal("キャビネット", Row(rows, "Cabinet")["文書記号番号"]);
            Assert.Equal("1 2 1 1 Cabinet", Place(Row(rows, "F1")));
            Assert.Equal("2 3 2 1 F1", Place(Row(rows, "F11")));
            Assert.Equal("3 4 3 0 F11", Place(Row(rows, "D11")));
            // D12 has no PDF section, so it gets no row.
            Assert.DoesNotContain("D12", rows.Keys);
            // Depth first: F11 and D11 take nodes 3 and 4, then D13 takes 5 under F1's node 2.
            Assert.Equal("2 5 2 0 F1", Place(Row(rows, "D13")));
            Assert.Equal("1 6 1 1 Cabinet", Place(Row(rows, "F2")));
            // The 101 boxes take nodes 7 to 107, each with F2's node 6 as parent.
            Assert.Equal("2 7 6 1 F2", Place(Row(rows, "B001")));
            Assert.Equal("2 107 6 1 F2", Place(Row(rows, "B101")));
            // D0 has no folder and sits directly under the cabinet, numbered last.
            Assert.Equal("1 108 1 0 Cabinet", Place(Row(rows, "D0")));

            Dictionary<string, string> notice = Row(rows, "D0");
            // Full-width input comes out half-width: ＡＢＣＤ１２３－４５６ gives symbol ABCD and number 123,
            // 456 and 1 joined, while the combined column keeps the original. Status 2 becomes 1.
            // 2024-02-01T10:20:30 splits into 20240201 and 102030.
            Assert.Equal(new[] { "ABCD", "1234561", "ＡＢＣＤ１２３－４５６", "Notice", "1", "20240131", "20240201", "102030", "20340331", "235958" },
                new[] { notice["文書記号"], notice["文書番号"], notice["文書記号番号"], notice["文章タイトル"], notice["状態区分"],
                    notice["発信日"], notice["Ridoc更新日付"], notice["Ridoc更新時刻"], notice["Ridoc保管期限日付"], notice["Ridoc保管期限時刻"] });
        }

        [Fact]
        public void Code3KeepsTheFoldersOnly()
        {
            Assert.Equal(0, standIns.Main("3"));

            Dictionary<string, string[]> rows = Table();
            // 105 rows: the cabinet, F1, F11, F2 and the 101 boxes.
            Assert.Equal(105, rows.Count);
            Assert.All(rows.Keys, id => Assert.Equal("1", Row(rows, id)["フォルダ区分"]));
            Assert.Equal("2 3 2 1 F1", Place(Row(rows, "F11")));
        }

        [Fact]
        public void AWalkUnderAFolderKeepsEachRowsRules()
        {
            // F1 stands at level 1 as node 2: its children are replaced under node 2, numbered
            // after the table's 108 rows, and the rest of the tree stays.
            Assert.Equal(0, standIns.Main("0"));
            // Id F1 with level 1 and node 2, the place the full walk just gave F1.
            Assert.Equal(0, standIns.Main("0", "F1", "1", "2"));

            Dictionary<string, string[]> rows = Table();
            // Still 108 rows: F1's three descendants are removed and written again.
            Assert.Equal(108, rows.Count);
            Assert.Equal("1 2 1 1 Cabinet", Place(Row(rows, "F1")));
            // F11, D11 and D13 get 109, 110 and 111 in depth-first order, with parent nodes 2, 109
            // and 2.
            Assert.Equal("2 109 2 1 F1", Place(Row(rows, "F11")));
            Assert.Equal("3 110 109 0 F11", Place(Row(rows, "D11")));
            Assert.Equal("2 111 2 0 F1", Place(Row(rows, "D13")));
            // Rows outside F1 keep their numbers.
            Assert.Equal("2 107 6 1 F2", Place(Row(rows, "B101")));

            // Quotes in names are kept; a status other than complete is 0.
            Assert.Equal("Work's rules", Row(rows, "F11")["文書記号番号"]);
            Dictionary<string, string> memo = Row(rows, "D11");
            Assert.Equal("O'Neil memo", memo["文章タイトル"]);
            Assert.Equal("0", memo["状態区分"]);
            // "XY1-2" is too short to split; "2024/1/31" is no 8-digit send date.
            Assert.Equal(new[] { "", "", "XY1-2", "00000000" }, new[] { memo["文書記号"], memo["文書番号"], memo["文書記号番号"], memo["発信日"] });
            // The number is the 3 characters before the separator, the last 3, and "1".
            Dictionary<string, string> plan = Row(rows, "D13");
            Assert.Equal(new[] { "ABC", "1235671", "20231231" }, new[] { plan["文書記号"], plan["文書番号"], plan["発信日"] });
        }

        [Fact]
        public void AWrongPasswordGives2AndLeavesTheTable()
        {
            Assert.Equal(0, standIns.Main("3", "F1", "1", "2"));

            // A password argument wins over the control row's: a wrong one gives 2 even though the
            // row holds the right one.
            Assert.Equal(2, standIns.Main("0", password: "wrong"));
            standIns.SetControlRow(standIns.DocumentServerUrl, "batch", "wrong", "");
            // With the wrong password in the row and none passed, the result is still 2.
            Assert.Equal(2, standIns.Main("0"));
            // The right password passed as an argument wins over the wrong row. The row stays
            // wrong, and the next test's constructor resets it through UseDocumentServer.
            Assert.Equal(0, standIns.Main("0", password: "secret"));
            Assert.Equal(108, Table().Count);
        }

        [Fact]
        public void AFailedInsertRollsBackTheWholeRebuild()
        {
            standIns.Sql("DELETE FROM T_DOC_RIDOC_RENKEI");
            // Starting from an empty table, the folders-only run under F1 leaves just F11, F1's
            // only subfolder.
            Assert.Equal(0, standIns.Main("3", "F1", "1", "2"));
            // Refuses any row numbered above 50, so a full walk of 108 nodes fails partway through
            // its inserts.
            standIns.Sql("CREATE TRIGGER refuse BEFORE INSERT ON T_DOC_RIDOC_RENKEI WHEN NEW.ノード番号 > 50 BEGIN SELECT RAISE(ABORT, 'refused'); END");
            try
            {
                Assert.Equal(5, standIns.Main("0"));
            }
            finally
            {
                // Dropped in finally so that later inserts are not refused.
                standIns.Sql("DROP TRIGGER refuse");
            }
            // Only F11 is left: the delete of the old rows and any inserted rows are undone
            // together.
            Assert.Equal(new[] { "F11" }, Table().Keys);
        }
    }
}
