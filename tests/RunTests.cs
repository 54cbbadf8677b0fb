using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DOCXMigrator.Tests
{
    /// <summary>Format, destination, Convert and Stop: jobs 6 to 10.</summary>
    public class RunTests
    {
        private static readonly string Separator = Path.DirectorySeparatorChar.ToString();

        [Fact]
        public void FormatChangeResetsTheDestinationAndShowsPdfOptionsOnlyForPdf()
        {
            using (Window window = new Window())
            {
                TextBox destination = window.Get<TextBox>("c63a30a9ff39b649de0c82c13cbc5b6b8");
                ComboBox format = window.Get<ComboBox>("ca712ee2add2d60acf0db9b6e4d24a513");
                Panel pdfOptions = window.Get<Panel>("c45dfd8d924a06582054f45e4ea3e183a");
                destination.Text = "elsewhere";
                format.SelectedIndex = 3;
                Assert.Equal(3, window.Get<int>("cc22c02051fcb123a2c630565cc05b1fd"));
                Assert.Matches(@"[\\/][0-9]{14}$", destination.Text);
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
                window.Set("strSourceDirectory", Path.Combine(parent, "drawings"));
                CheckBox same = window.Get<CheckBox>("cfb73e097c6412e36c1677670e048f86d");
                TextBox destination = window.Get<TextBox>("c63a30a9ff39b649de0c82c13cbc5b6b8");
                Button browse = window.Get<Button>("cec5491ac6c083de98d67d5e8ecabe84e");
                same.Checked = true;
                Assert.Equal(parent, destination.Text);
                Assert.False(browse.Enabled);
                same.Checked = false;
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
            File.WriteAllText(Path.Combine(source, "broken.vsdx"), "not a drawing");
            string output = Files.TempFolder();
            string log = Path.Combine(output, "log.txt");
            using (Window window = new Window())
            using (BoxCloser boxes = new BoxCloser())
            {
                window.Set("c83852909befa7ead3410ae497bcf2179", log);
                window.PickFolder(source);
                window.FillTree();
                window.Tree.Nodes[0].Nodes[0].Checked = true;
                window.Get<ComboBox>("ca712ee2add2d60acf0db9b6e4d24a513").SelectedIndex = 1;
                window.Get<TextBox>("c63a30a9ff39b649de0c82c13cbc5b6b8").Text = output;
                window.Get<Button>("cfac1273312fea76784b008f234f2f435").PerformClick();
                Assert.False(window.Get<ComboBox>("ca712ee2add2d60acf0db9b6e4d24a513").Enabled);
                Window.Pump(() => !window.Get<Thread>("c22f2802d27fcd62e301b5ec602dd9ec5").IsAlive);
                Assert.StartsWith("The conversion is finished.\nFiles not converted, named in the log: 1\n", boxes.Texts[0]);
                Assert.Equal("Convert", window.Get<Button>("cfac1273312fea76784b008f234f2f435").Text);
            }
            Assert.Equal(new[] { Path.Combine(output, "drawings", "a.docx") }, Directory.GetFiles(Path.Combine(output, "drawings")));
            Assert.Contains("Valve", File.ReadAllText(Path.Combine(output, "drawings", "a.docx")));
            Assert.Contains("Tank", File.ReadAllText(Path.Combine(output, "drawings", "sub", "b.docx")));
            Assert.StartsWith(Path.Combine(source, "broken.vsdx") + ": ", File.ReadAllText(log));
        }

        [Fact]
        public void ConvertWithNothingTickedSaysNoFilesFound()
        {
            using (Window window = new Window())
            {
                window.Get<Button>("cfac1273312fea76784b008f234f2f435").PerformClick();
                Assert.Equal("No files found under given source", window.Get<Label>("c51d84759569364dceaf5f99c83b9de47").Text);
                Assert.Null(window.Get<Thread>("c22f2802d27fcd62e301b5ec602dd9ec5"));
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
                window.Set("srcMboxFiles", new List<string> { drawing });
                window.Get<TextBox>("c63a30a9ff39b649de0c82c13cbc5b6b8").Text = output;
                window.Set("c9b82be276c8876636422a990eb3db249", true);
                window.Call("BuildMigratorVersionInfo");
                Assert.StartsWith("The conversion was stopped.", boxes.Texts[0]);
                Assert.False(window.Get<bool>("c9b82be276c8876636422a990eb3db249"));
            }
            Assert.Empty(Directory.GetFileSystemEntries(output));
        }
    }
}
