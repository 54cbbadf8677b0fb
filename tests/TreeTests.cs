/*
 * Checks the check-box tree the window builds. It covers the desktop node shown at start, the
 * drawings listed under the machine node after a folder or file pick, a cancelled fill, and ticks
 * spreading down the tree. Shape renders a tree as one string, so a single compare covers its
 * whole layout.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DOCXMigrator.Tests
{
    /// <summary>Start, source picking and the check-box tree.</summary>
    public class TreeTests
    {
        private static string Source()
        {
            // Two drawings, one of them in sub, plus a text file and an empty folder, neither of
            // which should appear in the tree.
            string source = Path.Combine(Files.TempFolder(), "drawings");
            Files.Drawing(Path.Combine(source, "a.vsdx"), Files.Page("P"));
            Files.Drawing(Path.Combine(source, "sub", "b.vsdx"), Files.Page("P"));
            File.WriteAllText(Path.Combine(source, "notes.txt"), "not a drawing");
            Directory.CreateDirectory(Path.Combine(source, "empty"));
            return source;
        }

        private static string Shape(TreeNodeCollection nodes)
        {
            // Each node's text is followed by its children in brackets, and siblings are joined by
            // commas. For example, a machine node over drawings holding a.vsdx and sub/b.vsdx
            // gives <machine>(drawings(a.vsdx,sub(b.vsdx))).
            return string.Join(",", nodes.Cast<TreeNode>().Select(n => n.Text + (n.Nodes.Count > 0 ? "(" + Shape(n.Nodes) + ")" : "")));
        }

        [Fact]
        public void WindowOpensWithPdfADesktopDestinationAndTheDesktopNode()
        {
            string desktop = Path.Combine(Files.TempFolder(), "Desktop");
            Directory.CreateDirectory(Path.Combine(desktop, "plans", "old"));
            // Points XDG_DESKTOP_DIR at the test's own folder. The destination and the first tree
            // node both follow it.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
            try
            {
                using (Window window = new Window())
                {
                    Assert.Equal("PDF", window.Get<ComboBox>("cmb_Format").Text);
                    // The desktop path, a separator, then fourteen digits.
                    Assert.Matches("^" + desktop + @"[\\/][0-9]{14}$", window.Get<TextBox>("tb_Dest").Text);
                    // The desktop node lists plans and its child old. old is empty, yet it gets
                    // one child with text DUMMY_NODE_TEXT.
                    Assert.Equal("DESKTOP_NODE_TEXT(plans(old(DUMMY_NODE_TEXT)))", Shape(window.Tree.Nodes));
                    Assert.Equal(desktop, window.Tree.Nodes[0].Tag);
                }
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.Combine(desktop, "none"));
                using (Window window = new Window())
                {
                    // With a desktop path that does not exist, the node has no children.
                    Assert.Equal("DESKTOP_NODE_TEXT", Shape(window.Tree.Nodes));
                }
            }
            finally
            {
                // Cleared in finally so later tests see the usual desktop.
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", null);
            }
        }

        [Fact]
        public void FolderFillShowsOnlyFoldersThatHoldDrawings()
        {
            string source = Source();
            using (Window window = new Window())
            {
                window.PickFolder(source);
                window.FillTree();
                // notes.txt and the empty folder are left out, and lbl_Wait is hidden once the
                // fill ends.
                Assert.Equal(Environment.MachineName + "(" + source + "(a.vsdx,sub(b.vsdx)))", Shape(window.Tree.Nodes));
                Assert.False(window.Get<Label>("lbl_Wait").Visible);
            }
        }

        [Fact]
        public void FileModeListsThePickedFilesFlatUnderTheirFolder()
        {
            string source = Source();
            using (Window window = new Window())
            {
                OpenFileDialog dialog = window.Get<OpenFileDialog>("openFileDialogBrowse");
                // Writes the private fileNames field of FileDialog, so the dialog reports these
                // two paths without being shown.
                typeof(FileDialog).GetField("fileNames", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .SetValue(dialog, new[] { Path.Combine(source, "a.vsdx"), Path.Combine(source, "sub", "b.vsdx") });
                window.Set("isFileMode", true);
                window.FillTree();
                // Both picked files sit directly under the source node. b.vsdx is not nested under
                // sub.
                Assert.Equal(Environment.MachineName + "(" + source + "(a.vsdx,b.vsdx))", Shape(window.Tree.Nodes));
            }
        }

        [Fact]
        public void CancelStopsTheWalkAndTheNextFillStartsAfresh()
        {
            string source = Source();
            using (Window window = new Window())
            {
                window.PickFolder(source);
                // A cancel flag set before the fill stops the walk once the source node is added.
                window.Set("isFillCancelled", true);
                window.FillTree();
                Assert.Equal(Environment.MachineName + "(" + source + ")", Shape(window.Tree.Nodes));
                // The second fill rebuilds the full tree, so a fill starts with the flag cleared.
                window.FillTree();
                Assert.Equal(Environment.MachineName + "(" + source + "(a.vsdx,sub(b.vsdx)))", Shape(window.Tree.Nodes));
            }
        }

        [Fact]
        public void TickingANodeTicksItsWholeSubtree()
        {
            string source = Source();
            using (Window window = new Window())
            {
                window.PickFolder(source);
                window.FillTree();
                TreeNode sourceNode = window.Tree.Nodes[0].Nodes[0];
                sourceNode.Checked = true;
                // Pumps once so any queued handlers run before the check.
                Application.DoEvents();
                Assert.True(sourceNode.Nodes.Cast<TreeNode>().All(n => n.Checked && n.Nodes.Cast<TreeNode>().All(c => c.Checked)));
                // Nodes[1] is sub, and unticking it unticks b.vsdx as well.
                sourceNode.Nodes[1].Checked = false;
                Assert.False(sourceNode.Nodes[1].Nodes[0].Checked);
            }
        }
    }
}
