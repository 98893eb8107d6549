/*
 * Writes two ISO-8859-1 text files from a performance review and its reviewed documents. The tag
 * file holds one block per tag: its name, its priming terms and a blank line. The TLF file is a
 * delimited table with a DocID column plus one column per tag, then one row per document. Both
 * loops walk spr.Tags in the same order, so header and row cells line up.
 */
using System;
using static Almevo.ReviewOfReviewers.AlmevoDocuments;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Almevo.ReviewOfReviewers
{
    class almevoTLFData
    {
        public static readonly String quotechar = "þ";
        public static readonly String fielddelim = "\x0014";
        public static readonly String RESPONSIVE_VALUE = "Responsive";
        public static readonly String NOT_RESPONSIVE_VALUE = "Not Responsive";
    }

    class ExportTLFFile
    {
        private AlmevoPerformanceReview spr;
        private ReviewedDocuments srd;
        /// <summary>
        /// Both files are opened with FileMode.Create, so existing files are overwritten; the tag
        /// file is closed before the TLF file is opened.
        /// </summary>
        public void Export(AlmevoPerformanceReview perfRef, ReviewedDocuments docRef, String sTLFFile, String sTagFile)
        {
            spr = perfRef;
            srd = docRef;
            using (StreamWriter wsTag = new StreamWriter(new FileStream(sTagFile, FileMode.Create), Encoding.GetEncoding("ISO-8859-1")))
            {
                foreach (AlmevoPRTag tag in spr.Tags)
                {
                    wsTag.WriteLine(string.Format("Tag: {0}", tag.Name));
                    wsTag.WriteLine(string.Format("Priming Terms: {0}", tag.PrimingTerms));
                    wsTag.WriteLine("");
                }
            }

            using (StreamWriter wsTLF = new StreamWriter(new FileStream(sTLFFile, FileMode.Create), Encoding.GetEncoding("ISO-8859-1")))
            {
                // Every cell is wrapped in quotechar and cells are joined by fielddelim; with tags
                // A and B the header reads þDocIDþ, delimiter, þAþ, delimiter, þBþ.
                string sHdr = almevoTLFData.quotechar + "DocID" + almevoTLFData.quotechar;
                foreach (AlmevoPRTag tag in spr.Tags)
                {
                    sHdr += almevoTLFData.fielddelim + almevoTLFData.quotechar + tag.Name + almevoTLFData.quotechar;
                }
                wsTLF.WriteLine(sHdr);

                foreach (ReviewedDoc doc in srd.docList)
                {
                    sHdr = almevoTLFData.quotechar + doc.ControlNumber + almevoTLFData.quotechar;
                    foreach (AlmevoPRTag tag in spr.Tags)
                    {
                        // Membership is matched by tag name, so a document whose issues list only
                        // A gets þResponsiveþ under A and þNot Responsiveþ under B.
                        if (doc.ResponsiveIssues.Contains(tag.Name))
                        {
                            sHdr += almevoTLFData.fielddelim + almevoTLFData.quotechar + almevoTLFData.RESPONSIVE_VALUE + almevoTLFData.quotechar;
                        }
                        else
                        {
                            sHdr += almevoTLFData.fielddelim + almevoTLFData.quotechar + almevoTLFData.NOT_RESPONSIVE_VALUE + almevoTLFData.quotechar;
                        }
                    }

                    wsTLF.WriteLine(sHdr);
                }
            }
        }
    }
}
