using System;

namespace FangDaiWin.Model
{
    /// <summary>
    /// 月信息
    /// </summary>
    [Serializable]
    public class LoanMonthInfo
    {
        /// <summary>
        /// 当前期数
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 月供总额
        /// </summary>
        public double Total { get; set; }

        /// <summary>
        /// 月利息总额
        /// </summary>
        public double Interest { get; set; }

        /// <summary>
        /// 月本金总额
        /// </summary>
        public double Captial { get; set; }

        /// <summary>
        /// 剩余本金
        /// </summary>
        public double LeftCaptial { get; set; }
    }
}
