/*
 * Handles the menu, context-menu and timer events of the main form. The context menu's Opening
 * handler enables or disables its items from the loan list's item count and selection before the
 * menu shows. The delete and edit handlers work on the first selected loan row. On delete,
 * GetNextListViewItem picks a neighbouring row to select before the row is removed. The upgrade
 * timer polls the _upgradeUrl and _message fields, which it only reads, and prompts once both are
 * non-empty.
 */
using FangDaiWin.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace FangDaiWin
{
    public partial class FrmMain : Form
    {
        #region "控件事件"
        #region "菜单事件"
        private void mTool_DetailHide_Click(object sender, EventArgs e)
        {
            if (this.lvDetail.Visible)
            {
                //隐藏
                this.lvDetail.Visible = false;
                // A split position of 0 collapses the splitter, and Fill lets the loan list take
                // the whole panel.
                this.splitter1.SplitPosition = 0;
                this.lvLoan.Dock = DockStyle.Fill;
            }
            else
            {
                //显示
                this.lvDetail.Visible = true;
                // The width is set before docking Left, which keeps that width. For example, a
                // panel 800 wide gives the loan list 400.
                this.lvLoan.Width = this.panel1.Width / 2;
                lvLoan.Dock = DockStyle.Left;
            }
        }
        private void cMenuLoan_Open_Click(object sender, EventArgs e)
        {
            ListViewItem lvItem;
            if (lvLoan.SelectedItems.Count == 0)
            {
                return;
            }
            lvItem = this.lvLoan.SelectedItems[0];
            FrmLoan frmLoanEdit = new FrmLoan((LoanInfo)lvItem.Tag);
            if (frmLoanEdit.ShowDialog() == DialogResult.OK)
            {
                // This handler does not call LoanManager.Calc, unlike the double-click handler, so
                // the row shows whatever values FrmLoan returns.
                LoanInfo loan = frmLoanEdit.LoanInfo;
                this.updateListViewItem(lvItem, loan);
                this.fillLoanDetail(loan);
            }
            frmLoanEdit.Dispose();
        }
        private void cMenuLoan_Del_Click(object sender, EventArgs e)
        {
            if (lvLoan.SelectedItems.Count == 0)
            {
                return;
            }
            if (MessageBox.Show("您确认删除该贷款方案吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ListViewItem lvItem = lvLoan.SelectedItems[0];
                // GetNextListViewItem needs the row still in its list, so the neighbour is found
                // and selected before the removal.
                ListViewItem nextItem = GetNextListViewItem(lvItem);
                this.lvDetail.Items.Clear();
                // Selecting the neighbour raises SelectedIndexChanged, which refills the detail
                // list for it. When no neighbour exists, the detail list stays cleared.
                if (nextItem != null) nextItem.Selected = true;
                this.lvLoan.Items.Remove(lvItem);
            }
        }
        private void cMenuLoan_Clear_Click(object sender, EventArgs e)
        {
            if (this.lvLoan.Items.Count == 0)
            {
                return;
            }
            if (MessageBox.Show("您确认清除整个方案列表吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.lvLoan.Items.Clear();
                this.lvDetail.Items.Clear();
            }
        }
        private void mHelp_Home_Click(object sender, EventArgs e)
        {
            // Exceptions from StartProcess are swallowed, and finally puts the default cursor back
            // on every path.
            try
            {
                Cursor = Cursors.WaitCursor;
                StartProcess("http://www.loan-calc.example");
            }
            catch
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        #endregion
        private void cMenuLoan_Opening(object sender, CancelEventArgs e)
        {
            if (this.lvLoan.Items.Count == 0)
            {
                this.cMenuLoan_Clear.Enabled = false;
                this.cMenuLoan_Export.Enabled = false;
            }
            else
            {
                this.cMenuLoan_Clear.Enabled = true;
                this.cMenuLoan_Export.Enabled = true;
            }
            if (this.lvLoan.SelectedItems.Count == 0)
            {
                this.cMenuLoan_Del.Enabled = false;
                this.cMenuLoan_Open.Enabled = false;
            }
            else
            {
                this.cMenuLoan_Del.Enabled = true;
                this.cMenuLoan_Open.Enabled = true;
            }
        }

        private void timerUpgrade_Tick(object sender, EventArgs e)
        {
            // The counter rises by one per tick. On the 11th tick the timer is stopped, but the
            // check below still runs on that tick.
            _timerIndex++;
            if (_timerIndex > 10)
            {
                timerUpgrade.Stop();
            }
            if (_upgradeUrl != "" && _message != "")
            {
                // The timer is stopped before the modal prompt. Otherwise further ticks arriving
                // while the message box is open could show it again.
                timerUpgrade.Stop();
                if (MessageBox.Show(_message + "，是否进行更新？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        StartProcess(_upgradeUrl);
                    }
                    catch
                    {
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                    }
                }
            }
        }

        #endregion

        #region "方法"
        /// <summary>
        /// Picks the previous row, or the second row when the first is given. For example, index 3
        /// gives the row at 2. Index 0 in a list of 3 gives the row at 1, and index 0 in a list of
        /// 1 gives null.
        /// </summary>
        private static ListViewItem GetNextListViewItem(Object lvItem)
        {
            int index = ((ListViewItem)lvItem).Index;
            int lvItemCount = ((ListViewItem)lvItem).ListView.Items.Count;
            if (index == 0)
            {
                if (lvItemCount < 2) return null;
                return ((ListViewItem)lvItem).ListView.Items[1];
            }
            return ((ListViewItem)lvItem).ListView.Items[index - 1];
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call and only when
            // one was created.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
