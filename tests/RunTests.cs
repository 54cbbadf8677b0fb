/*
 * Works the window as a user would: choosing a format and destination, filling and ticking the
 * tree, pressing Convert and stopping a run. Default destinations are a fourteen-digit folder name
 * under the desktop, so they are checked by pattern. The conversion test waits for
 * conversionThread to end with Window.Pump. Meanwhile BoxCloser closes the final message box and
 * keeps its text for the asserts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DOCXMigrator.Tests
{
    /// <summary>Format, destination, Convert and Stop.</summary>
    public class RunTests
    {
        private static readonly string Separator = Path.DirectorySeparatorChar.ToString();

        [Fact]
        public void FormatChangeResetsTheDestinationAndShowsPdfOptionsOnlyForPdf()
        {
            using (Window window = new Window())
            {
                TextBox destination = window.Get<TextBox>("tb_Dest");
                ComboBox format = window.Get<ComboBox>("cmb_Format");
                Panel pdfOptions = window.Get<Panel>("pnl_PdfOptions");
                destination.Text = "elsewhere";
                // Choosing a format copies its index into iOutputFormat and replaces any typed
                // destination with a fresh default.
                format.SelectedIndex = 3;
                Assert.Equal(3, window.Get<int>("iOutputFormat"));
                Assert.Matches(@"[\\/][0-9]{14}$", destination.Text);
                // The PDF options panel shows only for index 0, the PDF entry.
                Assert.False(pdfOptions.Visible);
                format.SelectedIndex = 0;
                Assert.True(pdfOptions.Visible);
                Assert.Equal(22, format.Items.Count);
                Assert.Equal("XPS", format.Items[21]);
            }
        }

        [Fact]
        public void SameFolderPutsTheSourcesParentInTheDestination()
        {
            using (Window window = new Window())
            {
                string parent = Files.TempFolder();
                // The drawings folder is never created, so the destination comes from the path
                // alone.
                window.Set("strSourceDirectory", Path.Combine(parent, "drawings"));
                CheckBox same = window.Get<CheckBox>("chkusesamepath");
                TextBox destination = window.Get<TextBox>("tb_Dest");
                Button browse = window.Get<Button>("btn_SelectDestinationPath");
                same.Checked = true;
                // Same-path mode takes the source's parent: …/drawings gives …, the temp folder.
                // It also locks the browse button.
                Assert.Equal(parent, destination.Text);
                Assert.False(browse.Enabled);
                same.Checked = false;
                // Unticking restores a default under the desktop and unlocks browse.
                Assert.Matches(@"Desktop[\\/][0-9]{14}$", destination.Text);
                Assert.True(browse.Enabled);
            }
        }

        [Fact]
        public void ConvertWritesTickedDrawingsIntoMirroredFolders()
        {
            string source = Path.Combine(Files.TempFolder(), "drawings");
            Files.Drawing(Path.Combine(source, "a.vsdx"), Files.Page("P", "Valve"));
            Files.Drawing(Path.Combine(source, "sub", "b.vsdx"), Files.Page("P", "Tank"));
            // Not a zip package, so this drawing fails and is counted and logged while the run
            // goes on.
            File.WriteAllText(Path.Combine(source, "broken.vsdx"), "not a drawing");
            string output = Files.TempFolder();
            string log = Path.Combine(output, "log.txt");
            using (Window window = new Window())
            using (BoxCloser boxes = new BoxCloser())
            {
                window.Set("strLogPath", log);
                window.PickFolder(source);
                window.FillTree();
                // Nodes[0] is the machine node and its first child is the source folder. Ticking
                // the source folder ticks every drawing under it.
                window.Tree.Nodes[0].Nodes[0].Checked = true;
                window.Get<ComboBox>("cmb_Format").SelectedIndex = 1;
                window.Get<TextBox>("tb_Dest").Text = output;
                window.Get<Button>("btnConvert").PerformClick();
                // The format list is already locked when the click returns, while the run is in
                // progress.
                Assert.False(window.Get<ComboBox>("cmb_Format").Enabled);
                // Pumping lets the conversion thread's calls back into the form run until the
                // thread ends.
                Window.Pump(() => !window.Get<Thread>("conversionThread").IsAlive);
                // The summary box counts failed files, here only broken.vsdx.
                Assert.StartsWith("The conversion is finished.\nFiles not converted, named in the log: 1\n", boxes.Texts[0]);
                Assert.Equal("Convert", window.Get<Button>("btnConvert").Text);
            }
            // Output keeps the source folder's own name and its subfolders, so a.vsdx becomes
            // drawings/a.docx. No file is made for the broken drawing.
            Assert.Equal(new[] { Path.Combine(output, "drawings", "a.docx") }, Directory.GetFiles(Path.Combine(output, "drawings")));
            Assert.Contains("Valve", File.ReadAllText(Path.Combine(output, "drawings", "a.docx")));
            Assert.Contains("Tank", File.ReadAllText(Path.Combine(output, "drawings", "sub", "b.docx")));
            // Each log entry starts with the failed file's full path and a colon.
            Assert.StartsWith(Path.Combine(source, "broken.vsdx") + ": ", File.ReadAllText(log));
        }

        [Fact]
        public void ConvertWithNothingTickedSaysNoFilesFound()
        {
            using (Window window = new Window())
            {
                window.Get<Button>("btnConvert").PerformClick();
                Assert.Equal("No files found under given source", window.Get<Label>("lbl_ProgressLabel").Text);
                // With nothing ticked, the form writes to the progress label and starts no thread.
                Assert.Null(window.Get<Thread>("conversionThread"));
            }
        }

        [Fact]
        public void StoppedRunConvertsNothingAndSaysSo()
        {
            string source = Path.Combine(Files.TempFolder(), "drawings");
            string drawing = Files.Drawing(Path.Combine(source, "a.vsdx"), Files.Page("P"));
            string output = Files.TempFolder();
            using (Window window = new Window())
            using (BoxCloser boxes = new BoxCloser())
            {
                window.Set("strSourceDirectory", source);
                window.Set("srcDrawingFiles", new List<string> { drawing });
                window.Get<TextBox>("tb_Dest").Text = output;
                // With a stop already requested, RunConversion writes nothing. It runs on the test
                // thread here, so it returns only after its message box is closed.
                window.Set("isStopRequested", true);
                window.Call("RunConversion");
                Assert.StartsWith("The conversion was stopped.", boxes.Texts[0]);
                // The run clears the flag, so the next run is not stopped at once.
                Assert.False(window.Get<bool>("isStopRequested"));
            }
            Assert.Empty(Directory.GetFileSystemEntries(output));
        }
    }
}
