/*
 * Fills an existing loan record's results from the equal-installment or the equal-principal
 * calculator, chosen by its type.
 */
using FangDaiWin.Model;
using System;

namespace FangDaiWin.BLL
{
	public class LoanManager
	{
		public static void Calc(Model.LoanInfo loanInfo)
		{ 
			Model.LoanInfo loanInfo2 = Model.LoanType.BenXi == loanInfo.Type ? BenXiManager.Calc(loanInfo.Loan, loanInfo.Months, loanInfo.Rate) : BenJinManager.Calc(loanInfo.Loan, loanInfo.Months, loanInfo.Rate);
			loanInfo.FirstMonth = loanInfo2.FirstMonth;
			loanInfo.Decline = loanInfo2.Decline;
			loanInfo.Interest = loanInfo2.Interest;
			loanInfo.Total = loanInfo2.Total;
		}
	}
}
