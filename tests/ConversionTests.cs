/*
 * Calls the form's private ConvertFile by reflection on one drawing and checks the files it leaves
 * behind. Each test builds its drawing under a fresh temp folder, in a subfolder named in, so the
 * folder listing shows only what the conversion wrote. The second argument is the format list's
 * index: 0 gives plan.pdf, 1 plan.docx, 4 plan.vsd and 6 one .emf per page.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DOCXMigrator.Tests
{
    /// <summary>ConvertFile converting a drawing through the stand-ins in stubs/.</summary>
    public class ConversionTests
    {
        /// <summary>
        /// Begins with a tab, so in the PDF listing each copy sits among the page's shape lines
        /// instead of starting a new page.
        /// </summary>
        private const string Notice = "\tDISCLAIMER_PREFIXDrawing ConverterDISCLAIMER_MIDDLEDISCLAIMER_SUFFIX";

        /// <summary>
        /// Writes in/plan.vsdx with page Plan A holding Boiler and page Plan B holding Pump. Plan B
        /// is built with Tuple.Create because Files.Page always makes a foreground page.
        /// </summary>
        private static string TwoPages(string folder, bool secondIsBackground = false)
        {
            return Files.Drawing(Path.Combine(folder, "in", "plan.vsdx"),
                Files.Page("Plan A", "Boiler"),
                Tuple.Create("Plan B", secondIsBackground, new[] { "Pump" }));
        }

        [Fact]
        public void PdfListsEveryPageEachStampedWithThreeNotices()
        {
            string folder = Files.TempFolder();
            using (Window window = new Window())
            {
                window.Call("ConvertFile", 1, 0, folder, TwoPages(folder), "");
            }
            // Only the input folder and the PDF remain, so no working files are left beside the
            // result.
            Assert.Equal(new[] { "in", "plan.pdf" }, Directory.GetFileSystemEntries(folder).Select(Path.GetFileName).OrderBy(n => n));
            string[] lines = File.ReadAllLines(Path.Combine(folder, "plan.pdf"));
            // The listing starts with the format name. Each page then gives its name, its shape
            // text after a tab and three copies of Notice.
            Assert.Equal(new[] { "Pdf", "Plan A", "\tBoiler", Notice, Notice, Notice, "Plan B", "\tPump", Notice, Notice, Notice }, lines);
        }

        [Fact]
        public void EmfWritesOneFilePerPage()
        {
            string folder = Files.TempFolder();
            using (Window window = new Window())
            {
                window.Call("ConvertFile", 1, 6, folder, TwoPages(folder), "");
            }
            // Page numbers start at 1 and follow page order.
            Assert.Equal(new[] { "Emf", "Plan A", "\tBoiler" }, File.ReadAllLines(Path.Combine(folder, "plan_1.emf")).Take(3));
            Assert.Equal(new[] { "Emf", "Plan B", "\tPump" }, File.ReadAllLines(Path.Combine(folder, "plan_2.emf")).Take(3));
            Assert.False(File.Exists(Path.Combine(folder, "plan.emf")));
        }

        [Fact]
        public void VsdIsSavedInTheVsdFormat()
        {
            string folder = Files.TempFolder();
            using (Window window = new Window())
            {
                window.Call("ConvertFile", 1, 4, folder, TwoPages(folder), "");
            }
            Assert.Equal("Vsd", File.ReadAllLines(Path.Combine(folder, "plan.vsd"))[0]);
        }

        [Fact]
        public void RemoveEmptyPagesLeavesBackgroundPagesOutOfThePdf()
        {
            string folder = Files.TempFolder();
            using (Window window = new Window())
            {
                window.Get<CheckBox>("chkRemoveEmptyPages").Checked = true;
                // Plan B holds a shape and is still dropped, so the option leaves out background
                // pages whatever they contain.
                window.Call("ConvertFile", 1, 0, folder, TwoPages(folder, true), "");
            }
            string[] lines = File.ReadAllLines(Path.Combine(folder, "plan.pdf"));
            Assert.Contains("Plan A", lines);
            Assert.DoesNotContain("Plan B", lines);
        }

        [Fact]
        public void FailedConversionThrowsAndLeavesNothingBehind()
        {
            string folder = Files.TempFolder();
            string drawing = Path.Combine(folder, "old.vsd");
            File.WriteAllBytes(drawing, new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1, 0, 0, 0, 0 });
            string plan = TwoPages(folder);
            // A folder already takes the DOCX target's path, so the second conversion fails when
            // it writes.
            Directory.CreateDirectory(Path.Combine(folder, "plan.docx"));
            using (Window window = new Window())
            {
                // MethodInfo.Invoke wraps whatever ConvertFile throws in
                // TargetInvocationException.
                Assert.Throws<TargetInvocationException>(() => window.Call("ConvertFile", 1, 0, folder, drawing, ""));
                window.Set("pdfFocus", new SautinSoft.PdfFocus());
                Assert.Throws<TargetInvocationException>(() => window.Call("ConvertFile", 1, 1, folder, plan, ""));
            }
            // After both failures the folder holds only what the test made, so neither attempt
            // left partial output.
            Assert.Equal(new[] { "in", "old.vsd", "plan.docx" }, Directory.GetFileSystemEntries(folder).Select(Path.GetFileName).OrderBy(n => n));
        }
    }
}
