using System;
using System.Collections.Generic;

namespace FangDaiWin.BLL
{
	public class BenXiManager
	{
		public static List<Model.LoanMonthInfo> GetLoanMonthInfos(double loan, int months, double rate)
		{ 
			List<Model.LoanMonthInfo> list = new List<Model.LoanMonthInfo>();
			double num = rate / 12.0;
			double paymentMonth = BenXiManager.getPaymentMonth(loan, months, num);
			double num2 = loan;
			for (int i = 1; i <= months; i++)
			{ 
				Model.LoanMonthInfo loanMonthInfo = new Model.LoanMonthInfo();
				loanMonthInfo.Index = i;
				loanMonthInfo.Total = paymentMonth;
				double num3 = num2 * num;
				loanMonthInfo.Interest = num3;
				double num4 = paymentMonth - num3;
				loanMonthInfo.Captial = num4;
				num2 -= num4;
				loanMonthInfo.LeftCaptial = num2;
				list.Add(loanMonthInfo);
			}
			return list;
		}

		public static Model.LoanInfo Calc(double loan, int months, double rate)
		{ 
			double num = rate / 12.0;
			double paymentMonth = BenXiManager.getPaymentMonth(loan, months, num);
			double totalInterest = BenXiManager.getTotalInterest(months, num, loan, paymentMonth);
			Model.LoanInfo results = new Model.LoanInfo();
			results.Loan = loan;
			results.Months = months;
			results.Rate = rate;
			results.FirstMonth = paymentMonth;
			results.Interest = totalInterest;
			results.Decline = 0.0;
			results.Total = loan + totalInterest;
			return results;
		}

		private static double getTotalInterest(int months, double monthRate, double loan, double monthPayment)
		{ 
			double num = loan;
			double num2 = 0.0;
			for (int i = 1; i <= months; i++)
			{ 
				double num3 = num * monthRate;
				num2 += num3;
				num -= monthPayment - num3;
			}
			return num2;
		}

		private static double getPaymentMonth(double loan, int months, double monthRate)
		{ 
			return loan * monthRate * Math.Pow(1.0 + monthRate, (double)months) / (Math.Pow(1.0 + monthRate, (double)months) - 1.0);
		}

		public static int CalcMonths(double monthPayment, double loan, double monthRate)
		{ 
			double d = monthPayment / (monthPayment - loan * monthRate);
			double num = 1.0 + monthRate;
			return (int)Math.Ceiling(Math.Log(d, num));
		}

		public static double GetLeftCaptical(double loan, int months, double rate, int monthIndex)
		{ 
			double num = rate / 12.0;
			double paymentMonth = BenXiManager.getPaymentMonth(loan, months, num);
			double num2 = loan;
			for (int i = 1; i <= months; i++)
			{ 
				if (i > monthIndex)
				{ 
					break;
				}
				double num3 = num2 * num;
				double num4 = paymentMonth - num3;
				num2 -= num4;
			}
			return num2;
		}

		public static void CalcPaid(Model.TiQianInfo tiQianInfo)
		{ 
			double rate = tiQianInfo.Rate;
			int months = tiQianInfo.Months;
			double loan = tiQianInfo.Loan;
			int monthsPaid = tiQianInfo.MonthsPaid;
			double num = rate / 12.0;
			double paymentMonth = BenXiManager.getPaymentMonth(loan, months, num);
			double num2 = 0.0;
			int num3 = 1;
			double num4 = loan;
			while (true)
			{ 
				if (num3 > months)
				{ 
					break;
				}
				if (num3 > monthsPaid)
				{ 
					break;
				}
				double num5 = num4 * num;
				num2 += num5;
				double num6 = paymentMonth - num5;
				num4 -= num6;
				num3++;
			}
			tiQianInfo.Paid = paymentMonth * (double)monthsPaid;
			tiQianInfo.LeftCapital = num4;
			tiQianInfo.CapitalPaid = loan - num4;
			tiQianInfo.InterestPaid = num2;
		}
	}
}
