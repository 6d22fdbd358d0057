/*
 * Works out an early-repayment scenario for a loan. Every helper routes on loanType, sending 0 to
 * BenXiManager and any other value to BenJinManager, and Calc chains these helpers. Calc first
 * builds the original schedule, then lets CalcPaid fill in the state after monthsPaid payments on
 * the same TiQianInfo. It then either recomputes the loan on the capital left after a partial
 * prepayment, or treats the whole remainder as a one-off payoff. Bad input is reported through
 * Message rather than by throwing.
 */
using FangDaiWin.Model;

namespace FangDaiWin.BLL
{
    public class TiQianManager
    {

        private static LoanInfo getLoanInfo(int loanType, double loan,int months, double rate)
        {
            if (loanType == 0)
            {
                return BenXiManager.Calc(loan, months, rate);
            }
            return BenJinManager.Calc(loan, months, rate);
        }

        private static int calcMonths(int loanType, double monthPayment, double loan, double yearRate)
        {
            // The annual rate is divided by 12 here, so 0.06 becomes 0.005, while getLoanInfo
            // passes its rate on unchanged.
            var rate = yearRate / 12;
            if (loanType == 0)
            {
                return BenXiManager.CalcMonths(monthPayment, loan, rate);
            }
            else
            {
                return BenJinManager.CalcMonths(monthPayment, loan, rate);
            }
        }

        private static double calcLeftCaptical(int loanType, double loan, int months, double rate,int monthsPaid)
        {
            if (loanType == 0)
            {
                return BenXiManager.GetLeftCaptical(loan, months, rate, monthsPaid);
            }
            return BenJinManager.GetLeftCaptical(loan, months, rate, monthsPaid);
        }


        private static void CalcPaid(int loanType, TiQianInfo tiQianInfo)
        {
            if (loanType == 0)
            {
                BenXiManager.CalcPaid(tiQianInfo);
            }else
            {
                BenJinManager.CalcPaid(tiQianInfo);
            }
        }

        /// <summary>
        /// 还剩余月数的情况下计算
        /// </summary>
        /// <param name="part">部分提前还款, 可为0</param>
        /// <param name="once">一次提前还款额</param>
        /// <param name="monthPayment2">月供减少后, 传入此值将按此月供计算还需月数, 为0则使用months2</param>
        /// <param name="months2">部分提前还款后还需月数, monthPayment2大于0时由月供计算得出</param>
        /// <param name="rate2">部分提前还款后贷款利率</param>
        public static TiQianInfo Calc(int loanType, double loan,int months,double rate,int monthsPaid,double part,double once,double monthPayment2,int months2,double rate2)
        {

            var result = new TiQianInfo()
            {
                Loan = loan,
                Months = months,
                Rate = rate,
                MonthsPaid = monthsPaid,
                Message = "",
            };

            // 原先的
            var itemOld = getLoanInfo(loanType, loan, months, rate);
            // The first month's payment of the original schedule is stored as the monthly payment.
            result.MonthPayment = itemOld.FirstMonth;
            result.Decline = itemOld.Decline;
            result.Interest = itemOld.Interest;
            result.Total = itemOld.Total;

            // This must run before the part branch, which reads LeftCapital and InterestPaid from
            // this same object.
            CalcPaid(loanType, result);

            result.Part = part;
            result.Once = once;
            result.Loan2 = 0;
            result.Rate2 = rate2;


            if (part > 0)
            {
                // For example, 200000 left after the paid months with part 50000 leaves 150000 to
                // re-amortise; a negative value means the prepayment exceeds what is still owed.
                var leftCaptical = result.LeftCapital - result.Part;
                if (leftCaptical < 0)
                {
                    result.Message = string.Format("部分提前还款额过大: 共还 {0}元, 本期之后余下 {1}元", result.Part.ToString("0.00"), result.LeftCapital.ToString("0.00"));
                    // Returns early with Loan2 still 0 and none of the new-schedule fields set.
                    return result;
                }

                // 部分提前还款后, 如果传入减少后的月供, 则按此月供计算所还月数
                if (monthPayment2 > 0)
                {
                    // 减月供后所还月数
                    months2 = calcMonths(loanType, monthPayment2, leftCaptical, rate2);
                }

                // 计算部分提前还款后的月供及利息.
                var itemNew = getLoanInfo(loanType, leftCaptical, months2, rate2);

                result.Loan2 = leftCaptical; //本次部分提前还款后还剩本金
                result.Months2 = months2;
                result.Rate2 = rate2;
                result.MonthPayment2 = itemNew.FirstMonth;
                result.Decline2 = itemNew.Decline;

                result.Interest2 = itemNew.Interest;
                result.Total2 = itemNew.Total;

                // The saving is the original total interest, minus interest already paid, minus
                // interest on the new schedule.
                result.InterestSaved = result.Interest - result.InterestPaid - itemNew.Interest;

                return result;
            }

            // With no partial prepayment, all remaining interest counts as saved, because the rest
            // is paid off at once.
            result.InterestSaved = result.Interest - result.InterestPaid;

            // 还需要一次提前还款
            result.Once = result.LeftCapital;

            return result;
        }


    }
}
