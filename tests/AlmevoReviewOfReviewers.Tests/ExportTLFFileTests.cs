/*
 * Exports the test workspace and checks the first lines of the tag file and the header and
 * document lines of the load file.
 */
using System.IO;
using System.Linq;
using System.Text;
using Almevo.ReviewOfReviewers;
using Xunit;
using static Almevo.ReviewOfReviewers.AlmevoDocuments;

namespace AlmevoReviewOfReviewers.Tests
{
    public class ExportTLFFileTests
    {
        [Fact]
        public void ExportWritesTagFileAndOneLinePerDocument()
        {
            TestWorkspace.Load(out AlmevoPerformanceReview spr, out ReviewedDocuments srd);
            string tlf = TestWorkspace.NewPath(".tlf"), tags = TestWorkspace.NewPath(".txt");

            new ExportTLFFile().Export(spr, srd, tlf, tags);

            // Read as Latin-1, one byte per character, so the þ and \x14 delimiters compare byte
            // for byte.
            Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
            Assert.Equal(new[] { "Tag: Fraud", "Priming Terms: fraud", "" }, File.ReadAllLines(tags, latin1).Take(3));
            string[] lines = File.ReadAllLines(tlf, latin1);
            // A header line and four document lines.
            Assert.Equal(5, lines.Length);
            Assert.Equal("þDocIDþ\x14þFraudþ\x14þPricingþ\x14þPrivilegeþ", lines[0]);
            Assert.Equal("þDOC1þ\x14þResponsiveþ\x14þNot Responsiveþ\x14þNot Responsiveþ", lines[1]);
            Assert.Equal("þDOC3þ\x14þNot Responsiveþ\x14þResponsiveþ\x14þNot Responsiveþ", lines[3]);
        }
    }
}
