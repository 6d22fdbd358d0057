namespace FangDaiWin
{
    partial class FrmMain
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mFile_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.mTool = new System.Windows.Forms.ToolStripMenuItem();
            this.mTool_DetailHide = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelp_Home = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnMoreOnlines = new System.Windows.Forms.ToolStripDropDownButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lvDetail = new System.Windows.Forms.ListView();
            this.cMenuDetail = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cMenuDetail_Export = new System.Windows.Forms.ToolStripMenuItem();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.lvLoan = new System.Windows.Forms.ListView();
            this.cMenuLoan = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cMenuLoan_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuLoan_Del = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.cMenuLoan_Clear = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuLoan_Export = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerUpgrade = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.cMenuDetail.SuspendLayout();
            this.cMenuLoan.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mFile,
            this.mTool,
            this.mHelp});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // mFile
            // 
            this.mFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mFile_Exit});
            this.mFile.Name = "mFile";
            this.mFile.Text = "文件(&F)";
            // 
            // mFile_Exit
            // 
            this.mFile_Exit.Name = "mFile_Exit";
            this.mFile_Exit.Text = "退出(&X)";
            this.mFile_Exit.Click += new System.EventHandler(this.mFile_Exit_Click);
            // 
            // mTool
            // 
            this.mTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mTool_DetailHide});
            this.mTool.Name = "mTool";
            this.mTool.Text = "工具(&T)";
            this.mTool.DropDownOpening += new System.EventHandler(this.mTool_DropDownOpening);
            // 
            // mTool_DetailHide
            // 
            this.mTool_DetailHide.Name = "mTool_DetailHide";
            this.mTool_DetailHide.Text = "隐藏明细";
            this.mTool_DetailHide.Click += new System.EventHandler(this.mTool_DetailHide_Click);
            // 
            // mHelp
            // 
            this.mHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mHelp_Home});
            this.mHelp.Name = "mHelp";
            this.mHelp.Text = "帮助(&H)";
            // 
            // mHelp_Home
            // 
            this.mHelp_Home.Name = "mHelp_Home";
            this.mHelp_Home.Text = "主页";
            this.mHelp_Home.Click += new System.EventHandler(this.mHelp_Home_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNew,
            this.toolStripSeparator1,
            this.btnMoreOnlines});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // btnNew
            // 
            this.btnNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "新建";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnMoreOnlines
            // 
            this.btnMoreOnlines.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnMoreOnlines.Name = "btnMoreOnlines";
            this.btnMoreOnlines.Text = "在线计算器";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lvDetail);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.lvLoan);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // lvDetail
            // 
            this.lvDetail.ContextMenuStrip = this.cMenuDetail;
            this.lvDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDetail.FullRowSelect = true;
            this.lvDetail.HideSelection = false;
            this.lvDetail.Name = "lvDetail";
            this.lvDetail.UseCompatibleStateImageBehavior = false;
            this.lvDetail.View = System.Windows.Forms.View.Details;
            // 
            // cMenuDetail
            // 
            this.cMenuDetail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cMenuDetail_Export});
            this.cMenuDetail.Name = "cMenuDetail";
            this.cMenuDetail.Opening += new System.ComponentModel.CancelEventHandler(this.cMenuDetail_Opening);
            // 
            // cMenuDetail_Export
            // 
            this.cMenuDetail_Export.Name = "cMenuDetail_Export";
            this.cMenuDetail_Export.Text = "导出";
            this.cMenuDetail_Export.Click += new System.EventHandler(this.cMenuDetail_Export_Click);
            // 
            // splitter1
            // 
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // lvLoan
            // 
            this.lvLoan.ContextMenuStrip = this.cMenuLoan;
            this.lvLoan.Dock = System.Windows.Forms.DockStyle.Left;
            this.lvLoan.FullRowSelect = true;
            this.lvLoan.HideSelection = false;
            this.lvLoan.Name = "lvLoan";
            this.lvLoan.Size = new System.Drawing.Size(560, 400);
            this.lvLoan.SmallImageList = this.imageList1;
            this.lvLoan.UseCompatibleStateImageBehavior = false;
            this.lvLoan.View = System.Windows.Forms.View.Details;
            // 
            // cMenuLoan
            // 
            this.cMenuLoan.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cMenuLoan_Open,
            this.cMenuLoan_Del,
            this.toolStripMenuItem2,
            this.cMenuLoan_Clear,
            this.cMenuLoan_Export});
            this.cMenuLoan.Name = "cMenuLoan";
            this.cMenuLoan.Opening += new System.ComponentModel.CancelEventHandler(this.cMenuLoan_Opening);
            // 
            // cMenuLoan_Open
            // 
            this.cMenuLoan_Open.Name = "cMenuLoan_Open";
            this.cMenuLoan_Open.Text = "打开";
            this.cMenuLoan_Open.Click += new System.EventHandler(this.cMenuLoan_Open_Click);
            // 
            // cMenuLoan_Del
            // 
            this.cMenuLoan_Del.Name = "cMenuLoan_Del";
            this.cMenuLoan_Del.Text = "删除";
            this.cMenuLoan_Del.Click += new System.EventHandler(this.cMenuLoan_Del_Click);
            // 
            // cMenuLoan_Clear
            // 
            this.cMenuLoan_Clear.Name = "cMenuLoan_Clear";
            this.cMenuLoan_Clear.Text = "清除";
            this.cMenuLoan_Clear.Click += new System.EventHandler(this.cMenuLoan_Clear_Click);
            // 
            // cMenuLoan_Export
            // 
            this.cMenuLoan_Export.Name = "cMenuLoan_Export";
            this.cMenuLoan_Export.Text = "导出";
            this.cMenuLoan_Export.Click += new System.EventHandler(this.cMenuLoan_Export_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "就绪";
            // 
            // timerUpgrade
            // 
            this.timerUpgrade.Enabled = true;
            this.timerUpgrade.Interval = 1000;
            this.timerUpgrade.Tick += new System.EventHandler(this.timerUpgrade_Tick);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmMain";
            this.Text = "房贷计算器";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.cMenuDetail.ResumeLayout(false);
            this.cMenuLoan.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
