/*
 * Stand-in for SautinSoft's PdfFocus (PDF to Word), which no registry serves here. OpenPdf reads
 * the text listing that the Aspose.Diagram stand-in writes for a PDF (a first line naming the
 * format, then each page's name and its shape texts, each after a tab); ToWord writes the pages'
 * text to the target as plain UTF-8 text. Serial is kept and never makes anything licensed.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SautinSoft
{
    public class PdfFocus
    {
        private List<List<string>> pages = new List<List<string>>();

        public string Serial { get; set; }

        public int PageCount
        {
            get { return pages.Count; }
        }

        public void OpenPdf(string path)
        {
            pages = new List<List<string>>();
            foreach (string line in File.ReadAllLines(path).Skip(1))
            {
                if (!line.StartsWith("\t"))
                {
                    pages.Add(new List<string>());
                }
                pages[pages.Count - 1].Add(line.Trim());
            }
        }

        public int ToWord(string path)
        {
            File.WriteAllText(path, string.Join("\n\n", pages.Select(p => string.Join("\n", p))), new UTF8Encoding(false));
            return 0;
        }

        public void ClosePdf()
        {
            pages = new List<List<string>>();
        }
    }
}
