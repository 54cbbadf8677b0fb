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
            this.ca6cc05967f1c859555796109083f9eed = new System.Windows.Forms.TextBox();
            this.btn_SelectSource = new System.Windows.Forms.Button();
            this.browseFile = new System.Windows.Forms.Button();
            this.c8aea27ae26a7a608795baece384d2c88 = new System.Windows.Forms.TreeView();
            this.c4d943a0b8c49636d6d05e992fdbffddb = new System.Windows.Forms.Label();
            this.c5775c15675ce87ed4d7d435ff7d48bd9 = new System.Windows.Forms.Label();
            this.c6059a894869874ae6eb3cbeb8b78ced5 = new System.Windows.Forms.Button();
            this.lbl_Format = new System.Windows.Forms.Label();
            this.ca712ee2add2d60acf0db9b6e4d24a513 = new System.Windows.Forms.ComboBox();
            this.c45dfd8d924a06582054f45e4ea3e183a = new System.Windows.Forms.Panel();
            this.chkRemoveEmptyPages = new System.Windows.Forms.CheckBox();
            this.lbl_Dest = new System.Windows.Forms.Label();
            this.c63a30a9ff39b649de0c82c13cbc5b6b8 = new System.Windows.Forms.TextBox();
            this.cec5491ac6c083de98d67d5e8ecabe84e = new System.Windows.Forms.Button();
            this.cfb73e097c6412e36c1677670e048f86d = new System.Windows.Forms.CheckBox();
            this.c10f7f3be014117cb278ac963647725f2 = new System.Windows.Forms.Panel();
            this.c098e2a433ab71b3100eac54afb38d71f = new System.Windows.Forms.ProgressBar();
            this.c51d84759569364dceaf5f99c83b9de47 = new System.Windows.Forms.Label();
            this.cfac1273312fea76784b008f234f2f435 = new System.Windows.Forms.Button();
            this.labelInternetLink = new System.Windows.Forms.LinkLabel();
            this.btnCancel = new System.Windows.Forms.LinkLabel();
            this.btnLicense = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.ReadLog = new System.Windows.Forms.Button();
            this.cca6fbd981858dc96e46ba1684a0c6e37 = new System.Windows.Forms.FolderBrowserDialog();
            this.ceccf4264f1f029091ec96e13d2bafa17 = new System.Windows.Forms.SaveFileDialog();
            this.c763e5ac5bdadf95e4dd811dd1a09c178 = new System.Windows.Forms.OpenFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.c45dfd8d924a06582054f45e4ea3e183a.SuspendLayout();
            this.c10f7f3be014117cb278ac963647725f2.SuspendLayout();
            this.SuspendLayout();
            //
            // lbl_Source
            //
            this.lbl_Source.AutoSize = true;
            this.lbl_Source.Location = new System.Drawing.Point(12, 15);
            this.lbl_Source.Name = "lbl_Source";
            this.lbl_Source.Text = "Source:";
            //
            // ca6cc05967f1c859555796109083f9eed
            //
            this.ca6cc05967f1c859555796109083f9eed.Location = new System.Drawing.Point(110, 12);
            this.ca6cc05967f1c859555796109083f9eed.Name = "ca6cc05967f1c859555796109083f9eed";
            this.ca6cc05967f1c859555796109083f9eed.ReadOnly = true;
            this.ca6cc05967f1c859555796109083f9eed.Size = new System.Drawing.Size(450, 20);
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
            // c8aea27ae26a7a608795baece384d2c88
            //
            this.c8aea27ae26a7a608795baece384d2c88.CheckBoxes = true;
            this.c8aea27ae26a7a608795baece384d2c88.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.c8aea27ae26a7a608795baece384d2c88.Location = new System.Drawing.Point(12, 42);
            this.c8aea27ae26a7a608795baece384d2c88.Name = "c8aea27ae26a7a608795baece384d2c88";
            this.c8aea27ae26a7a608795baece384d2c88.PathSeparator = Strings.pipe;
            this.c8aea27ae26a7a608795baece384d2c88.Size = new System.Drawing.Size(733, 300);
            this.c8aea27ae26a7a608795baece384d2c88.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterCheck);
            this.c8aea27ae26a7a608795baece384d2c88.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterExpand);
            this.c8aea27ae26a7a608795baece384d2c88.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeView_DrawNode);
            //
            // c4d943a0b8c49636d6d05e992fdbffddb
            //
            this.c4d943a0b8c49636d6d05e992fdbffddb.AutoSize = true;
            this.c4d943a0b8c49636d6d05e992fdbffddb.Location = new System.Drawing.Point(12, 350);
            this.c4d943a0b8c49636d6d05e992fdbffddb.Name = "c4d943a0b8c49636d6d05e992fdbffddb";
            this.c4d943a0b8c49636d6d05e992fdbffddb.Text = "Reading the source, please wait...";
            this.c4d943a0b8c49636d6d05e992fdbffddb.Visible = false;
            //
            // c5775c15675ce87ed4d7d435ff7d48bd9
            //
            this.c5775c15675ce87ed4d7d435ff7d48bd9.AutoSize = true;
            this.c5775c15675ce87ed4d7d435ff7d48bd9.Location = new System.Drawing.Point(250, 350);
            this.c5775c15675ce87ed4d7d435ff7d48bd9.Name = "c5775c15675ce87ed4d7d435ff7d48bd9";
            //
            // c6059a894869874ae6eb3cbeb8b78ced5
            //
            this.c6059a894869874ae6eb3cbeb8b78ced5.Location = new System.Drawing.Point(660, 345);
            this.c6059a894869874ae6eb3cbeb8b78ced5.Name = "c6059a894869874ae6eb3cbeb8b78ced5";
            this.c6059a894869874ae6eb3cbeb8b78ced5.Size = new System.Drawing.Size(85, 24);
            this.c6059a894869874ae6eb3cbeb8b78ced5.Text = "Cancel";
            this.c6059a894869874ae6eb3cbeb8b78ced5.Visible = false;
            this.c6059a894869874ae6eb3cbeb8b78ced5.Click += new System.EventHandler(this.Cancel);
            //
            // lbl_Format
            //
            this.lbl_Format.AutoSize = true;
            this.lbl_Format.Location = new System.Drawing.Point(12, 383);
            this.lbl_Format.Name = "lbl_Format";
            this.lbl_Format.Text = "Output format:";
            //
            // ca712ee2add2d60acf0db9b6e4d24a513
            //
            this.ca712ee2add2d60acf0db9b6e4d24a513.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ca712ee2add2d60acf0db9b6e4d24a513.Items.AddRange(new object[] {
            "PDF", "DOCX", "RTF", "VSDX", "VSD", "VSSX", "EMF", "EMZ", "DXF", "XML", "JPEG",
            "PNG", "GIF", "BMP", "TIFF", "JSON", "HTML", "PRINTER", "ODG", "OTG", "SVG", "XPS"});
            this.ca712ee2add2d60acf0db9b6e4d24a513.Location = new System.Drawing.Point(110, 380);
            this.ca712ee2add2d60acf0db9b6e4d24a513.Name = "ca712ee2add2d60acf0db9b6e4d24a513";
            this.ca712ee2add2d60acf0db9b6e4d24a513.Size = new System.Drawing.Size(200, 21);
            this.ca712ee2add2d60acf0db9b6e4d24a513.SelectedIndexChanged += new System.EventHandler(this.btn_Clear_Click);
            //
            // c45dfd8d924a06582054f45e4ea3e183a
            //
            this.c45dfd8d924a06582054f45e4ea3e183a.Controls.Add(this.chkRemoveEmptyPages);
            this.c45dfd8d924a06582054f45e4ea3e183a.Location = new System.Drawing.Point(330, 376);
            this.c45dfd8d924a06582054f45e4ea3e183a.Name = "c45dfd8d924a06582054f45e4ea3e183a";
            this.c45dfd8d924a06582054f45e4ea3e183a.Size = new System.Drawing.Size(230, 28);
            this.c45dfd8d924a06582054f45e4ea3e183a.Visible = false;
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
            // c63a30a9ff39b649de0c82c13cbc5b6b8
            //
            this.c63a30a9ff39b649de0c82c13cbc5b6b8.Location = new System.Drawing.Point(110, 412);
            this.c63a30a9ff39b649de0c82c13cbc5b6b8.Name = "c63a30a9ff39b649de0c82c13cbc5b6b8";
            this.c63a30a9ff39b649de0c82c13cbc5b6b8.Size = new System.Drawing.Size(450, 20);
            //
            // cec5491ac6c083de98d67d5e8ecabe84e
            //
            this.cec5491ac6c083de98d67d5e8ecabe84e.Location = new System.Drawing.Point(570, 410);
            this.cec5491ac6c083de98d67d5e8ecabe84e.Name = "cec5491ac6c083de98d67d5e8ecabe84e";
            this.cec5491ac6c083de98d67d5e8ecabe84e.Size = new System.Drawing.Size(85, 24);
            this.cec5491ac6c083de98d67d5e8ecabe84e.Text = "Browse...";
            this.cec5491ac6c083de98d67d5e8ecabe84e.Click += new System.EventHandler(this.btn_SelectDestinationPath_Click_1);
            //
            // cfb73e097c6412e36c1677670e048f86d
            //
            this.cfb73e097c6412e36c1677670e048f86d.AutoSize = true;
            this.cfb73e097c6412e36c1677670e048f86d.Location = new System.Drawing.Point(110, 440);
            this.cfb73e097c6412e36c1677670e048f86d.Name = "cfb73e097c6412e36c1677670e048f86d";
            this.cfb73e097c6412e36c1677670e048f86d.Text = "Same folder as the source";
            this.cfb73e097c6412e36c1677670e048f86d.CheckedChanged += new System.EventHandler(this.chkusesamepath_CheckedChanged);
            //
            // c10f7f3be014117cb278ac963647725f2
            //
            this.c10f7f3be014117cb278ac963647725f2.Controls.Add(this.c098e2a433ab71b3100eac54afb38d71f);
            this.c10f7f3be014117cb278ac963647725f2.Controls.Add(this.c51d84759569364dceaf5f99c83b9de47);
            this.c10f7f3be014117cb278ac963647725f2.Location = new System.Drawing.Point(12, 472);
            this.c10f7f3be014117cb278ac963647725f2.Name = "c10f7f3be014117cb278ac963647725f2";
            this.c10f7f3be014117cb278ac963647725f2.Size = new System.Drawing.Size(640, 50);
            //
            // c098e2a433ab71b3100eac54afb38d71f
            //
            this.c098e2a433ab71b3100eac54afb38d71f.Location = new System.Drawing.Point(0, 0);
            this.c098e2a433ab71b3100eac54afb38d71f.Name = "c098e2a433ab71b3100eac54afb38d71f";
            this.c098e2a433ab71b3100eac54afb38d71f.Size = new System.Drawing.Size(640, 20);
            this.c098e2a433ab71b3100eac54afb38d71f.Visible = false;
            //
            // c51d84759569364dceaf5f99c83b9de47
            //
            this.c51d84759569364dceaf5f99c83b9de47.AutoSize = true;
            this.c51d84759569364dceaf5f99c83b9de47.Location = new System.Drawing.Point(0, 28);
            this.c51d84759569364dceaf5f99c83b9de47.Name = "c51d84759569364dceaf5f99c83b9de47";
            this.c51d84759569364dceaf5f99c83b9de47.Visible = false;
            //
            // cfac1273312fea76784b008f234f2f435
            //
            this.cfac1273312fea76784b008f234f2f435.Location = new System.Drawing.Point(660, 472);
            this.cfac1273312fea76784b008f234f2f435.Name = "cfac1273312fea76784b008f234f2f435";
            this.cfac1273312fea76784b008f234f2f435.Size = new System.Drawing.Size(85, 30);
            this.cfac1273312fea76784b008f234f2f435.Text = "Convert";
            this.cfac1273312fea76784b008f234f2f435.Click += new System.EventHandler(this.btnRunConcatenate_Click);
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
            // c763e5ac5bdadf95e4dd811dd1a09c178
            //
            this.c763e5ac5bdadf95e4dd811dd1a09c178.Filter = "Visio drawings|*.vsd;*.vsdx;*.vsdm;*.vss;*.vssx;*.vssm;*.vst;*.vstx;*.vstm;*.vdx;*.vsx;*.vtx;*.vdw|All files|*.*";
            this.c763e5ac5bdadf95e4dd811dd1a09c178.Multiselect = true;
            //
            // backgroundWorker1
            //
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.FillTreeBackgroundThread);
            //
            // MainWindow
            //
            this.ClientSize = new System.Drawing.Size(760, 570);
            this.Controls.Add(this.lbl_Source);
            this.Controls.Add(this.ca6cc05967f1c859555796109083f9eed);
            this.Controls.Add(this.btn_SelectSource);
            this.Controls.Add(this.browseFile);
            this.Controls.Add(this.c8aea27ae26a7a608795baece384d2c88);
            this.Controls.Add(this.c4d943a0b8c49636d6d05e992fdbffddb);
            this.Controls.Add(this.c5775c15675ce87ed4d7d435ff7d48bd9);
            this.Controls.Add(this.c6059a894869874ae6eb3cbeb8b78ced5);
            this.Controls.Add(this.lbl_Format);
            this.Controls.Add(this.ca712ee2add2d60acf0db9b6e4d24a513);
            this.Controls.Add(this.c45dfd8d924a06582054f45e4ea3e183a);
            this.Controls.Add(this.lbl_Dest);
            this.Controls.Add(this.c63a30a9ff39b649de0c82c13cbc5b6b8);
            this.Controls.Add(this.cec5491ac6c083de98d67d5e8ecabe84e);
            this.Controls.Add(this.cfb73e097c6412e36c1677670e048f86d);
            this.Controls.Add(this.c10f7f3be014117cb278ac963647725f2);
            this.Controls.Add(this.cfac1273312fea76784b008f234f2f435);
            this.Controls.Add(this.labelInternetLink);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnLicense);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.ReadLog);
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Drawing Converter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_Closing);
            this.c45dfd8d924a06582054f45e4ea3e183a.ResumeLayout(false);
            this.c45dfd8d924a06582054f45e4ea3e183a.PerformLayout();
            this.c10f7f3be014117cb278ac963647725f2.ResumeLayout(false);
            this.c10f7f3be014117cb278ac963647725f2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_Source;
        private System.Windows.Forms.TextBox ca6cc05967f1c859555796109083f9eed;
        private System.Windows.Forms.Button btn_SelectSource;
        private System.Windows.Forms.Button browseFile;
        private System.Windows.Forms.TreeView c8aea27ae26a7a608795baece384d2c88;
        private System.Windows.Forms.Label c4d943a0b8c49636d6d05e992fdbffddb;
        private System.Windows.Forms.Label c5775c15675ce87ed4d7d435ff7d48bd9;
        private System.Windows.Forms.Button c6059a894869874ae6eb3cbeb8b78ced5;
        private System.Windows.Forms.Label lbl_Format;
        private System.Windows.Forms.ComboBox ca712ee2add2d60acf0db9b6e4d24a513;
        private System.Windows.Forms.Panel c45dfd8d924a06582054f45e4ea3e183a;
        private System.Windows.Forms.CheckBox chkRemoveEmptyPages;
        private System.Windows.Forms.Label lbl_Dest;
        private System.Windows.Forms.TextBox c63a30a9ff39b649de0c82c13cbc5b6b8;
        private System.Windows.Forms.Button cec5491ac6c083de98d67d5e8ecabe84e;
        private System.Windows.Forms.CheckBox cfb73e097c6412e36c1677670e048f86d;
        private System.Windows.Forms.Panel c10f7f3be014117cb278ac963647725f2;
        private System.Windows.Forms.ProgressBar c098e2a433ab71b3100eac54afb38d71f;
        private System.Windows.Forms.Label c51d84759569364dceaf5f99c83b9de47;
        private System.Windows.Forms.Button cfac1273312fea76784b008f234f2f435;
        private System.Windows.Forms.LinkLabel labelInternetLink;
        private System.Windows.Forms.LinkLabel btnCancel;
        private System.Windows.Forms.LinkLabel btnLicense;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Button ReadLog;
        private System.Windows.Forms.FolderBrowserDialog cca6fbd981858dc96e46ba1684a0c6e37;
        private System.Windows.Forms.SaveFileDialog ceccf4264f1f029091ec96e13d2bafa17;
        private System.Windows.Forms.OpenFileDialog c763e5ac5bdadf95e4dd811dd1a09c178;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
