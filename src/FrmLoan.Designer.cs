namespace FangDaiWin
{
    partial class FrmLoan
    {
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Label lblLoan;
        private System.Windows.Forms.TextBox txtLoan;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.Label lblMonths;
        private System.Windows.Forms.TextBox txtMonths;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private void InitializeComponent()
        {
            this.lblType = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.lblLoan = new System.Windows.Forms.Label();
            this.txtLoan = new System.Windows.Forms.TextBox();
            this.lblRate = new System.Windows.Forms.Label();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.lblMonths = new System.Windows.Forms.Label();
            this.txtMonths = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(20, 23);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(90, 20);
            this.lblType.Text = "还款方式";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.Items.AddRange(new object[] {
            "等额本息",
            "等额本金"});
            this.cboType.Location = new System.Drawing.Point(120, 20);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(160, 20);
            this.cboType.TabIndex = 0;
            // 
            // lblLoan
            // 
            this.lblLoan.Location = new System.Drawing.Point(20, 58);
            this.lblLoan.Name = "lblLoan";
            this.lblLoan.Size = new System.Drawing.Size(90, 20);
            this.lblLoan.Text = "贷款金额(元)";
            // 
            // txtLoan
            // 
            this.txtLoan.Location = new System.Drawing.Point(120, 55);
            this.txtLoan.Name = "txtLoan";
            this.txtLoan.Size = new System.Drawing.Size(160, 21);
            this.txtLoan.TabIndex = 1;
            // 
            // lblRate
            // 
            this.lblRate.Location = new System.Drawing.Point(20, 93);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(90, 20);
            this.lblRate.Text = "年利率(%)";
            // 
            // txtRate
            // 
            this.txtRate.Location = new System.Drawing.Point(120, 90);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(160, 21);
            this.txtRate.TabIndex = 2;
            // 
            // lblMonths
            // 
            this.lblMonths.Location = new System.Drawing.Point(20, 128);
            this.lblMonths.Name = "lblMonths";
            this.lblMonths.Size = new System.Drawing.Size(90, 20);
            this.lblMonths.Text = "月数";
            // 
            // txtMonths
            // 
            this.txtMonths.Location = new System.Drawing.Point(120, 125);
            this.txtMonths.Name = "txtMonths";
            this.txtMonths.Size = new System.Drawing.Size(160, 21);
            this.txtMonths.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(104, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(200, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            // 
            // FrmLoan
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(310, 215);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.lblLoan);
            this.Controls.Add(this.txtLoan);
            this.Controls.Add(this.lblRate);
            this.Controls.Add(this.txtRate);
            this.Controls.Add(this.lblMonths);
            this.Controls.Add(this.txtMonths);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLoan";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "贷款";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
