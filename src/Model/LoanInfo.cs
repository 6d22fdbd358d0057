using System;

namespace FangDaiWin.Model
{
    /// <summary>
    /// 贷款信息
    /// </summary>
    [Serializable]
    public class LoanInfo
    {
        public LoanInfo()
        {
            Type = LoanType.BenXi;
        }

        /// <summary>
        /// 算法
        /// </summary>
        public LoanType Type { get; set; }

        /// <summary>
        /// 贷款金额
        /// </summary>
        public double Loan { get; set; }
        
        /// <summary>
        /// 年利率
        /// </summary>
        public double Rate { get; set; }
        
        /// <summary>
        /// 年限
        /// </summary>
        public int? Years { get; set; }
        
        /// <summary>
        /// 月数
        /// </summary>
        public int Months { get; set; }

        /// <summary>
        /// 首月月供
        /// </summary>
        public double FirstMonth { get; set; }

        /// <summary>
        /// 递减额
        /// </summary>
        public double Decline { get; set; }

        /// <summary>
        /// 利息
        /// </summary>
        public double Interest { get; set; }

        /// <summary>
        /// 利息和
        /// </summary>
        public double Total { get; set; }
    }
}
