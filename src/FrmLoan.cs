/*
 * Dialog that takes repayment type, principal, annual rate in percent and months, validates them,
 * writes them into a LoanInfo and runs LoanManager.Calc before closing with OK. The parameterless
 * constructor starts a new loan, and LoanInfo stays null until OK succeeds. The other constructor
 * edits the given LoanInfo in place, so the caller's object changes only on OK.
 */
using System;
using System.Windows.Forms;
using FangDaiWin.BLL;
using FangDaiWin.Model;
using FangDaiWin.Utils;

namespace FangDaiWin
{
    /// <summary>
    /// 新建或修改一笔贷款
    /// </summary>
    public partial class FrmLoan : Form
    {
        public FrmLoan()
        {
            InitializeComponent();
            // SelectedIndex is cast to and from LoanType, so the combo's item order must match the
            // enum values.
            cboType.SelectedIndex = (int)LoanType.BenXi;
        }

        public FrmLoan(LoanInfo loanInfo)
            : this()
        {
            LoanInfo = loanInfo;
            cboType.SelectedIndex = (int)loanInfo.Type;
            txtLoan.Text = loanInfo.Loan.ToString();
            // Rate is stored as a fraction: 0.049 shows as "4.9", with at most four decimals.
            txtRate.Text = (loanInfo.Rate * 100).ToString("0.####");
            txtMonths.Text = loanInfo.Months.ToString();
        }

        /// <summary>
        /// 确定后的贷款信息
        /// </summary>
        public LoanInfo LoanInfo { get; private set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double loan, rate;
            int months;
            if (!Tools.ValidateLoan(txtLoan, "", out loan)
                || !Tools.ValidateRate(txtRate, "", out rate)
                || !Tools.ValidateMonths(txtMonths, "", out months))
            {
                // DialogResult stays unset, so the dialog remains open for correction.
                return;
            }
            if (LoanInfo == null)
            {
                LoanInfo = new LoanInfo();
            }
            LoanInfo.Type = (LoanType)cboType.SelectedIndex;
            LoanInfo.Loan = loan;
            LoanInfo.Rate = rate / 100;
            LoanInfo.Months = months;
            LoanManager.Calc(LoanInfo);
            DialogResult = DialogResult.OK;
        }
    }
}
