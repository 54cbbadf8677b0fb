/*
 * Stand-in for Aspose.Diagram, a paid drawing library that no registry serves here; it renders
 * nothing. Diagram reads the XML Visio formats for real: the zip packages (.vsdx .vsdm .vssx .vssm
 * .vstx .vstm: page names and background flags from visio/pages/pages.xml, each page's shape
 * texts from its page part) and the XML drawings (.vdx .vsx .vtx: their Page elements). Anything
 * else, such as a binary drawing, throws. Save writes, whatever format is asked for, a plain UTF-8
 * text listing: a first line naming the format, then each saved page's name and its shapes' texts,
 * one shape a line, each after a tab. License never applies a licence.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Aspose.Diagram.Saving;

namespace Aspose.Diagram
{
    public enum SaveFileFormat
    {
        Pdf, Vsdx, Vsd, Vssx, Emf, Emz, Dxf, Xml, Jpeg, Png, Gif, Bmp, Tiff, Json, Html,
        Printer, OpenOfficeDraw, OpenOfficeDrawTemplate, Svg, Xps
    }

    public class License
    {
        public void SetLicense(Stream stream)
        {
            throw new InvalidOperationException("This stand-in applies no licence.");
        }
    }

    public class Shape
    {
        internal string Text;
    }

    public class Page
    {
        internal string Name;
        internal bool Background;
        internal List<Shape> Shapes = new List<Shape>();

        public Shape AddText(double pinX, double pinY, double width, double height, string text)
        {
            Shape shape = new Shape { Text = text };
            Shapes.Add(shape);
            return shape;
        }
    }

    public class Diagram
    {
        private static readonly XNamespace Relationships = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        public List<Page> Pages { get; } = new List<Page>();

        public Diagram(string path)
        {
            byte[] start = new byte[2];
            using (FileStream file = File.OpenRead(path))
            {
                file.Read(start, 0, 2);
            }
            if (start[0] == 'P' && start[1] == 'K')
            {
                ReadPackage(path);
            }
            else
            {
                // Throws XmlException on anything that is not XML, a binary drawing among them.
                foreach (XElement page in XDocument.Load(path).Descendants().Where(e => e.Name.LocalName == "Page"))
                {
                    Pages.Add(ReadPage(page, page));
                }
            }
        }

        private void ReadPackage(string path)
        {
            using (ZipArchive package = new ZipArchive(File.OpenRead(path)))
            {
                Dictionary<string, string> targets = Load(package, "visio/pages/_rels/pages.xml.rels").Root.Elements()
                    .ToDictionary(e => (string)e.Attribute("Id"), e => (string)e.Attribute("Target"));
                foreach (XElement page in Load(package, "visio/pages/pages.xml").Root.Elements().Where(e => e.Name.LocalName == "Page"))
                {
                    XElement rel = page.Elements().First(e => e.Name.LocalName == "Rel");
                    string target = targets[(string)rel.Attribute(Relationships + "id")];
                    string part = target.StartsWith("/") ? target.Substring(1) : "visio/pages/" + target;
                    Pages.Add(ReadPage(page, Load(package, part).Root));
                }
            }
        }

        private static XDocument Load(ZipArchive package, string part)
        {
            using (Stream stream = package.GetEntry(part).Open())
            {
                return XDocument.Load(stream);
            }
        }

        private static Page ReadPage(XElement page, XElement contents)
        {
            Page read = new Page();
            read.Name = (string)page.Attribute("Name") ?? (string)page.Attribute("NameU");
            string background = (string)page.Attribute("Background");
            read.Background = background == "1" || background == "true";
            foreach (XElement text in contents.Descendants().Where(e => e.Name.LocalName == "Text"))
            {
                read.Shapes.Add(new Shape { Text = text.Value.Trim() });
            }
            return read;
        }

        public void Save(string path, SaveFileFormat format)
        {
            Write(path, format, Pages);
        }

        public void Save(string path, Saving.SaveOptions options)
        {
            IEnumerable<Page> pages = Pages;
            ImageSaveOptions image = options as ImageSaveOptions;
            if (image != null)
            {
                pages = pages.Skip(image.PageIndex).Take(image.PageCount > 0 ? image.PageCount : Pages.Count);
            }
            PdfSaveOptions pdf = options as PdfSaveOptions;
            if (pdf != null && pdf.SaveForegroundPagesOnly)
            {
                pages = pages.Where(p => !p.Background);
            }
            Write(path, options.SaveFormat, pages);
        }

        private static void Write(string path, SaveFileFormat format, IEnumerable<Page> pages)
        {
            StringBuilder listing = new StringBuilder();
            listing.AppendLine(format.ToString());
            foreach (Page page in pages)
            {
                listing.AppendLine(page.Name);
                foreach (Shape shape in page.Shapes)
                {
                    listing.AppendLine("\t" + shape.Text.Replace("\r", " ").Replace("\n", " "));
                }
            }
            File.WriteAllText(path, listing.ToString(), new UTF8Encoding(false));
        }
    }
}

namespace Aspose.Diagram.Saving
{
    public abstract class SaveOptions
    {
        public SaveFileFormat SaveFormat { get; protected set; }
    }

    public class ImageSaveOptions : SaveOptions
    {
        public ImageSaveOptions(SaveFileFormat format)
        {
            SaveFormat = format;
        }

        public int PageIndex { get; set; }
        public int PageCount { get; set; }
    }

    public class PdfSaveOptions : SaveOptions
    {
        public PdfSaveOptions()
        {
            SaveFormat = SaveFileFormat.Pdf;
        }

        public bool SaveForegroundPagesOnly { get; set; }
    }
}
