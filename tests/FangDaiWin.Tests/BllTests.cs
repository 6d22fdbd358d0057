/*
 * Checks the calculation managers against fixed figures for 1,000,000 at 4.9% over 360 months and
 * 300,000 at 3.25% over 120 months. It also checks the Tools validators, driving the message boxes
 * they raise through Ui.Answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FangDaiWin.BLL;
using FangDaiWin.Model;
using FangDaiWin.Utils;
using Xunit;

namespace FangDaiWin.Tests
{
    public class BllTests
    {
        [Fact]
        public void TiQian_BenJin_IsComputedOnBenJinFigures()
        {
            // Type 1 is BenJin. 1,000,000 / 360 is 2777.78 a month, so the 12 months repay
            // 33333.33 and leave 966666.67, which Once must match since no partial amount is
            // given. InterestSaved is measured from 737041.67, this loan's full-term interest.
            TiQianInfo result = TiQianManager.Calc(1, 1000000, 360, 0.049, 12, 0, 0, 0, 0, 0.049);

            Assert.Equal(33333.33, result.CapitalPaid, 2);
            Assert.Equal(966666.67, result.LeftCapital, 2);
            Assert.Equal(result.LeftCapital, result.Once);
            Assert.Equal(737041.67 - result.InterestPaid, result.InterestSaved, 2);
        }

        [Fact]
        public void TiQian_BenXi_PartWithANewPayment_TakesTheMonthsFromThatPayment()
        {
            // With a 100000 partial repayment and a wished payment of 4000, the remaining loan
            // drops by exactly 100000. The term comes from BenXiManager.CalcMonths at the monthly
            // rate 0.049 / 12, and the resulting payment must fall between 3900 and 4000.
            TiQianInfo result = TiQianManager.Calc(0, 1000000, 360, 0.049, 12, 100000, 0, 4000, 0, 0.049);

            Assert.Equal("", result.Message);
            Assert.Equal(result.LeftCapital - 100000, result.Loan2, 6);
            Assert.Equal(BenXiManager.CalcMonths(4000, result.Loan2, 0.049 / 12), result.Months2);
            Assert.True(result.MonthPayment2 <= 4000 && result.MonthPayment2 > 3900, "new payment " + result.MonthPayment2);
        }

        [Fact]
        public void TiQian_PartLargerThanTheLeftCapital_SaysSoAndComputesNoNewLoan()
        {
            // A partial amount of 2,000,000 is more than is left, so only a message is produced
            // and Loan2 stays 0.
            TiQianInfo result = TiQianManager.Calc(1, 1000000, 360, 0.049, 12, 2000000, 0, 0, 240, 0.049);

            Assert.StartsWith("部分提前还款额过大", result.Message);
            Assert.Equal(0, result.Loan2);
        }

        [Theory]
        [InlineData(0, 5307.27)]
        [InlineData(1, 6861.11)]
        public void Ability_FromTheFirstMonthsPayment_GivesTheLoanBack(int type, double payment)
        {
            // Both payments are first-month payments of 1,000,000 at 4.9% over 360 months; type 0
            // is BenXi and type 1 is BenJin.
            Assert.Equal(1000000, AblityManager.Calc(type, 0, payment, 360, 0.049), 1.0); // the payment is rounded to the fen
        }

        [Fact]
        public void Schedules_OfBothTypes_RepayTheLoanWithTheInterestOfCalc()
        {
            // Both types use the same 300000, 120-month, 3.25% loan, so each schedule can be
            // checked against LoanManager.Calc's totals.
            var schedules = new Dictionary<LoanType, List<LoanMonthInfo>>
            {
                { LoanType.BenXi, BenXiManager.GetLoanMonthInfos(300000, 120, 0.0325) },
                { LoanType.BenJin, BenJinManager.GetLoanMonthInfos(300000, 120, 0.0325) },
            };
            foreach (var schedule in schedules)
            {
                var loanInfo = new LoanInfo { Type = schedule.Key, Loan = 300000, Months = 120, Rate = 0.0325 };
                LoanManager.Calc(loanInfo);
                Assert.Equal(Enumerable.Range(1, 120), schedule.Value.Select(m => m.Index));
                // Each schedule's monthly capital must add up to the loan, its last balance must
                // be 0, and its interest must add up to Calc's Interest, all to six decimal
                // places.
                Assert.Equal(300000, schedule.Value.Sum(m => m.Captial), 6);
                Assert.Equal(0, schedule.Value.Last().LeftCaptial, 6);
                Assert.Equal(loanInfo.Interest, schedule.Value.Sum(m => m.Interest), 6);
                Assert.Equal(loanInfo.FirstMonth, schedule.Value[0].Total, 6);
            }
        }

        [Fact]
        public void Validators_RejectEmptyNonNumericAndOutOfRangeFields()
        {
            var messages = new List<string>();
            // check runs one validator inside Ui.Answer, records the text of any message box it
            // raises and closes that box; ok keeps the validator's result.
            Func<Func<TextBox, bool>, string, bool> check = (validate, text) =>
            {
                bool ok = true;
                Ui.Answer(() => ok = validate(new TextBox { Text = text }), box =>
                {
                    messages.Add(Ui.MessageText(box));
                    box.DialogResult = DialogResult.OK;
                });
                return ok;
            };
            double value;
            int months;
            Func<TextBox, bool> loan = t => Tools.ValidateLoan(t, "", out value);
            Func<TextBox, bool> rate = t => Tools.ValidateRate(t, "", out value);
            Func<TextBox, bool> month = t => Tools.ValidateMonths(t, "", out months);

            // Zero is an accepted amount, but a rate or a term must be above 0; 30 and 360 are
            // inclusive upper limits.
            Assert.Equal(new[] { false, false, false, true },
                new[] { "", "abc", "-1", "0" }.Select(t => check(loan, t)).ToArray());
            Assert.Equal(new[] { false, false, false, false, true },
                new[] { "", "x", "0", "30.5", "30" }.Select(t => check(rate, t)).ToArray());
            Assert.Equal(new[] { false, false, false, false, true },
                new[] { "", "1.5", "0", "361", "360" }.Select(t => check(month, t)).ToArray());
            // Exactly one message per rejected input, in order and word for word, and none for
            // accepted inputs.
            Assert.Equal(new[] { "贷款金额不能为空", "贷款金额必须为数值型", "贷款金额不能小于0",
                "贷款年限不能为空", "年利率必须是数值类型。", "必须大于0", "贷款年利率不能大于30%",
                "贷款年限不能为空", "贷款年限必须是整数。", "必须大于0", "贷款年限不能大于30年" }, messages);
        }
    }
}
