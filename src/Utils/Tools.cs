/*
 * Validates loan-calculator input typed into WinForms text boxes, and opens a URL. Each validator
 * trims the box's text, parses it and range-checks it. On the first failed check it shows a
 * warning prefixed with the caller's caption, puts focus back on the box and returns false. When
 * all checks pass it returns true with the parsed value in the out parameter.
 */
using System;
using System.Windows.Forms;

namespace FangDaiWin.Utils
{
    /// <summary>
    /// 工具
    /// </summary>
    public class Tools
    {
        /// <summary>
        /// 验证贷款
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="caption"></param>
        /// <param name="loan"></param>
        /// <returns></returns>
        public static bool ValidateLoan(TextBox textBox, string caption, out double loan)
        {
            // Trimming first makes input of only whitespace fail as empty rather than as a parse
            // error.
            string text = textBox.Text.Trim();
            if (string.IsNullOrEmpty(text))
            {
                MessageBox.Show(caption + "贷款金额不能为空", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox.Focus();
                // The out parameter must be assigned on this path; in the later failure branches
                // TryParse has already assigned it, leaving 0 when parsing fails.
                loan = 0;
                return false;
            }
            else if (!double.TryParse(text, out loan))
            {
                // This branch also calls SelectAll, unlike the empty case, so the user can
                // overwrite the bad text in one go.
                MessageBox.Show(caption + "贷款金额必须为数值型", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox.Focus();
                textBox.SelectAll();
                return false;
            }
            else if (loan < 0)
            {
                // Zero passes this check, because only negative amounts are refused; the rate and
                // month validators refuse zero as well.
                MessageBox.Show(caption + "贷款金额不能小于0", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox.Focus();
                textBox.SelectAll();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 验证利率
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="caption"></param>
        /// <param name="rate"></param>
        /// <returns></returns>
        public static bool ValidateRate(TextBox textBox, string caption, out double rate)
        {
            string text = textBox.Text.Trim();
            if (string.IsNullOrEmpty(text))
            {
                MessageBox.Show(caption + "贷款年限不能为空", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox.Focus();
                rate = 0;
                return false;
            }
            else if (!double.TryParse(text, out rate))
            {
                MessageBox.Show(caption + "年利率必须是数值类型。", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox.Focus();
                textBox.SelectAll();
                return false;
            }
            else if (rate <= 0)
            {
                // The check is strict, so an entry of 0 is refused.
                MessageBox.Show(caption + "必须大于0", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox.Focus();
                textBox.SelectAll();
                return false;
            }
            else if (rate > 30)       //年利率不能大于30%
            {
                // Judging by the 30% in the message, the rate is entered as a percent figure. For
                // example, 4.9 passes, 30 passes because the comparison is strict, and 30.5 is
                // refused.
                MessageBox.Show(caption + "贷款年利率不能大于30%", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox.Focus();
                textBox.SelectAll();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 验证月数
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="caption"></param>
        /// <param name="months"></param>
        /// <returns></returns>
        public static bool ValidateMonths(TextBox textBox, string caption, out int months)
        {
            string text = textBox.Text.Trim();
            if (string.IsNullOrEmpty(text))
            {
                MessageBox.Show(caption + "贷款年限不能为空", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox.Focus();
                months = 0;
                return false;
            }
            else if (!int.TryParse(text, out months))
            {
                // int.TryParse refuses decimals, so "12.5" fails here instead of being rounded.
                MessageBox.Show(caption + "贷款年限必须是整数。", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox.Focus();
                textBox.SelectAll();
                return false;
            }
            else if (months <= 0)
            {
                MessageBox.Show(caption + "必须大于0", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox.Focus();
                textBox.SelectAll();
                return false;
            }
            else if (months > 360)       //贷款年限不能大于30年
            {
                // The cap of 360 months equals 30 years × 12. So 360 passes and 361 is refused.
                MessageBox.Show(caption + "贷款年限不能大于30年", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox.Focus();
                textBox.SelectAll();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 打开网址
        /// </summary>
        /// <param name="url"></param>
        public static void OpenUrl(string url)
        {
            // The string is passed directly to Process.Start with no check of its own, and any
            // exception from that call reaches the caller.
            System.Diagnostics.Process.Start(url);
        }
    }
}
