/*
 * Builds an equal-installment repayment plan: each public method divides the annual rate by 12,
 * gets the fixed monthly payment from getPaymentMonth, then walks the balance month by month. Each
 * month's interest is the remaining balance times the monthly rate, and the rest of the payment
 * reduces principal. The methods share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;

namespace FangDaiWin.BLL
{
	public class BenXiManager
	{
		public static List<Model.LoanMonthInfo> GetLoanMonthInfos(double loan, int months, double rate)
		{ 
			List<Model.LoanMonthInfo> list = new List<Model.LoanMonthInfo>();
			// Every public method uses the same monthly rate and payment, so the schedule, the
			// totals and the paid-so-far figures agree.
			double monthRate = rate / 12.0;
			double paymentMonth = getPaymentMonth(loan, months, monthRate);
			double leftCapital = loan;
			for (int i = 1; i <= months; i++)
			{ 
				Model.LoanMonthInfo loanMonthInfo = new Model.LoanMonthInfo();
				loanMonthInfo.Index = i;
				loanMonthInfo.Total = paymentMonth;
				double interest = leftCapital * monthRate;
				loanMonthInfo.Interest = interest;
				double capital = paymentMonth - interest;
				loanMonthInfo.Captial = capital;
				leftCapital -= capital;
				// Floating-point rounding can leave a tiny non-zero balance after the last month.
				loanMonthInfo.LeftCaptial = leftCapital;
				list.Add(loanMonthInfo);
			}
			return list;
		}

		public static Model.LoanInfo Calc(double loan, int months, double rate)
		{ 
			double monthRate = rate / 12.0;
			double paymentMonth = getPaymentMonth(loan, months, monthRate);
			double totalInterest = getTotalInterest(months, monthRate, loan, paymentMonth);
			Model.LoanInfo results = new Model.LoanInfo();
			results.Loan = loan;
			results.Months = months;
			results.Rate = rate;
			results.FirstMonth = paymentMonth;
			results.Interest = totalInterest;
			// The payment never changes, so the month-to-month decline is zero.
			results.Decline = 0.0;
			results.Total = loan + totalInterest;
			return results;
		}

		private static double getTotalInterest(int months, double monthRate, double loan, double monthPayment)
		{ 
			double leftCapital = loan;
			double totalInterest = 0.0;
			for (int i = 1; i <= months; i++)
			{ 
				double interest = leftCapital * monthRate;
				totalInterest += interest;
				leftCapital -= monthPayment - interest;
			}
			return totalInterest;
		}

		private static double getPaymentMonth(double loan, int months, double monthRate)
		{ 
			// Annuity formula L*r*(1+r)^n/((1+r)^n-1); for L=1200, n=12 and r=0.01 it gives about
			// 106.62. A zero rate makes this 0/0, which yields NaN.
			return loan * monthRate * Math.Pow(1.0 + monthRate, months) / (Math.Pow(1.0 + monthRate, months) - 1.0);
		}

		public static int CalcMonths(double monthPayment, double loan, double monthRate)
		{ 
			// Solves the payment formula for n, since (1+r)^n = P/(P-L*r); for P=106.62, L=1200
			// and r=0.01, d is about 1.1268, so the log base 1.01 is about 12.
			double d = monthPayment / (monthPayment - loan * monthRate);
			double monthFactor = 1.0 + monthRate;
			// Ceiling counts a final partial month as a whole one.
			return (int)Math.Ceiling(Math.Log(d, monthFactor));
		}

		public static double GetLeftCaptical(double loan, int months, double rate, int monthIndex)
		{ 
			double monthRate = rate / 12.0;
			double paymentMonth = getPaymentMonth(loan, months, monthRate);
			double leftCapital = loan;
			for (int i = 1; i <= months; i++)
			{ 
				// Returns the balance after monthIndex payments; a monthIndex of zero or less
				// returns the full loan.
				if (i > monthIndex)
				{ 
					break;
				}
				double interest = leftCapital * monthRate;
				double capital = paymentMonth - interest;
				leftCapital -= capital;
			}
			return leftCapital;
		}

		public static void CalcPaid(Model.TiQianInfo tiQianInfo)
		{ 
			double rate = tiQianInfo.Rate;
			int months = tiQianInfo.Months;
			double loan = tiQianInfo.Loan;
			int monthsPaid = tiQianInfo.MonthsPaid;
			double monthRate = rate / 12.0;
			double paymentMonth = getPaymentMonth(loan, months, monthRate);
			double interestPaid = 0.0;
			int i = 1;
			double leftCapital = loan;
			while (true)
			{ 
				if (i > months)
				{ 
					break;
				}
				if (i > monthsPaid)
				{ 
					break;
				}
				double interest = leftCapital * monthRate;
				interestPaid += interest;
				double capital = paymentMonth - interest;
				leftCapital -= capital;
				i++;
			}
			tiQianInfo.Paid = paymentMonth * monthsPaid;
			tiQianInfo.LeftCapital = leftCapital;
			// Derived from the balance, so principal paid plus the remaining balance always equals
			// the loan.
			tiQianInfo.CapitalPaid = loan - leftCapital;
			tiQianInfo.InterestPaid = interestPaid;
		}
	}
}
