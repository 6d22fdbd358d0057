/*
 * Serializable holder for the inputs and results of a prepayment calculation.
 * BenJinManager.CalcPaid reads Loan, Rate, Months and MonthsPaid, then writes LeftCapital,
 * CapitalPaid, InterestPaid and Paid. The other values are not set by the shown code.
 */
using System;

namespace FangDaiWin.Model
{
    [Serializable]
    public class TiQianInfo
    {
        public double Loan { get; set; }
        /// <summary>
        /// Yearly rate; CalcPaid divides it by 12 to get the monthly rate.
        /// </summary>
        public double Rate { get; set; }
        public int Months { get; set; }
        public double MonthPayment { get; set; }
        public double Decline { get; set; }
        /// <summary>
        /// Number of months already repaid; CalcPaid sums only these.
        /// </summary>
        public int MonthsPaid { get; set; }
        public double InterestPaid { get; set; }
        public double Interest { get; set; }
        public double CapitalPaid { get; set; }
        /// <summary>
        /// Set by CalcPaid to the principal still owed after MonthsPaid months.
        /// </summary>
        public double LeftCapital { get; set; }

        public double Paid { get; set; }

        public double Total { get; set; }

        public double Once { get; set; }  // 提前还贷金额

        public double Part { get; set; }  // 部分提前还款：一次性提前还款金额


        //提前还贷后贷款额
        public double Loan2 { get; set; }

        //提前还贷后利率
        public double Rate2 { get; set; }

        //提前还贷当月月数
        public int Months2 { get; set; }


        //提前还贷当月月供款
        public double MonthPayment2 { get; set; }

        //提前还贷当月月减款额
        public double Decline2 { get; set; }

        //新增利息
        public double Interest2 { get; set; }

        //新月供
        public double Total2 { get; set; }

        //节约利息额
        public double InterestSaved { get; set; }

        public string Message { get; set; }
    }
}
