/*
 * Drives a shown FrmMain through Ui, covering loading, adding and editing a loan through its
 * dialog, saving on close and reloading, deleting, the context menu, sorting and reordering, and
 * the detail toggle. Each test keeps its data in its own temporary directory, so a window starts
 * empty unless an earlier window in the same test saved there. Rows are compared as sub-item
 * texts, which pins the display formats, such as 0.049 shown as 4.9%.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FangDaiWin.Model;
using Xunit;

namespace FangDaiWin.Tests
{
    public class MainWindowTests : IDisposable
    {
        private readonly string _dir = Ui.NewDataDirectory();

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void Load_FillsBothListsColumnsAndTheOnlineEntries()
        {
            using (var form = Ui.OpenMain(_dir))
            {
                Assert.Equal(new[] { "贷款类型", "贷款金额(元)", "总月份", "年利率(%)", "首月月供", "每月递减", "总利息", "还款总额" },
                    Ui.Field<ListView>(form, "lvLoan").Columns.Cast<ColumnHeader>().Select(c => c.Text));
                Assert.Equal(new[] { "期号", "月还款额", "月还款利息", "月还款本金", "本金剩余" },
                    Ui.Field<ListView>(form, "lvDetail").Columns.Cast<ColumnHeader>().Select(c => c.Text));
                // Seven entries are expected under btnMoreOnlines right after loading.
                Assert.Equal(7, Ui.Field<ToolStripDropDownButton>(form, "btnMoreOnlines").DropDownItems.Count);
            }
        }

        [Fact]
        public void NewLoan_AddsTheComputedRowSelectedWithItsDetail()
        {
            using (var form = Ui.OpenMain(_dir))
            {
                // The rate is typed as the percentage 4.9 and must be stored as the fraction
                // 0.049.
                Ui.NewLoan(form, LoanType.BenXi, "1000000", "4.9", "360");

                var lvLoan = Ui.Field<ListView>(form, "lvLoan");
                Assert.Single(lvLoan.Items);
                // The type cell's text is empty. The computed cells are the first payment 5307.27,
                // no monthly decline, interest 910616.19 and total 1910616.19.
                Assert.Equal(new[] { "", "1000000", "360", "4.9%", "5307.27", "0", "910616.19", "1910616.19" }, Ui.Row(lvLoan.Items[0]));
                Assert.True(lvLoan.Items[0].Selected);
                Assert.Equal(0.049, ((LoanInfo)lvLoan.Items[0].Tag).Rate, 10);
                // The new, selected row fills the detail list with all 360 months.
                Assert.Equal(360, Ui.Field<ListView>(form, "lvDetail").Items.Count);
            }
        }

        [Fact]
        public void DoubleClickedLoan_OpensFilledDialogAndIsRecomputed()
        {
            using (var form = Ui.OpenMain(_dir))
            {
                Ui.NewLoan(form, LoanType.BenXi, "1000000", "4.9", "360");
                var lvLoan = Ui.Field<ListView>(form, "lvLoan");
                Rectangle bounds = lvLoan.Items[0].Bounds;
                string[] shown = null;

                // The double-click lands inside the row, 150 pixels from its left edge, and opens
                // the loan dialog; its fields are read, then refilled with BenJin.
                Ui.Answer(() => Ui.Raise(lvLoan, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, bounds.X + 150, bounds.Y + 2, 0)), dialog =>
                {
                    shown = new[] { "cboType", "txtLoan", "txtRate", "txtMonths" }.Select(n => Ui.Field<Control>(dialog, n).Text).ToArray();
                    Ui.Fill(dialog, LoanType.BenJin, "1000000", "4.9", "360");
                });

                Assert.Equal(new[] { "等额本息", "1000000", "4.9", "360" }, shown);
                // BenJin on 1,000,000 at 4.9% over 360 months: 2777.78 capital plus 4083.33 first
                // interest gives 6861.11. Interest then falls by 2777.78 × 0.049 / 12 ≈ 11.34 each
                // month.
                Assert.Equal(new[] { "", "1000000", "360", "4.9%", "6861.11", "11.34", "737041.67", "1737041.67" }, Ui.Row(lvLoan.Items[0]));
                Assert.Equal(LoanType.BenJin, ((LoanInfo)lvLoan.Items[0].Tag).Type);
                // The detail list is recomputed too; its column 1 holds the monthly payment.
                Assert.Equal("6861.11", Ui.Field<ListView>(form, "lvDetail").Items[0].SubItems[1].Text);
            }
        }

        [Fact]
        public void EmptyAmount_ShowsItsMessageAndKeepsTheDialogOpen()
        {
            using (var form = Ui.OpenMain(_dir))
            {
                string message = null;
                bool stillOpen = false;
                Ui.Answer(() => Ui.Field<ToolStripButton>(form, "btnNew").PerformClick(), dialog =>
                {
                    // Nested answers: the dialog is filled with an empty amount, and the message
                    // box that validation raises is recorded and closed while the dialog stays
                    // open.
                    Ui.Answer(() => Ui.Fill(dialog, LoanType.BenXi, "", "4.9", "360"), box =>
                    {
                        message = Ui.MessageText(box);
                        box.DialogResult = DialogResult.OK;
                    });
                    stillOpen = dialog.Visible;
                    Ui.Field<Button>(dialog, "btnCancel").PerformClick();
                });

                Assert.Equal("贷款金额不能为空", message);
                Assert.True(stillOpen);
                // Cancelling after the failed validation adds no row.
                Assert.Empty(Ui.Field<ListView>(form, "lvLoan").Items);
            }
        }

        [Fact]
        public void LoanList_SavedOnClose_LoadsBackEqualAtTheNextStart()
        {
            string[][] before;
            using (var form = Ui.OpenMain(_dir))
            {
                Ui.NewLoan(form, LoanType.BenXi, "1000000", "4.9", "360");
                Ui.NewLoan(form, LoanType.BenJin, "300000", "3.25", "120");
                before = Ui.Field<ListView>(form, "lvLoan").Items.Cast<ListViewItem>().Select(Ui.Row).ToArray();
                // Close raises FormClosing, which saves the list into _dir for the next window to
                // load.
                form.Close();
            }

            using (var form = Ui.OpenMain(_dir))
            {
                var lvLoan = Ui.Field<ListView>(form, "lvLoan");
                Assert.Equal(before, lvLoan.Items.Cast<ListViewItem>().Select(Ui.Row).ToArray());
                // The types must come back as well as the shown texts.
                Assert.Equal(new[] { LoanType.BenXi, LoanType.BenJin }, lvLoan.Items.Cast<ListViewItem>().Select(i => ((LoanInfo)i.Tag).Type).ToArray());

                lvLoan.Items[1].Selected = true;
                var lvDetail = Ui.Field<ListView>(form, "lvDetail");
                Assert.Equal(120, lvDetail.Items.Count);
                // The second loan's schedule ends with a balance shown as plain 0.
                Assert.Equal("0", lvDetail.Items[119].SubItems[4].Text);
            }

            // a folder that can't be written to: the failed save is reported
            using (var form = Ui.OpenMain(Path.Combine(_dir, "missing")))
            {
                Ui.AddLoan(form, LoanType.BenXi, 100000, 0.049, 12);
                string message = null;
                // Close is wrapped in Answer because the failed save opens a message box, which
                // must be closed before Close returns.
                Ui.Answer(form.Close, box => { message = Ui.MessageText(box); box.DialogResult = DialogResult.OK; });
                Assert.StartsWith("文件保存失败", message);
            }
        }

        [Fact]
        public void Delete_AsksFirst_ThenRemovesTheRowAndSelectsItsNeighbour()
        {
            using (var form = Ui.OpenMain(_dir))
            {
                Ui.AddLoan(form, LoanType.BenXi, 100000, 0.049, 12);
                Ui.AddLoan(form, LoanType.BenJin, 200000, 0.049, 24);
                Ui.AddLoan(form, LoanType.BenJin, 300000, 0.049, 36);
                var lvLoan = Ui.Field<ListView>(form, "lvLoan");
                var delete = Ui.Field<ToolStripMenuItem>(form, "cMenuLoan_Del");

                // No keeps all three rows. Yes removes the selected row, the last added 300000
                // loan, and selects the row that is now last, whose 24-month schedule fills the
                // detail list.
                Ui.Answer(delete.PerformClick, box => box.DialogResult = DialogResult.No);
                Assert.Equal(3, lvLoan.Items.Count);

                Ui.Answer(delete.PerformClick, box => box.DialogResult = DialogResult.Yes);
                Assert.Equal(new[] { "100000", "200000" }, Ui.Column(lvLoan, 1));
                Assert.True(lvLoan.Items[1].Selected);
                Assert.Equal(24, Ui.Field<ListView>(form, "lvDetail").Items.Count);

                // The Delete key takes the same confirm-then-remove path as the menu item.
                Ui.Answer(() => Ui.Raise(lvLoan, "OnKeyDown", new KeyEventArgs(Keys.Delete)), box => box.DialogResult = DialogResult.Yes);
                Assert.Equal(new[] { "100000" }, Ui.Column(lvLoan, 1));
            }
        }

        [Fact]
        public void ContextMenu_EnablesItemsBySelectionAndContent()
        {
            using (var form = Ui.OpenMain(_dir))
            {
                var menu = Ui.Field<ContextMenuStrip>(form, "cMenuLoan");
                string[] items = { "cMenuLoan_Open", "cMenuLoan_Del", "cMenuLoan_Clear", "cMenuLoan_Export" };
                Ui.Raise(menu, "OnOpening", new System.ComponentModel.CancelEventArgs());
                // With no rows every item is disabled; with a row but no selection, only Clear and
                // Export are enabled.
                Assert.Equal(new[] { false, false, false, false }, items.Select(n => Ui.Field<ToolStripMenuItem>(form, n).Enabled));

                Ui.AddLoan(form, LoanType.BenXi, 100000, 0.049, 12);
                Ui.Field<ListView>(form, "lvLoan").SelectedItems.Clear();
                Ui.Raise(menu, "OnOpening", new System.ComponentModel.CancelEventArgs());
                Assert.Equal(new[] { false, false, true, true }, items.Select(n => Ui.Field<ToolStripMenuItem>(form, n).Enabled));
            }
        }

        [Fact]
        public void HeaderClicks_SortByNumberUpThenDown_AndMovesReorder()
        {
            using (var form = Ui.OpenMain(_dir))
            {
                // Amounts 20, 100 and 3 have different digit counts, so numeric order and text
                // order disagree.
                Ui.AddLoan(form, LoanType.BenXi, 20, 0.049, 12);
                Ui.AddLoan(form, LoanType.BenXi, 100, 0.049, 12);
                Ui.AddLoan(form, LoanType.BenXi, 3, 0.049, 12);
                var lvLoan = Ui.Field<ListView>(form, "lvLoan");

                Ui.Raise(lvLoan, "OnColumnClick", new ColumnClickEventArgs(1));
                // The first click on column 1 sorts amounts ascending and the second descending.
                Assert.Equal(new[] { "3", "20", "100" }, Ui.Column(lvLoan, 1));
                Ui.Raise(lvLoan, "OnColumnClick", new ColumnClickEventArgs(1));
                Assert.Equal(new[] { "100", "20", "3" }, Ui.Column(lvLoan, 1));

                // dropping the last row onto the first clears the sort and moves it there
                Point target = lvLoan.PointToScreen(new Point(lvLoan.Items[0].Bounds.X + 150, lvLoan.Items[0].Bounds.Y + 2));
                // The drop point is given in screen coordinates because the drop handler converts
                // it back with PointToClient.
                var data = new DataObject(lvLoan.Items[2]);
                Ui.Raise(lvLoan, "OnDragDrop", new DragEventArgs(data, 0, target.X, target.Y, DragDropEffects.Move, DragDropEffects.Move));
                // Dropping row 2 (3) on row 0 puts it on top, giving 3, 100, 20, and clears the
                // sort so later moves hold.
                Assert.Equal(new[] { "3", "100", "20" }, Ui.Column(lvLoan, 1));

                lvLoan.SelectedItems.Clear();
                lvLoan.Items[2].Selected = true;
                // With only row 2 (20) selected, Ctrl+Add moves it up one and Ctrl+Subtract moves
                // it back.
                Ui.Raise(lvLoan, "OnKeyUp", new KeyEventArgs(Keys.Control | Keys.Add));
                Assert.Equal(new[] { "3", "20", "100" }, Ui.Column(lvLoan, 1));
                Ui.Raise(lvLoan, "OnKeyUp", new KeyEventArgs(Keys.Control | Keys.Subtract));
                Assert.Equal(new[] { "3", "100", "20" }, Ui.Column(lvLoan, 1));
            }
        }

        [Fact]
        public void ToolMenu_SaysHideWhileTheDetailShowsAndShowWhileHidden()
        {
            using (var form = Ui.OpenMain(_dir))
            {
                var mTool = Ui.Field<ToolStripMenuItem>(form, "mTool");
                var hide = Ui.Field<ToolStripMenuItem>(form, "mTool_DetailHide");
                var lvLoan = Ui.Field<ListView>(form, "lvLoan");

                // Showing the drop-down raises DropDownOpening, which sets the label from
                // lvDetail's visibility.
                mTool.ShowDropDown();
                Assert.Equal("隐藏明细", hide.Text);

                mTool.HideDropDown();
                hide.PerformClick();
                Assert.False(Ui.Field<ListView>(form, "lvDetail").Visible);
                mTool.ShowDropDown();
                Assert.Equal("显示明细", hide.Text);

                mTool.HideDropDown();
                hide.PerformClick();
                // DoEvents lets the pending layout run before the loan list's width is checked.
                Application.DoEvents();
                Assert.True(Ui.Field<ListView>(form, "lvDetail").Visible);
                Assert.True(lvLoan.Width > 200, "loan list width " + lvLoan.Width);
            }
        }
    }
}
