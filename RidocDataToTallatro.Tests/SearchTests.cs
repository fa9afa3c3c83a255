/*
 * Runs work code 2 through Main with search words and an optional folder id, then reads back the
 * ids written for the session. In the fixture's store, D0, D11 and D12 hold both alpha and beta.
 * D13 holds alpha only.
 */
using System.Linq;
using Xunit;

namespace RidocDataToTallatro.Tests
{
    /// <summary>Work code 2: full-text search into W_DOC_RIDOC_ALL_SEARCH.</summary>
    [Collection("StandIns")]
    public class SearchTests
    {
        private readonly StandIns standIns;

        public SearchTests(StandIns standIns)
        {
            this.standIns = standIns;
            standIns.UseDocumentServer();
        }

        private string[] Hits(string session)
        {
            // Sorted so the check doesn't depend on insert order.
            return standIns.Sql("SELECT RidocID FROM W_DOC_RIDOC_ALL_SEARCH WHERE セッションID = @p0", session)
                .Select(r => r[0]).OrderBy(id => id).ToArray();
        }

        [Fact]
        public void Code2ListsTheDocumentsHoldingEveryWord()
        {
            Assert.Equal(0, standIns.Main("2", session: "Q1", words: "alpha AND beta"));
            Assert.Equal(new[] { "D0", "D11", "D12" }, Hits("Q1"));
        }

        [Fact]
        public void ASearchUnderAFolderTakesItsSubfoldersAndNoHitsClearTheSession()
        {
            Assert.Equal(0, standIns.Main("2", "F1", session: "Q2", words: "alpha AND beta"));
            // F11 is a subfolder of F1, so D11 and D12 match while D0, outside F1, doesn't.
            Assert.Equal(new[] { "D11", "D12" }, Hits("Q2"));

            // Only " AND " in capitals splits the words: this is one phrase that nothing holds.
            Assert.Equal(0, standIns.Main("2", session: "Q2", words: "alpha and beta"));
            // Rerunning session Q2 with no hits must remove the two rows the first run wrote.
            Assert.Empty(Hits("Q2"));
        }
    }
}
