/*
 * Event handlers for the converter's main window: picking a source folder, picking or defaulting
 * an output path, filling a folder tree on demand, and showing status text and a progress bar. The
 * source handler stores the chosen path in strSourceDirectory, which btn_Clear_Click later reads.
 * The index kept in iOutputFormat decides whether the destination is a folder
 * or a single save file. FnVisRedraw, FnProgressBarUpdate and EnableControls can be called from a
 * worker thread because they re-enter themselves on the UI thread through Invoke. SetLicense
 * applies the Aspose.Diagram licence from a Base64 constant held in code.
 */
using ACV;
using Aspose.Diagram;
using Aspose.Diagram.Saving;
using FolderSelect;
using SautinSoft;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DOCXMigrator
{
    public partial class MainWindow : Form
    {
        private string strSourceDirectory;
        private string strProductName = "Drawing Converter";
        private bool isAddDiscliamer = true;
        private List<string> srcDrawingFiles = new List<string>();
        private PdfFocus pdfFocus;
        private bool isFileMode;
        private bool isStopRequested;
        private bool isFillCancelled;
        private bool cf69a273b9202c784fc43149a158f16d4 = true;
        private int iOutputFormat;
        private string strDestinationKind = "";
        private string strTreeRootPath;
        private string strParentFolder;
        private string strLogPath = Path.Combine(Application.StartupPath, "log.txt");
        private string strSourceBase;
        private string strCaption = "Drawing Converter";
        private Thread conversionThread;
        // Open unless MainWindow_Closing holds the conversion thread between two files.
        private ManualResetEvent resumeRun = new ManualResetEvent(true);
        private TreeNode desktopNode;
        private TreeNode addedNode;

        private delegate void LogDelegate(int value);
        private delegate void BoolDelegate();

        public MainWindow()
        {
            InitializeComponent();
            desktopNode = new TreeNode("DESKTOP_NODE_TEXT", 2, 2);
            desktopNode.Tag = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            desktopNode.Nodes.Add(null, "DUMMY_NODE_TEXT", 2, 2);
            SetLicense();
            ResetToDefaults();
            try
            {
                AddStructure();
            }
            catch
            {
            }
        }

        private void labelUpdateVisioHomeLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        
        }

        private void labelSelectFolderLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        private void labelCheckVisioInstallLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        /// <summary>
        /// Shows a folder picker owned by this window. On confirmation the chosen path goes into
        /// tb_Source.Text and strSourceDirectory, and
        /// isFileMode is reset to false. Cancelling changes nothing, so the
        /// previous source stays in place.
        /// </summary>
        private void btn_SelectSource_Click(object sender, EventArgs e)
        {
            try
            {
                var selectForm = new FolderSelectDialog();

                if (selectForm.ShowDialog(this.Handle))
                {
                    tb_Source.Text = selectForm.FileName;

                    isFileMode = false;
                    // btn_Clear_Click reads this value to build a destination beside the source,
                    // so it must hold the full folder path.
                    strSourceDirectory = selectForm.FileName;
                    StartFillTree();
                }


            }
            catch
            {
                // Any exception from the dialog hides lbl_Wait and leaves
                // both the source text and strSourceDirectory as they were.
                this.lbl_Wait.Visible = false;
                return;
            }
        }

        private void btn_SelectDestinationPath_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Convert: the ticked file nodes become srcDrawingFiles and a thread converts them. Pressed
        /// while that thread runs, the button sets isStopRequested instead, so
        /// the run stops before its next file.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            if (conversionThread != null && conversionThread.IsAlive)
            {
                isStopRequested = true;
                return;
            }
            srcDrawingFiles.Clear();
            AddCheckedFiles(treeView.Nodes);
            if (srcDrawingFiles.Count == 0)
            {
                FnProgressBarUpdate(-1);
                return;
            }
            prg_Progress.Maximum = srcDrawingFiles.Count;
            cmb_Format.Enabled = false;
            tb_Dest.Enabled = false;
            btn_SelectDestinationPath.Enabled = false;
            btnConvert.Text = "Stop";
            conversionThread = new Thread(RunConversion);
            conversionThread.Start();
        }

        /// <summary>
        /// Adds the full path of each ticked file node (image 23) below these nodes. The tree's
        /// PathSeparator is the system's, so a node's FullPath past the machine node is its path.
        /// </summary>
        private void AddCheckedFiles(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked && node.ImageIndex == 23)
                {
                    srcDrawingFiles.Add(node.FullPath.Substring(node.FullPath.IndexOf(treeView.PathSeparator) + 1));
                }
                AddCheckedFiles(node.Nodes);
            }
        }

        /// <summary>
        /// Expands the node and all its descendants, then copies its check state to its direct
        /// children. Setting Checked on a child raises AfterCheck again for that child, so the
        /// state spreads level by level through the whole subtree. A leaf node is only expanded.
        /// </summary>
        private void treeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            e.Node.ExpandAll();
            if (e.Node.Nodes.Count != 0)
            {
                if (e.Node.Checked)
                {
                    CheckAllChildNodes(e.Node);
                }
                else
                {
                    UncheckAllChildNodes(e.Node);
                }
            }
        }

        /// <summary>
        /// Sets each direct child's Checked to the parent's value. Deeper levels are reached
        /// through the AfterCheck events that each assignment raises.
        /// </summary>
        private void CheckAllChildNodes(TreeNode parentNode)
        {
            foreach (TreeNode childNode in parentNode.Nodes)
            {
                childNode.Checked = parentNode.Checked;
            }
        }

        /// <summary>
        /// Also copies the parent's Checked value to each direct child. It is reached from the
        /// unchecked branch, so the value is false there.
        /// </summary>
        private void UncheckAllChildNodes(TreeNode parentNode)
        {
            foreach (TreeNode childNode in parentNode.Nodes)
            {
                childNode.Checked = parentNode.Checked;
            }
        }

        /// <summary>
        /// Loads the folder tree lazily. An unexpanded folder node holds one placeholder child,
        /// with text "DUMMY_NODE_TEXT" and a null Tag. On the first expand that placeholder is
        /// replaced by one node per subfolder. Later expands find real children and skip the
        /// reload.
        /// </summary>
        private void treeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            try
            {
                DirectoryInfo expandedDirectory;
                if (e.Node.Text == "DESKTOP_NODE_TEXT")
                {
                    expandedDirectory = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
                }
                else
                {
                    // A node whose Tag is null throws here. The outer catch then swallows the
                    // error, and the node keeps whatever children it had.
                    expandedDirectory = new DirectoryInfo(e.Node.Tag.ToString());
                }

                if (e.Node.Nodes.Count > 0)
                {
                    // Only the placeholder marks a node as unloaded. A real folder that happens to
                    // have this name still has a non-null Tag, so it is not mistaken for the
                    // placeholder.
                    if (e.Node.Nodes[0].Text == "DUMMY_NODE_TEXT" && e.Node.Nodes[0].Tag == null)
                    {
                        // The children are cleared before the folder is listed. If listing throws,
                        // for example on access denied, the node ends with no children and no
                        // placeholder.
                        e.Node.Nodes.Clear();
                        // The listing uses the node's Tag rather than expandedDirectory. Every
                        // expandable node, including the desktop node, must therefore carry its
                        // full folder path in Tag.
                        string[] subDirectories = Directory.GetDirectories(e.Node.Tag.ToString());
                        foreach (string subDirectory in subDirectories)
                        {
                            DirectoryInfo subDirectoryInfo = new DirectoryInfo(subDirectory);
                            // Each subfolder node uses image index 2 both normally and when
                            // selected.
                            TreeNode subNode = new TreeNode(subDirectoryInfo.Name, 2, 2);
                            try
                            {
                                try
                                {
                                    subNode.Tag = subDirectory;
                                    // GetDirectories is called here to test whether the subfolder
                                    // can be read. A readable subfolder gets its own placeholder,
                                    // so it shows an expand glyph and is loaded by this same
                                    // handler when opened.
                                    if (subDirectoryInfo.GetDirectories() != null)
                                    {
                                        subNode.Nodes.Add(null, "DUMMY_NODE_TEXT", 2, 2);
                                    }
                                }
                                catch (UnauthorizedAccessException)
                                {
                                    // An unreadable subfolder gets no placeholder and therefore
                                    // cannot be expanded. It is marked by a different selected
                                    // image, index 1.
                                    subNode.ImageIndex = 2;
                                    subNode.SelectedImageIndex = 1;
                                }
                                catch (Exception)
                                {
                                }
                            }
                            finally
                            {
                                // The finally block adds every subfolder node to the tree, whether
                                // it was readable or its probe threw.
                                e.Node.Nodes.Add(subNode);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            // Widens treeView so the longest child name fits. The width
            // starts at the current client width, so it can grow but never shrink. For example, a
            // width of 200 and a child whose right edge is at 260 gives 260.
            try
            {
                int maxWidth = treeView.ClientSize.Width;
                if (e.Node.Nodes != null)
                {
                    foreach (TreeNode childNode in e.Node.Nodes)
                    {
                        maxWidth = Math.Max(maxWidth, childNode.Bounds.Right);
                    }
                }
                treeView.ClientSize = new Size(maxWidth, treeView.ClientSize.Height);
            }
            catch
            {
            }
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Root-level nodes (Level 0) have their checkbox hidden through HideCheckBox. Every node,
        /// root or not, is still drawn by the default renderer.
        /// </summary>
        private void treeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.Node.Level == 0)
            {
                e.Node.HideCheckBox();
            }
            e.DrawDefault = true;
        }

        private void MainWindow_Load(object sender, EventArgs e)
        {
        }

        private void tb_Source_TextChanged(object sender, EventArgs e)
        {
        }

        private void tb_Dest_TextChanged(object sender, EventArgs e)
        {
        }

        private void lbl_Source_Click(object sender, EventArgs e)
        {
        }

        private void lbl_Dest_Click(object sender, EventArgs e)
        {
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void lbl_ProgressLabel_Click(object sender, EventArgs e)
        {
        }

        private void prg_Progress_Click(object sender, EventArgs e)
        {
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {
        }

        private void panel4_Paint(object sender, PaintEventArgs e)
        {
        }

        private void panel5_Paint(object sender, PaintEventArgs e)
        {
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
        }

        private void groupBox1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void sfd_Dest_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void label1_Click(object sender, EventArgs e)
        {
        }

        private void label2_Click(object sender, EventArgs e)
        {
        }

        private void label3_Click(object sender, EventArgs e)
        {
        }

        private void label4_Click(object sender, EventArgs e)
        {
        }

        private void label5_Click(object sender, EventArgs e)
        {
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void chkbx_DefaultPath_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkbx_CloneToSource_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
        }

        private void label6_Click(object sender, EventArgs e)
        {
        }

        private void label7_Click(object sender, EventArgs e)
        {
        }

        private void tb_Source_Click(object sender, EventArgs e)
        {
        }

        private void tb_Dest_Click(object sender, EventArgs e)
        {
        }

        private void labelInternetLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(new ProcessStartInfo("The Internet"));
        }

        private void btnCancel_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(new ProcessStartInfo("https://source.example/converter-wizard"));
        }
        private void btnLicense_Click(object sender, LinkLabelLinkClickedEventArgs e) {
            Process.Start(new ProcessStartInfo("https://tools.example/converter/"));
        }

        private void label8_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resets the destination. The text box is cleared, btn_SelectDestinationPath is
        /// enabled, chkusesamepath is unchecked, and the current output-format
        /// index is copied into iOutputFormat.
        /// pnl_PdfOptions is hidden first and shown again only on the desktop
        /// path when that index is 0.
        /// </summary>
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            tb_Dest.Text = "";
            btn_SelectDestinationPath.Enabled = true;
            chkusesamepath.Checked = false;
            iOutputFormat = cmb_Format.SelectedIndex;

            pnl_PdfOptions.Visible = false;
            // When chkusesamepath is checked, the destination becomes the
            // source's parent folder: C:\Data\Diagrams gives C:\Data. A path with no separator is
            // used unchanged. This branch also disables btn_SelectDestinationPath, so the
            // destination cannot be edited.
            if (chkusesamepath.Checked == true)
            {
                // A null strSourceDirectory throws a NullReferenceException here. That happens if
                // no source has been chosen yet.
                int lastIndex = strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
                if (lastIndex != -1)
                {
                    tb_Dest.Text = strSourceDirectory.Substring(0, lastIndex);
                }
                else
                    tb_Dest.Text = strSourceDirectory;

                 strDestinationKind = "";
                btn_SelectDestinationPath.Enabled = false;
            }
            else
            {
                string dirName = "";
                string sFileName = "";

                DateTime currentDateTime = DateTime.Now;
                // The format gives day, month, four-digit year, then hours, minutes and seconds on
                // a 24-hour clock. It always yields 14 digits with no separators, so the result is
                // safe to use as a folder name and sorts within a day by time.
                dirName = currentDateTime.ToString("ddMMyyyyHHmmss");


                sFileName = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                sFileName = sFileName + @"\" + dirName;
                

                // Only the path is built here; the folder is not created.
                // strDestinationKind is set empty, as on every folder-type
                // destination.
                tb_Dest.Text =  sFileName;
                strDestinationKind = "";
                if (iOutputFormat == 0)
                {
                    pnl_PdfOptions.Visible = true;
                }

            }
        }

        /// <summary>
        /// Shows the progress bar and status label and sets the bar from a count. Off the UI
        /// thread, the first block re-runs the whole method synchronously through this.Invoke.
        /// </summary>
        private void FnVisRedraw(int _progressBarValue)
        {

            try
            {
                if (this.pnl_Progress.InvokeRequired == false)
                {

                    lbl_ProgressLabel.Visible = true;
                    prg_Progress.Visible = true;

                    if (_progressBarValue > 0)
                    {
                        // Only positive values are written to the bar. A value outside the bar's
                        // Minimum to Maximum range makes ProgressBar.Value throw, and the catch
                        // swallows it, so the status text below is still updated.
                        prg_Progress.Value = _progressBarValue;
                    }


                }
                else
                {
                    LogDelegate d = new LogDelegate(FnVisRedraw);
                    object[] o = { _progressBarValue };
                    this.Invoke(d, o);
                }

            }
            catch
            {
            }
            // The second block chooses the status text. -1 means no files, and 0 means preparing.
            // Any other value except -2 is shown as a converted count prefixed by
            // strParentFolder; for example, 5 gives that prefix followed by " ->
            // 5 file(s) converted." A value of -2 leaves the text unchanged.
            try
            {
                if (this.lbl_ProgressLabel.InvokeRequired)
                {
                    LogDelegate d = new LogDelegate(FnVisRedraw);
                    object[] o = { _progressBarValue };
                    this.Invoke(d, o);
                }
                else if (_progressBarValue == -1)
                {
                    lbl_ProgressLabel.Visible = true;
                    lbl_ProgressLabel.Text = "No files found under given source";


                }
                else if (_progressBarValue == 0)
                {
                    lbl_ProgressLabel.Visible = true;
                    lbl_ProgressLabel.Text = "Preparing to convert...";

                }
                else if (_progressBarValue == 1)
                {
                    lbl_ProgressLabel.Visible = true;
                    string strStatusLabelTxt = string.Empty;
                    strStatusLabelTxt = strStatusLabelTxt + strParentFolder + " -> " + _progressBarValue.ToString() + " file(s) converted.";
                    lbl_ProgressLabel.Text = strStatusLabelTxt;

                }

                else if (_progressBarValue != -2)
                {
                    lbl_ProgressLabel.Visible = true;
                    string strStatusLabelTxt = string.Empty;
                    strStatusLabelTxt = strStatusLabelTxt + strParentFolder + " -> " + _progressBarValue.ToString() + " file(s) converted.";
                    lbl_ProgressLabel.Text = strStatusLabelTxt;

                }
            }
            catch
            {

            }


        }
        /// <summary>
        /// Reports the scanning stage using the same codes. -1 (no files) and -2 (outdated source
        /// files) show a message and hide the bar. 0 shows "Preparing to convert...", 1 shows
        /// "Reading files...", and a larger value is shown as the total found.
        /// </summary>
        private void FnProgressBarUpdate(int _progressBarValue)
        {

            try
            {
                if (this.pnl_Progress.InvokeRequired == false)
                {

                    // In the first block, the message codes -1 and -2 set the text and hide the
                    // bar. Every other value makes both controls visible.
                    if (_progressBarValue == -1)
                    {
                        lbl_ProgressLabel.Visible = true;
                        lbl_ProgressLabel.Text = "No files found under given source";
                        prg_Progress.Visible = false;

                    }
                    else if (_progressBarValue == -2)
                    {
                        lbl_ProgressLabel.Visible = true;
                        lbl_ProgressLabel.Text = "Outdated Office files found. Please convert source files to target formats 'ex: ppt, doc to pptx, docx'";
                        prg_Progress.Visible = false;

                    }
                    else
                    {

                        prg_Progress.Visible = true;
                        lbl_ProgressLabel.Visible = true;

                        if (_progressBarValue > 0)
                        {
                            prg_Progress.Value = _progressBarValue;
                        }
                    }


                }
                else
                {
                    LogDelegate d = new LogDelegate(FnProgressBarUpdate);
                    object[] o = { _progressBarValue };
                    this.Invoke(d, o);
                }

            }
            catch
            {
            }
            try
            {
                if (this.lbl_ProgressLabel.InvokeRequired)
                {
                    LogDelegate d = new LogDelegate(FnProgressBarUpdate);
                    object[] o = { _progressBarValue };
                    this.Invoke(d, o);
                }
                else if (_progressBarValue == -1)
                {
                    lbl_ProgressLabel.Visible = true;
                    lbl_ProgressLabel.Text = "No files found under given source";
                    prg_Progress.Visible = false;

                }
                else if (_progressBarValue == -2)
                {
                    lbl_ProgressLabel.Visible = true;
                    lbl_ProgressLabel.Text = "Outdated Office files found. Please convert source files to target formats 'ex: ppt, doc to pptx, docx'";
                    prg_Progress.Visible = false;

                }
                else if (_progressBarValue == 0)
                {
                    lbl_ProgressLabel.Visible = true;
                    lbl_ProgressLabel.Text = "Preparing to convert...";

                }
                else if (_progressBarValue == 1)
                {
                    lbl_ProgressLabel.Visible = true;
                    lbl_ProgressLabel.Text = "Reading files...";

                }
                else if (_progressBarValue > 1)
                {
                    lbl_ProgressLabel.Visible = true;
                    string strStatusLabelTxt = string.Empty;
                    strStatusLabelTxt = strStatusLabelTxt + "Converting Visio files of total " + _progressBarValue.ToString() + " found.";
                    lbl_ProgressLabel.Text = strStatusLabelTxt;

                }



            }
            catch
            {

            }


        }
        /// <summary>
        /// Decodes the Base64 constant into bytes and passes them to Aspose.Diagram's License
        /// through a MemoryStream. Any failure, including a string that is not valid Base64, is
        /// swallowed, so no licence is applied and no error is shown.
        /// </summary>
        private void SetLicense()
        {
            try
            {
                var xyz = "YOUR_ASPOSE_LICENSE_BASE64";
                var abc = Convert.FromBase64String(xyz);
                // The bytes pass through a UTF-8 string and back before use. They reach SetLicense
                // unchanged only if they are valid UTF-8.
                string defstr = Encoding.UTF8.GetString(abc);
                byte[] convBytes = Encoding.UTF8.GetBytes(defstr);
                MemoryStream stream = new MemoryStream(convBytes);
                Aspose.Diagram.License lic = new Aspose.Diagram.License();
                lic.SetLicense(stream);
            }
            catch
            {
            }

        }
        /// <summary>
        /// Returns the window to its idle state. btnConvert is enabled and
        /// relabelled "Convert", the progress bar and status label are hidden, and
        /// isStopRequested is set to false. The format, destination and
        /// btn_SelectDestinationPath controls are re-enabled, and the destination text is
        /// cleared.
        /// </summary>
        private void EnableControls()
        {
            try
            {
                if (this.pnl_Progress.InvokeRequired == false)
                {

                    btnConvert.Enabled = true;
                    prg_Progress.Visible = false;
                    lbl_ProgressLabel.Visible = false;
                    btnConvert.Text = "Convert";
                    isStopRequested = false;


                    cmb_Format.Enabled = true;
                    tb_Dest.Enabled = true;
                    btn_SelectDestinationPath.Enabled = true;
                    tb_Dest.Text = String.Empty;
                }
                else
                {
                    // Off the UI thread, the method calls itself through BoolDelegate using a
                    // blocking Invoke. The worker thread therefore waits until the reset has been
                    // applied.
                    BoolDelegate d = EnableControls;
                    this.Invoke(d);
                }



            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the per-file status of a running conversion.
        /// </summary>
        private void UpdateMessageControl(int num)
        {
            FnVisRedraw(num);
        }

        /// <summary>
        /// Returns the window to idle once a conversion ends.
        /// </summary>
        private void DisplayWindows()
        {
            EnableControls();
        }

        /// <summary>
        /// True when the program runs on Windows.
        /// </summary>
        private bool IsWindows()
        {
            return Environment.OSVersion.Platform == PlatformID.Win32NT;
        }

        /// <summary>
        /// True when the log's path names a file type.
        /// </summary>
        private bool LogHasExtension()
        {
            return Path.HasExtension(strLogPath);
        }

        /// <summary>
        /// Picks the destination. Format index 6 uses a save-file dialog; every other index uses a
        /// folder browser. Cancelling either dialog leaves the current destination and
        /// strDestinationKind unchanged.
        /// </summary>
        private void btn_SelectDestinationPath_Click_1(object sender, EventArgs e)
        {
            if (iOutputFormat != 6)
            {

                if (fbd_Dest.ShowDialog() == DialogResult.OK)
                {
                    string dirName = "";
                    string sFileName = "";

                    DateTime currentDateTime = DateTime.Now;
                    dirName = currentDateTime.ToString("ddMMyyyyHHmmss");

                    sFileName = fbd_Dest.SelectedPath;
                    // The timestamped subfolder goes inside the chosen folder. For example,
                    // choosing C:\Out gives C:\Out followed by a backslash and the 14-digit
                    // timestamp.
                    sFileName = sFileName + @"\" + dirName;

                    // The folder is created right away, along with any missing parents, and an
                    // existing folder is not an error. A failure such as access denied is not
                    // caught here and leaves the handler.
                    Directory.CreateDirectory(sFileName);


                    tb_Dest.Text = sFileName;
                    // strDestinationKind is empty after every folder choice. It
                    // becomes non-empty only after the save-file choice below, so its value
                    // records which kind of destination the text box holds.
                    strDestinationKind = "";


                }
            }
            else
            {
                DateTime currentDateTime = DateTime.Now;
                string dirName = currentDateTime.ToString("ddMMyyyyHHmmss");
                // The suggested file name is "EXPORT_FILE_PREFIX" followed by the 14-digit
                // timestamp. The user can change it in the dialog before confirming.
                string sFileName = "EXPORT_FILE_PREFIX" + dirName;
                sfd_Dest.FileName = sFileName;

                if (sfd_Dest.ShowDialog() == DialogResult.OK)
                {
                    tb_Dest.Text = sfd_Dest.FileName;
                    strDestinationKind = "SAVE_PATH_OUTPUT";
                }
            }
        }

        /// <summary>
        /// Selects format index 0 and mirrors it in iOutputFormat, so both
        /// agree before any destination handler runs. It then points the destination at a
        /// timestamped folder on the desktop. The folder is not created here, and the method always
        /// returns true.
        /// </summary>
        private bool ResetToDefaults()
        {
            cmb_Format.SelectedIndex = 0;
            iOutputFormat = 0;

            string dirName;
            string sFileName;
            DateTime currentDateTime = DateTime.Now;
            dirName = currentDateTime.ToString("ddMMyyyyHHmmss");
            sFileName = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            sFileName = sFileName + @"\" + dirName;
            tb_Dest.Text = sFileName;
            return true;
        }
    }
}
