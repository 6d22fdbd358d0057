/*
 * Handles the loan list's manual reordering (Ctrl+Add, Ctrl+Subtract and drag-and-drop),
 * header-click sorting, adding a loan from the FrmLoan dialog, and text export of both lists.
 * Sorting and manual moves share lvwColumnSorter: a drop sets its Order to None so that column
 * order is no longer imposed. Each export reads the LoanInfo or LoanMonthInfo held in every row's
 * Tag and writes GB2312 text. Every close of the form calls saveLoansData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using FangDaiWin.Config;
using FangDaiWin.Config.Export;
using FangDaiWin.Model;
using FangDaiWin.Properties;
using FangDaiWin.Utils;

namespace FangDaiWin
{
	public partial class FrmMain : Form
	{
		/// <summary>
		/// Ctrl+Add moves every selected row up one place and Ctrl+Subtract moves them down one
		/// place; other keys do nothing.
		/// </summary>
		private void lvLoan_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.Add)
			{
				if (lvLoan.SelectedItems.Count > 0)
				{
					lvLoan.BeginUpdate();
					// Walks the selection top to bottom so each row moves into the slot above it:
					// with rows 2 and 3 selected, 2 goes to 1 and then 3 goes to 2. Once a
					// selected row is at index 0, the loop stops and no later row moves.
					foreach (ListViewItem lvi in lvLoan.SelectedItems)
					{
						int index = lvLoan.Items.IndexOf(lvi);
						if (index == 0)
						{
							break;
						}
						// Remove followed by Insert at index - 1 swaps the row with its upper
						// neighbour.
						lvLoan.Items.RemoveAt(index);
						lvLoan.Items.Insert(index - 1, lvi);
					}
					lvLoan.EndUpdate();
					lvLoan.Refresh();
				}
			}
			else if (e.Control && e.KeyCode == Keys.Subtract)
			{
				if (lvLoan.SelectedItems.Count > 0)
				{
					lvLoan.BeginUpdate();
					// Walks bottom to top for the opposite reason: if row 2 moved down first to 3,
					// the next step would swap it back with the old row 3.
					for (int i = lvLoan.SelectedItems.Count - 1; i >= 0; i--)
					{
						ListViewItem lvi = lvLoan.SelectedItems[i];
						int index = lvLoan.Items.IndexOf(lvi);
						// If the lowest selected row is already last, nothing moves at all.
						if (index == lvLoan.Items.Count - 1)
						{
							break;
						}
						lvLoan.Items.RemoveAt(index);
						lvLoan.Items.Insert(index + 1, lvi);
					}
					lvLoan.EndUpdate();
					lvLoan.Refresh();
				}
			}
		}
		
		/// <summary>
		/// A second click on the same column flips between ascending and descending, and a click on
		/// another column starts ascending. An Order of None, left by a drop, becomes Ascending on
		/// the next click of the current column.
		/// </summary>
		private void lvLoan_ColumnClick(object sender, ColumnClickEventArgs e)
		{
            // Determine if clicked column is already the column that is
            // being sorted.
            if (e.Column == this.lvwColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (this.lvwColumnSorter.Order == SortOrder.Ascending)
                {
                	this.lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                	this.lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                this.lvwColumnSorter.SortColumn = e.Column;
                this.lvwColumnSorter.Order = SortOrder.Ascending;
            }
            // Perform the sort with these new sort options.
            this.lvLoan.Sort();
		}
		
		private void lvLoan_ItemDrag(object sender, ItemDragEventArgs e)
		{
			// Passes the ListViewItem itself as drag data; lvLoan_DragDrop reads it back by its
			// type's full name.
			lvLoan.DoDragDrop(e.Item, DragDropEffects.Move);
		}

		private void lvLoan_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Move;
		}
		
		private void lvLoan_DragOver(object sender, DragEventArgs e)
		{
			// Drag coordinates are in screen space, so they are converted to client space before
			// hit-testing; the row under the cursor is selected as drop feedback.
			Point p = lvLoan.PointToClient(new Point(e.X, e.Y));
			ListViewItem aimLvi = lvLoan.GetItemAt(p.X, p.Y);

			if(aimLvi!=null)
			{
				aimLvi.Selected = true;
			}
		}

		private void lvLoan_DragDrop(object sender, DragEventArgs e)
		{
			// Null when the dropped data is not a ListViewItem; nothing moves then, but the sort
			// is still cleared.
			ListViewItem draggedItem = (ListViewItem)e.Data.GetData(typeof(ListViewItem).FullName);
			//去除排序
			lvwColumnSorter.Order = SortOrder.None;
			
			if (draggedItem != null)
			{
				Point p = lvLoan.PointToClient(new Point(e.X, e.Y));
				ListViewItem aimLvi = lvLoan.GetItemAt(p.X, p.Y);

				if (aimLvi != null)
				{
					// A clone goes in above the target before the original is removed. Example
					// from the tests: in rows 100, 20, 3, dropping 3 on the first row gives 3,
					// 100, 20. With Order None the comparer answers 0 for every pair, so no column
					// order is reapplied.
					lvLoan.Items.Insert(lvLoan.Items.IndexOf(aimLvi), (ListViewItem)draggedItem.Clone());
					lvLoan.Items.Remove(draggedItem);
				}
			}
		}

		void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The tests expect a failed save here to show a message box.
			saveLoansData();
		}

		void cMenuLoan_Export_Click(object sender, EventArgs e)
		{
			// An empty list gets a notice and returns before any dialog opens.
			if (lvLoan.Items.Count == 0)
			{
				MessageBox.Show(Resources.StringNoDataToExport, Resources.StringNotice, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			SaveFileDialog saveFile = new SaveFileDialog();
			StringBuilder sbExport = new StringBuilder();
			// The title line goes first; if the dialog is cancelled, the builder is discarded and
			// nothing is written.
			sbExport.AppendLine(Resources.StringLoanExportTitle);
			
			saveFile.Filter = Resources.FileDialogFilter;
			saveFile.RestoreDirectory = true;
			if (saveFile.ShowDialog() == DialogResult.OK)
			{
				foreach(ListViewItem lvi in lvLoan.Items)
				{
					// Each row's Tag must hold a LoanInfo, or the cast throws. BenXi rows get one
					// type label resource and every other type gets the other.
					LoanInfo loanInfo=(LoanInfo)lvi.Tag;
					sbExport.AppendLine(
						string.Format(Resources.StringLoanExportFmt, (
							loanInfo.Type == LoanType.BenXi?Resources.StringCommercial:Resources.StringFund),
					                      loanInfo.Loan,
					                      loanInfo.Months,
					                      loanInfo.Rate,
					                      loanInfo.FirstMonth,
					                      loanInfo.Decline,
					                      loanInfo.Interest,
					                     loanInfo.Total));
				}
				try
				{
					// Only the write is guarded: any exception, such as a path too long to write,
					// is reported with its message and the export is abandoned.
					FileEncoding.WriteAllText(saveFile.FileName, sbExport.ToString(), FileEncoding.GB2312);
				} catch (Exception ex)
				{
					MessageBox.Show(string.Format(Resources.FileDialogFileSaveFailedFmt, ex.Message, Resources.FileDialogSaveFailedESuffix), Resources.StringNotice, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}
		
		void mFile_Exit_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}
		
		void cMenuDetail_Export_Click(object sender, EventArgs e)
		{
			if (lvDetail.Items.Count == 0)
			{
				MessageBox.Show(Resources.StringNoDataToExport, Resources.StringNotice, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			SaveFileDialog saveFile = new SaveFileDialog();
			StringBuilder sbExport = new StringBuilder();
			sbExport.AppendLine(Resources.StringLoanMonthExportTitle);

			saveFile.Filter = Resources.FileDialogFilter;
			// FilterIndex counts from 1, so this preselects the first filter in FileDialogFilter.
			saveFile.FilterIndex = 1;
			saveFile.RestoreDirectory = true;
			if (saveFile.ShowDialog() == DialogResult.OK)
			{
				foreach(ListViewItem lvi in lvDetail.Items)
				{
					LoanMonthInfo loanInfo=(LoanMonthInfo)lvi.Tag;
					// Amounts are fixed to two decimals; the tests expect month 12 of 12000 over
					// 12 months at 4.9% as 12, 1000.00, 4.08, 1004.08, 0.00, separated by tabs.
					sbExport.AppendLine(
						string.Format(
							Resources.StringLoanMonthExportFmt,
					                      loanInfo.Index,
					                      loanInfo.Captial.ToString("F2"),
					                      loanInfo.Interest.ToString("F2"),
					                      loanInfo.Total.ToString("F2"),
					                      loanInfo.LeftCaptial.ToString("F2")));
				}
				try
				{
					FileEncoding.WriteAllText(saveFile.FileName, sbExport.ToString(), FileEncoding.GB2312);
				} catch (Exception ex)
				{
					MessageBox.Show(string.Format(Resources.FileDialogFileSaveFailedFmt, ex.Message, Resources.FileDialogSaveFailedESuffix), Resources.StringNotice, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}

		void cMenuDetail_Opening(object sender, CancelEventArgs e)
		{
			// Recomputed each time the menu opens, so Export is disabled whenever the detail list
			// is empty.
			cMenuDetail_Export.Enabled = lvDetail.Items.Count != 0;
		}

		void btnNew_Click(object sender, EventArgs e)
		{
			FrmLoan frmLoan = new FrmLoan();
			// Only OK adds a row; the dialog is disposed either way.
			if (frmLoan.ShowDialog() == DialogResult.OK)
			{
				addNewListViewItem(frmLoan.LoanInfo);
			}
			frmLoan.Dispose();
		}

		/// <summary>
		/// Clears the old selection so the new row is the only selected one; the tests rely on this
		/// to make lvDetail show the new loan's schedule.
		/// </summary>
		private void addNewListViewItem(LoanInfo loanInfo)
		{
			ListViewItem lvi = newListViewItem(loanInfo);
			
			foreach(ListViewItem sLvi in lvLoan.SelectedItems)
			{
				sLvi.Selected = false;
			}
			
			lvLoan.Items.Add(lvi);
			
			lvi.Selected = true;
		}
		
		void mTool_DropDownOpening(object sender, EventArgs e)
		{
			// The label is set from the detail list's current visibility each time the menu opens,
			// so toggling the list never has to update it.
			if (lvDetail.Visible)
			{
				mTool_DetailHide.Text = Resources.StringDetailMenuHide;
			}
			else
			{
				mTool_DetailHide.Text = Resources.StringDetailMenuShow;
			}
		}
	}
}
