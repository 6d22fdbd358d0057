/*
 * Fills the two list views from loan data. The upper list, lvLoan, shows one row per loan with its
 * LoanInfo kept in the row's Tag. Selecting a row or editing it by double click reads that Tag,
 * and fillLoanDetail rebuilds the lower list, lvDetail, with one row per month. The month rows
 * come from BenXiManager or BenJinManager, chosen by the loan's Type. newListViewItem and
 * updateListViewItem write the same seven sub-item columns, so both must keep the same order.
 */
using FangDaiWin.BLL;
using FangDaiWin.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FangDaiWin
{
  public partial class FrmMain : Form
  {

    #region LoanDetail

    /// <summary>
    /// The five headers set up here match, in order, the five values fillLoanDetail adds to each
    /// month row.
    /// </summary>
    private void initLoanDetailListView()
    {
      ColumnHeader columnHeader;
      lvDetail.MultiSelect = false;
      lvDetail.Columns.Clear();

      columnHeader = new ColumnHeader();
      columnHeader.Text = "期号";
      columnHeader.TextAlign = HorizontalAlignment.Right;
      columnHeader.Width = 100;
      lvDetail.Columns.Add(columnHeader);

      columnHeader = new ColumnHeader();
      columnHeader.Text = "月还款额";
      columnHeader.TextAlign = HorizontalAlignment.Right;
      columnHeader.Width = 100;
      lvDetail.Columns.Add(columnHeader);

      columnHeader = new ColumnHeader();
      columnHeader.Text = "月还款利息";
      columnHeader.TextAlign = HorizontalAlignment.Right;
      columnHeader.Width = 100;
      lvDetail.Columns.Add(columnHeader);

      columnHeader = new ColumnHeader();
      columnHeader.Text = "月还款本金";
      columnHeader.TextAlign = HorizontalAlignment.Right;
      columnHeader.Width = 100;
      lvDetail.Columns.Add(columnHeader);

      columnHeader = new ColumnHeader();
      columnHeader.Text = "本金剩余";
      columnHeader.TextAlign = HorizontalAlignment.Right;
      columnHeader.Width = 100;
      lvDetail.Columns.Add(columnHeader);
    }

    /// <summary>
    /// ImageIndex 0 marks a BenXi loan and 1 any other type. With "0.##", 1234.567 shows as
    /// "1234.57" and 1234.5 as "1234.5". A Rate of 0.049 becomes "4.9%".
    /// </summary>
    private ListViewItem newListViewItem(LoanInfo loanInfo)
    {
      ListViewItem item = new ListViewItem();
      if (loanInfo.Type == LoanType.BenXi)
      {
        item.Text = "";
        item.ImageIndex = 0;
      }
      else
      {
        item.Text = "";
        item.ImageIndex = 1;
      }
      item.SubItems.Add(loanInfo.Loan.ToString("0.##"));
      item.SubItems.Add(loanInfo.Months.ToString());
      item.SubItems.Add((loanInfo.Rate * 100).ToString("0.##") + "%");
      item.SubItems.Add(loanInfo.FirstMonth.ToString("0.##"));
      item.SubItems.Add(loanInfo.Decline.ToString("0.##"));
      item.SubItems.Add(loanInfo.Interest.ToString("0.##"));
      item.SubItems.Add(loanInfo.Total.ToString("0.##"));
      item.Tag = loanInfo;

      return item;
    }

    /// <summary>
    /// Sub-item 0 is the item's own text, so indices 1 to 7 here must follow the order in which
    /// newListViewItem adds loan, months, rate, first month, decline, interest and total. An item
    /// with fewer sub-items throws ArgumentOutOfRangeException.
    /// </summary>
    private ListViewItem updateListViewItem(ListViewItem lvItem, LoanInfo loanInfo)
    {
      if (loanInfo.Type == LoanType.BenXi)
      {
        lvItem.Text = "";
        lvItem.ImageIndex = 0;
      }
      else
      {
        lvItem.Text = "";
        lvItem.ImageIndex = 1;
      }
      lvItem.SubItems[1].Text = loanInfo.Loan.ToString("0.##");
      lvItem.SubItems[2].Text = loanInfo.Months.ToString();
      lvItem.SubItems[3].Text = (loanInfo.Rate * 100).ToString("0.##") + "%";
      lvItem.SubItems[4].Text = loanInfo.FirstMonth.ToString("0.##");
      lvItem.SubItems[5].Text = loanInfo.Decline.ToString("0.##");
      lvItem.SubItems[6].Text = loanInfo.Interest.ToString("0.##");
      lvItem.SubItems[7].Text = loanInfo.Total.ToString("0.##");
      lvItem.Tag = loanInfo;

      return lvItem;
    }

    /// <summary>
    /// The old rows are cleared first, so a second call replaces the schedule rather than appending
    /// to it.
    /// </summary>
    private void fillLoanDetail(LoanInfo loanInfo)
    {
      lvDetail.Items.Clear();
      ListViewItem lvItem;
      List<LoanMonthInfo> loanMonthInfos;

      if (loanInfo.Type == LoanType.BenXi)
      {
        loanMonthInfos = BenXiManager.GetLoanMonthInfos(loanInfo.Loan, loanInfo.Months, loanInfo.Rate);
      }
      else
      {
        loanMonthInfos = BenJinManager.GetLoanMonthInfos(loanInfo.Loan, loanInfo.Months, loanInfo.Rate);
      }


      foreach (LoanMonthInfo loanMonthInfo in loanMonthInfos)
      {
        lvItem = new ListViewItem(loanMonthInfo.Index.ToString());
        lvItem.SubItems.Add(loanMonthInfo.Total.ToString("0.##"));
        lvItem.SubItems.Add(loanMonthInfo.Interest.ToString("0.##"));
        lvItem.SubItems.Add(loanMonthInfo.Captial.ToString("0.##"));
        lvItem.SubItems.Add(loanMonthInfo.LeftCaptial.ToString("0.##"));
        // Keeping the LoanMonthInfo in the Tag lets later code reach the month's numbers without
        // parsing the formatted text.
        lvItem.Tag = loanMonthInfo;
        lvDetail.Items.Add(lvItem);
      }
    }
    #endregion

    #region lvLoan

    private void lvLoan_SelectedIndexChanged(object sender, EventArgs e)
    {
      // SelectedIndexChanged also fires when the selection becomes empty. Clearing before the
      // count check leaves the detail list empty in that case.
      lvDetail.Items.Clear();
      if (lvLoan.SelectedItems.Count < 1)
        return;
      var loanInfo = (LoanInfo)lvLoan.SelectedItems[0].Tag;
      fillLoanDetail(loanInfo);
    }

    private void LvLoan_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      // GetItemAt returns null when the double click lands on empty space below the rows.
      var item = this.lvLoan.GetItemAt(e.X, e.Y);
      if (item == null)
      {
        return;
      }
      var frmLoan = new FrmLoan((LoanInfo)item.Tag);
      if (frmLoan.ShowDialog() == DialogResult.OK)
      {
        var loanInfo = frmLoan.LoanInfo;
        // The edited loan is recalculated before its derived values, such as interest and total,
        // are shown in the row and the schedule.
        LoanManager.Calc(loanInfo);
        updateListViewItem(item, loanInfo);
        fillLoanDetail(loanInfo);
      }
      // ShowDialog does not dispose the form when it closes, so it is disposed here whichever
      // button closed it.
      frmLoan.Dispose();
    }

    private void lvLoan_KeyDown(object sender, KeyEventArgs e)
    {
      if (lvLoan.SelectedItems.Count < 1)
        return;

      if (e.KeyCode == Keys.Delete)
      {
        if (MessageBox.Show("删除当前数据记录?", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          // Only the first selected row is removed.
          this.lvLoan.Items.Remove(lvLoan.SelectedItems[0]);
        }
      }

    }

    #endregion
  }

}
