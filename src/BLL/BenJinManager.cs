/*
 * Computes equal-principal repayment plans, where each month repays loan/months of principal plus
 * interest on the balance owed at the start of that month, so payments fall by a fixed step. Every
 * method recomputes from its own arguments and shares no state. CalcPaid fills a TiQianInfo in
 * place with totals for its first MonthsPaid months. CalcMonths and GetFirstMonth take a monthly
 * rate, while the other methods take a yearly rate and divide it by 12.
 */
using System;
using System.Collections.Generic;
using FangDaiWin.Model;

namespace FangDaiWin.BLL
{
    public class BenJinManager
    {
        #region 列表计算

        /// <summary>
        /// 每月还款情况
        /// </summary>
        /// <param name="loan"></param>
        /// <param name="months"></param>
        /// <param name="rate"></param>
        /// <returns></returns>
        public static List<LoanMonthInfo> GetLoanMonthInfos(double loan, int months, double rate)
        {
            List<LoanMonthInfo> list = new List<LoanMonthInfo>();

            double monthRate = rate / 12.0;

            double captial = loan / months;
            double leftcaptical = loan;

            for (int i = 1; i <= months; i++)
            {
                LoanMonthInfo loanMonthInfo = new LoanMonthInfo();
                loanMonthInfo.Index = i;
                loanMonthInfo.Captial = captial;

                // Interest uses the balance before this month's principal is taken off, which is
                // why leftcaptical is updated only afterwards.
                double interest = leftcaptical * monthRate;

                loanMonthInfo.Interest = interest;
                loanMonthInfo.Total = interest + captial;

                // Derived from loan each time instead of being decremented, so after the last
                // month it is loan minus (loan/months)*months, which is about zero.
                leftcaptical = loan - captial * i;
                loanMonthInfo.LeftCaptial = leftcaptical;

                list.Add(loanMonthInfo);

            }
            return list;
        }

        public static LoanInfo Calc(double loan, int months, double rate)
        {
            double monthRate;
            LoanInfo loanInfo;
            double captial, total;
            int i;
            double interest = 0;

            monthRate = rate / 12.0;

            loanInfo = new LoanInfo();
            loanInfo.Loan = loan;
            loanInfo.Months = months;
            loanInfo.Rate = rate;
            //首月供款
            captial = loan / months;  //月还款本金额
            // Loan 120000, 12 months and rate 0.12 give monthRate 0.01 and principal 10000. Month
            // 1 is 11200 and month 2 is 11100, so Decline is 100. Total interest is
            // 100*(12+11+...+1) = 7800.
            for (i = 1; i <= months; i++)
            {
                double monthInterest = (loan - captial * (i - 1)) * monthRate;
                total = captial + monthInterest;
                if (i == 1)
                {
                    loanInfo.FirstMonth = total;
                }
                // Set only when months is at least 2.
                if (i == 2)      // 每月递减额
                {
                    loanInfo.Decline = loanInfo.FirstMonth - total;
                }

                interest += monthInterest;
            }

            loanInfo.Interest = interest;
            loanInfo.Total = loan + interest;
            return loanInfo;
        }
        #endregion

        #region 提前还款
        public static int CalcMonths(double firstMonth, double loan, double monthRate)
        {
            double loan_times;
            int d;
            // firstMonth minus the first month's interest is the monthly principal, and loan
            // divided by it is the term. For example, 120000/(11200 - 1200) = 12. Any fraction is
            // rounded up.
            loan_times = loan / (firstMonth - loan * monthRate);
            d = (int)Math.Ceiling(loan_times);
            return d;
        }

        public static double GetFirstMonth(double loan, double monthRate, int months)
        {
            double captial = loan / months;  //月还款本金额
            // The first payment carries interest on the full loan, which makes this the inverse of
            // CalcMonths.
            double total = captial + loan * monthRate;
            return total;
        }

        /// <summary>
        /// 当月还剩余本金
        /// </summary>
        /// <returns></returns>
        public static double GetLeftCaptical(double loan, int months, double rate, int monthIndex)
        {

            double captial = loan / months;  //月还款本金额
            // Balance after monthIndex equal principal payments; monthIndex 0 gives loan.
            double leftcaptical = loan - captial * monthIndex;
            return leftcaptical;
        }

        /// <summary>
        /// 提前还贷各种信息
        /// </summary>
        /// <param name="tiQianInfo"></param>
        public static void CalcPaid(TiQianInfo tiQianInfo)
        {
            double rate = tiQianInfo.Rate;
            int months = tiQianInfo.Months;
            double loan = tiQianInfo.Loan;
            int monthsPaid = tiQianInfo.MonthsPaid;
            double monthRate = rate / 12.0;

            double captial = loan / months;  //月还款本金额

            double leftcaptical = loan;

            int i;
            double interest;
            double total = 0, interestPaid = 0, paid = 0;
            for (i = 1; i <= months; i++)
            {
                // Stops after monthsPaid months. If monthsPaid is 0 or less, nothing is summed and
                // LeftCapital stays at loan.
                if (i > monthsPaid)
                {
                    break;
                }
                interest = leftcaptical * monthRate;
                total = interest + captial;
                interestPaid += interest;
                paid += total;
                leftcaptical = loan - captial * i;
            }

            tiQianInfo.LeftCapital = leftcaptical;

            // Computed directly from monthsPaid rather than from the loop.
            tiQianInfo.CapitalPaid = captial * monthsPaid;

            tiQianInfo.InterestPaid = interestPaid;

            tiQianInfo.Paid = paid;

        }
        #endregion
    }


}
