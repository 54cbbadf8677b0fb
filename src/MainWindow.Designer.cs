namespace DOCXMigrator
{
    public partial class MainWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbl_Source = new System.Windows.Forms.Label();
            this.tb_Source = new System.Windows.Forms.TextBox();
            this.btn_SelectSource = new System.Windows.Forms.Button();
            this.browseFile = new System.Windows.Forms.Button();
            this.treeView = new System.Windows.Forms.TreeView();
            this.lbl_Wait = new System.Windows.Forms.Label();
            this.lbl_CurrentNode = new System.Windows.Forms.Label();
            this.btn_CancelFill = new System.Windows.Forms.Button();
            this.lbl_Format = new System.Windows.Forms.Label();
            this.cmb_Format = new System.Windows.Forms.ComboBox();
            this.pnl_PdfOptions = new System.Windows.Forms.Panel();
            this.chkRemoveEmptyPages = new System.Windows.Forms.CheckBox();
            this.lbl_Dest = new System.Windows.Forms.Label();
            this.tb_Dest = new System.Windows.Forms.TextBox();
            this.btn_SelectDestinationPath = new System.Windows.Forms.Button();
            this.chkusesamepath = new System.Windows.Forms.CheckBox();
            this.pnl_Progress = new System.Windows.Forms.Panel();
            this.prg_Progress = new System.Windows.Forms.ProgressBar();
            this.lbl_ProgressLabel = new System.Windows.Forms.Label();
            this.btnConvert = new System.Windows.Forms.Button();
            this.labelInternetLink = new System.Windows.Forms.LinkLabel();
            this.btnCancel = new System.Windows.Forms.LinkLabel();
            this.btnLicense = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.ReadLog = new System.Windows.Forms.Button();
            this.fbd_Dest = new System.Windows.Forms.FolderBrowserDialog();
            this.sfd_Dest = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialogBrowse = new System.Windows.Forms.OpenFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.pnl_PdfOptions.SuspendLayout();
            this.pnl_Progress.SuspendLayout();
            this.SuspendLayout();
            //
            // lbl_Source
            //
            this.lbl_Source.AutoSize = true;
            this.lbl_Source.Location = new System.Drawing.Point(12, 15);
            this.lbl_Source.Name = "lbl_Source";
            this.lbl_Source.Text = "Source:";
            //
            // tb_Source
            //
            this.tb_Source.Location = new System.Drawing.Point(110, 12);
            this.tb_Source.Name = "tb_Source";
            this.tb_Source.ReadOnly = true;
            this.tb_Source.Size = new System.Drawing.Size(450, 20);
            //
            // btn_SelectSource
            //
            this.btn_SelectSource.Location = new System.Drawing.Point(570, 10);
            this.btn_SelectSource.Name = "btn_SelectSource";
            this.btn_SelectSource.Size = new System.Drawing.Size(85, 24);
            this.btn_SelectSource.Text = "Folder...";
            this.btn_SelectSource.Click += new System.EventHandler(this.btn_SelectSource_Click);
            //
            // browseFile
            //
            this.browseFile.Location = new System.Drawing.Point(660, 10);
            this.browseFile.Name = "browseFile";
            this.browseFile.Size = new System.Drawing.Size(85, 24);
            this.browseFile.Text = "Files...";
            this.browseFile.Click += new System.EventHandler(this.browseFile_Click);
            //
            // treeView
            //
            this.treeView.CheckBoxes = true;
            this.treeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeView.Location = new System.Drawing.Point(12, 42);
            this.treeView.Name = "treeView";
            this.treeView.PathSeparator = Strings.pipe;
            this.treeView.Size = new System.Drawing.Size(733, 300);
            this.treeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterCheck);
            this.treeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterExpand);
            this.treeView.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeView_DrawNode);
            //
            // lbl_Wait
            //
            this.lbl_Wait.AutoSize = true;
            this.lbl_Wait.Location = new System.Drawing.Point(12, 350);
            this.lbl_Wait.Name = "lbl_Wait";
            this.lbl_Wait.Text = "Reading the source, please wait...";
            this.lbl_Wait.Visible = false;
            //
            // lbl_CurrentNode
            //
            this.lbl_CurrentNode.AutoSize = true;
            this.lbl_CurrentNode.Location = new System.Drawing.Point(250, 350);
            this.lbl_CurrentNode.Name = "lbl_CurrentNode";
            //
            // btn_CancelFill
            //
            this.btn_CancelFill.Location = new System.Drawing.Point(660, 345);
            this.btn_CancelFill.Name = "btn_CancelFill";
            this.btn_CancelFill.Size = new System.Drawing.Size(85, 24);
            this.btn_CancelFill.Text = "Cancel";
            this.btn_CancelFill.Visible = false;
            this.btn_CancelFill.Click += new System.EventHandler(this.Cancel);
            //
            // lbl_Format
            //
            this.lbl_Format.AutoSize = true;
            this.lbl_Format.Location = new System.Drawing.Point(12, 383);
            this.lbl_Format.Name = "lbl_Format";
            this.lbl_Format.Text = "Output format:";
            //
            // cmb_Format
            //
            this.cmb_Format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Format.Items.AddRange(new object[] {
            "PDF", "DOCX", "RTF", "VSDX", "VSD", "VSSX", "EMF", "EMZ", "DXF", "XML", "JPEG",
            "PNG", "GIF", "BMP", "TIFF", "JSON", "HTML", "PRINTER", "ODG", "OTG", "SVG", "XPS"});
            this.cmb_Format.Location = new System.Drawing.Point(110, 380);
            this.cmb_Format.Name = "cmb_Format";
            this.cmb_Format.Size = new System.Drawing.Size(200, 21);
            this.cmb_Format.SelectedIndexChanged += new System.EventHandler(this.btn_Clear_Click);
            //
            // pnl_PdfOptions
            //
            this.pnl_PdfOptions.Controls.Add(this.chkRemoveEmptyPages);
            this.pnl_PdfOptions.Location = new System.Drawing.Point(330, 376);
            this.pnl_PdfOptions.Name = "pnl_PdfOptions";
            this.pnl_PdfOptions.Size = new System.Drawing.Size(230, 28);
            this.pnl_PdfOptions.Visible = false;
            //
            // chkRemoveEmptyPages
            //
            this.chkRemoveEmptyPages.AutoSize = true;
            this.chkRemoveEmptyPages.Location = new System.Drawing.Point(3, 5);
            this.chkRemoveEmptyPages.Name = "chkRemoveEmptyPages";
            this.chkRemoveEmptyPages.Text = "Remove empty pages";
            //
            // lbl_Dest
            //
            this.lbl_Dest.AutoSize = true;
            this.lbl_Dest.Location = new System.Drawing.Point(12, 415);
            this.lbl_Dest.Name = "lbl_Dest";
            this.lbl_Dest.Text = "Destination:";
            //
            // tb_Dest
            //
            this.tb_Dest.Location = new System.Drawing.Point(110, 412);
            this.tb_Dest.Name = "tb_Dest";
            this.tb_Dest.Size = new System.Drawing.Size(450, 20);
            //
            // btn_SelectDestinationPath
            //
            this.btn_SelectDestinationPath.Location = new System.Drawing.Point(570, 410);
            this.btn_SelectDestinationPath.Name = "btn_SelectDestinationPath";
            this.btn_SelectDestinationPath.Size = new System.Drawing.Size(85, 24);
            this.btn_SelectDestinationPath.Text = "Browse...";
            this.btn_SelectDestinationPath.Click += new System.EventHandler(this.btn_SelectDestinationPath_Click_1);
            //
            // chkusesamepath
            //
            this.chkusesamepath.AutoSize = true;
            this.chkusesamepath.Location = new System.Drawing.Point(110, 440);
            this.chkusesamepath.Name = "chkusesamepath";
            this.chkusesamepath.Text = "Same folder as the source";
            this.chkusesamepath.CheckedChanged += new System.EventHandler(this.chkusesamepath_CheckedChanged);
            //
            // pnl_Progress
            //
            this.pnl_Progress.Controls.Add(this.prg_Progress);
            this.pnl_Progress.Controls.Add(this.lbl_ProgressLabel);
            this.pnl_Progress.Location = new System.Drawing.Point(12, 472);
            this.pnl_Progress.Name = "pnl_Progress";
            this.pnl_Progress.Size = new System.Drawing.Size(640, 50);
            //
            // prg_Progress
            //
            this.prg_Progress.Location = new System.Drawing.Point(0, 0);
            this.prg_Progress.Name = "prg_Progress";
            this.prg_Progress.Size = new System.Drawing.Size(640, 20);
            this.prg_Progress.Visible = false;
            //
            // lbl_ProgressLabel
            //
            this.lbl_ProgressLabel.AutoSize = true;
            this.lbl_ProgressLabel.Location = new System.Drawing.Point(0, 28);
            this.lbl_ProgressLabel.Name = "lbl_ProgressLabel";
            this.lbl_ProgressLabel.Visible = false;
            //
            // btnConvert
            //
            this.btnConvert.Location = new System.Drawing.Point(660, 472);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(85, 30);
            this.btnConvert.Text = "Convert";
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            //
            // labelInternetLink
            //
            this.labelInternetLink.AutoSize = true;
            this.labelInternetLink.Location = new System.Drawing.Point(12, 540);
            this.labelInternetLink.Name = "labelInternetLink";
            this.labelInternetLink.Text = "Web";
            this.labelInternetLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labelInternetLink_LinkClicked);
            //
            // btnCancel
            //
            this.btnCancel.AutoSize = true;
            this.btnCancel.Location = new System.Drawing.Point(90, 540);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Source code";
            this.btnCancel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnCancel_Click);
            //
            // btnLicense
            //
            this.btnLicense.AutoSize = true;
            this.btnLicense.Location = new System.Drawing.Point(200, 540);
            this.btnLicense.Name = "btnLicense";
            this.btnLicense.Text = "Licence";
            this.btnLicense.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnLicense_Click);
            //
            // linkLabel2
            //
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(290, 540);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Text = "Help";
            this.linkLabel2.Click += new System.EventHandler(this.linkLabel2_LinkClicked);
            //
            // ReadLog
            //
            this.ReadLog.Location = new System.Drawing.Point(660, 535);
            this.ReadLog.Name = "ReadLog";
            this.ReadLog.Size = new System.Drawing.Size(85, 24);
            this.ReadLog.Text = "Read log";
            this.ReadLog.Click += new System.EventHandler(this.ReadLog_Click);
            //
            // openFileDialogBrowse
            //
            this.openFileDialogBrowse.Filter = "Visio drawings|*.vsd;*.vsdx;*.vsdm;*.vss;*.vssx;*.vssm;*.vst;*.vstx;*.vstm;*.vdx;*.vsx;*.vtx;*.vdw|All files|*.*";
            this.openFileDialogBrowse.Multiselect = true;
            //
            // backgroundWorker1
            //
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.FillTreeBackgroundThread);
            //
            // MainWindow
            //
            this.ClientSize = new System.Drawing.Size(760, 570);
            this.Controls.Add(this.lbl_Source);
            this.Controls.Add(this.tb_Source);
            this.Controls.Add(this.btn_SelectSource);
            this.Controls.Add(this.browseFile);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.lbl_Wait);
            this.Controls.Add(this.lbl_CurrentNode);
            this.Controls.Add(this.btn_CancelFill);
            this.Controls.Add(this.lbl_Format);
            this.Controls.Add(this.cmb_Format);
            this.Controls.Add(this.pnl_PdfOptions);
            this.Controls.Add(this.lbl_Dest);
            this.Controls.Add(this.tb_Dest);
            this.Controls.Add(this.btn_SelectDestinationPath);
            this.Controls.Add(this.chkusesamepath);
            this.Controls.Add(this.pnl_Progress);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.labelInternetLink);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnLicense);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.ReadLog);
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Drawing Converter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_Closing);
            this.pnl_PdfOptions.ResumeLayout(false);
            this.pnl_PdfOptions.PerformLayout();
            this.pnl_Progress.ResumeLayout(false);
            this.pnl_Progress.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_Source;
        private System.Windows.Forms.TextBox tb_Source;
        private System.Windows.Forms.Button btn_SelectSource;
        private System.Windows.Forms.Button browseFile;
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.Label lbl_Wait;
        private System.Windows.Forms.Label lbl_CurrentNode;
        private System.Windows.Forms.Button btn_CancelFill;
        private System.Windows.Forms.Label lbl_Format;
        private System.Windows.Forms.ComboBox cmb_Format;
        private System.Windows.Forms.Panel pnl_PdfOptions;
        private System.Windows.Forms.CheckBox chkRemoveEmptyPages;
        private System.Windows.Forms.Label lbl_Dest;
        private System.Windows.Forms.TextBox tb_Dest;
        private System.Windows.Forms.Button btn_SelectDestinationPath;
        private System.Windows.Forms.CheckBox chkusesamepath;
        private System.Windows.Forms.Panel pnl_Progress;
        private System.Windows.Forms.ProgressBar prg_Progress;
        private System.Windows.Forms.Label lbl_ProgressLabel;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.LinkLabel labelInternetLink;
        private System.Windows.Forms.LinkLabel btnCancel;
        private System.Windows.Forms.LinkLabel btnLicense;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Button ReadLog;
        private System.Windows.Forms.FolderBrowserDialog fbd_Dest;
        private System.Windows.Forms.SaveFileDialog sfd_Dest;
        private System.Windows.Forms.OpenFileDialog openFileDialogBrowse;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
