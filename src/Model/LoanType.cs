namespace FangDaiWin.Model
{
    /// <summary>
    /// 还款方式
    /// </summary>
    public enum LoanType
    {
        /// <summary>
        /// 等额本息
        /// </summary>
        BenXi = 0,

        /// <summary>
        /// 等额本金
        /// </summary>
        BenJin = 1
    }
}
