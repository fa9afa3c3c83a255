/*
 * Runs work codes 1 and 4 through Main, and GetPDFFile directly, against the fixture's document
 * server. It then reads back the file rows of each session, ordered by file number. Code 1 is
 * expected to write every PDF section of a document into the save folder. Code 4 is expected to
 * list the same sections without creating that folder. Rows of other sessions must survive, and
 * errors come back as codes 4 and 3.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace RidocDataToTallatro.Tests
{
    /// <summary>Work codes 1 and 4: a document's PDF sections and W_DOC_RIDOC_FILE.</summary>
    [Collection("StandIns")]
    public class PdfTests
    {
        private readonly StandIns standIns;
        private readonly string saveDirectory;

        public PdfTests(StandIns standIns)
        {
            this.standIns = standIns;
            standIns.UseDocumentServer();
            // A new folder name for each test instance, not created here, so the code 4 test can
            // check it stays absent.
            saveDirectory = Path.Combine(standIns.WorkDirectory, "pdf-" + System.Guid.NewGuid().ToString("N"));
        }

        private string[][] Files(string session)
        {
            return standIns.Sql("SELECT RidocID, ファイル番号, ファイル名, ファイルフルパス FROM W_DOC_RIDOC_FILE WHERE セッションID = @p0 ORDER BY ファイル番号", session).ToArray();
        }

        [Fact]
        public void Code1SavesEveryPdfSectionForTheSession()
        {
            // Plants a row of another session, so the test can check that code 1 leaves rows
            // outside its own session alone.
            standIns.Sql("DELETE FROM W_DOC_RIDOC_FILE; INSERT INTO W_DOC_RIDOC_FILE VALUES ('OTHER', 'D0', 1, 'x.pdf', 'x', '', '', '', '', '', '')");

            Assert.Equal(0, standIns.Main("1", "D13", saveDirectory: saveDirectory, session: "S1"));

            string[][] files = Files("S1");
            // Only the part of each file name before the first underscore is compared. D13's
            // middle section has no PDF, so its two files are numbered 1 and 2, not 1 and 3.
            Assert.Equal(new[] { "D13 1 plan", "D13 2 chart" }, files.Select(f => f[0] + " " + f[1] + " " + f[2].Split('_')[0]));
            Assert.Equal("%PDF-1.4 d13-1.pdf", File.ReadAllText(Path.Combine(saveDirectory, files[0][2])));
            Assert.Equal("%PDF-1.4 d13-2.pdf", File.ReadAllText(Path.Combine(saveDirectory, files[1][2])));
            Assert.Single(Files("OTHER"));
        }

        [Fact]
        public void Code4ListsTheSectionsWithoutWritingFiles()
        {
            Assert.Equal(0, standIns.Main("4", "D13", saveDirectory: saveDirectory, session: "S4"));

            // f[3] is the full path; each expected value ends in two spaces, so the path holds a
            // single space when nothing is written.
            Assert.Equal(new[] { "D13 1  ", "D13 2  " }, Files("S4").Select(f => f[0] + " " + f[1] + " " + f[3]));
            Assert.False(Directory.Exists(saveDirectory));
        }

        [Fact]
        public void ASecondDocumentOnTheSameInstanceListsOnlyItsOwnSections()
        {
            // One instance runs D13 and then D0 in turn; session S7 must list only D0's one
            // section.
            var access = new AccessToRidoc();
            foreach (string[] run in new[] { new[] { "D13", "S6" }, new[] { "D0", "S7" } })
            {
                Assert.Equal(0, access.GetPDFFile(standIns.DocumentServerUrl, "batch", "secret", "", "", standIns.SqlServer,
                    "sa", "sa", "ridoc", run[0], Path.Combine(standIns.WorkDirectory, "log"), run[1], false));
            }
            access.Dispose();

            Assert.Equal(new[] { "D0 1 notice" }, Files("S7").Select(f => f[0] + " " + f[1] + " " + f[2].Split('_')[0]));
        }

        [Fact]
        public void AnUnknownDocumentGives4AndNoSaveFolderGives3()
        {
            // An unknown id gives 4 even with a save folder, and an empty save-folder argument
            // gives 3; neither leaves rows for S5.
            Assert.Equal(4, standIns.Main("1", "NONE", saveDirectory: saveDirectory, session: "S5"));
            Assert.Equal(3, standIns.Main("1", "D13", session: "S5"));
            Assert.Empty(Files("S5"));
        }
    }
}
