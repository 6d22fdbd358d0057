/*
 * Runs both export menu items end to end on a shown FrmMain, answering the save dialog with a path
 * in a fresh temporary directory and reading the GB2312 output back. It also covers the notice for
 * an empty list, the disabled detail export and the message after a failed write. Each test gets
 * its own directory, which Dispose deletes.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FangDaiWin.Model;
using Xunit;

namespace FangDaiWin.Tests
{
    public class ExportTests : IDisposable
    {
        private readonly string _dir = Ui.NewDataDirectory();

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void BothExports_WriteWhatTheListsShowInGB2312()
        {
            using (var form = Ui.OpenMain(_dir))
            {
                Ui.AddLoan(form, LoanType.BenXi, 1000000, 0.049, 360);
                // The detail list follows the last added loan, so the month export covers the
                // 12-month BenJin loan.
                Ui.AddLoan(form, LoanType.BenJin, 12000, 0.049, 12);
                string loans = Path.Combine(_dir, "loans-export.txt"), months = Path.Combine(_dir, "months-export.txt");

                Ui.Answer(Ui.Field<ToolStripMenuItem>(form, "cMenuLoan_Export").PerformClick, dialog => Ui.SaveAs(dialog, loans));
                Ui.Answer(Ui.Field<ToolStripMenuItem>(form, "cMenuDetail_Export").PerformClick, dialog => Ui.SaveAs(dialog, months));

                string[] loanLines = File.ReadAllLines(loans, Encoding.GetEncoding("GB2312"));
                Assert.Equal(3, loanLines.Length);
                Assert.StartsWith("还款方式\t贷款金额(元)", loanLines[0]);
                Assert.Equal("等额本息\t1000000\t360\t4.9%\t5307.27\t0\t910616.19\t1910616.19", loanLines[1]);
                Assert.StartsWith("等额本金\t12000\t12\t4.9%\t", loanLines[2]);
                // Four bytes are the two double-byte GB2312 characters, so the file starts
                // directly with the header text.
                Assert.Equal(Encoding.GetEncoding("GB2312").GetBytes("还款"), File.ReadAllBytes(loans).Take(4)); // no byte order mark

                string[] monthLines = File.ReadAllLines(months, Encoding.GetEncoding("GB2312"));
                Assert.Equal(13, monthLines.Length);
                Assert.Equal("期号\t月还款本金\t月还款利息\t月还款额\t本金剩余", monthLines[0]);
                // Month 12 of 12000 over 12 months: capital 12000 / 12 = 1000.00, interest 1000 ×
                // 0.049 / 12 ≈ 4.08, total 1004.08, nothing left.
                Assert.Equal("12\t1000.00\t4.08\t1004.08\t0.00", monthLines[12]);
            }
        }

        [Fact]
        public void EmptyLists_ShowTheNoticeOrDisableExport_AndAFailedWriteShowsWhy()
        {
            using (var form = Ui.OpenMain(_dir))
            {
                string notice = null, failure = null;
                var export = Ui.Field<ToolStripMenuItem>(form, "cMenuLoan_Export");
                Ui.Answer(export.PerformClick, box =>
                {
                    notice = box.Text + ":" + Ui.MessageText(box);
                    box.DialogResult = DialogResult.OK;
                });
                Assert.Equal("提示:没有可导出的数据。", notice);
                // Opening the detail context menu while no loan is shown must disable its export
                // item.
                Ui.Raise(Ui.Field<ContextMenuStrip>(form, "cMenuDetail"), "OnOpening", new System.ComponentModel.CancelEventArgs());
                Assert.False(Ui.Field<ToolStripMenuItem>(form, "cMenuDetail_Export").Enabled);

                Ui.AddLoan(form, LoanType.BenXi, 1000000, 0.049, 360);
                // The save dialog takes this 300-character name but the write fails; the second
                // answer handles the resulting message box.
                string tooLong = Path.Combine(_dir, new string('a', 300) + ".txt");
                Ui.Answer(export.PerformClick, dialog => Ui.SaveAs(dialog, tooLong), box =>
                {
                    failure = Ui.MessageText(box);
                    box.DialogResult = DialogResult.OK;
                });
                Assert.StartsWith("文件保存失败：", failure);
            }
        }
    }
}
