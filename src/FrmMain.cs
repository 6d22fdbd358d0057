/*
 * Keeps a list of saved loan calculations in a list view, loading them at startup from a
 * tab-separated loans.txt in the application's DataDirectory and writing them back through a
 * temporary file. Each list item carries its LoanInfo in Tag, and saving reads only those Tag
 * objects, so the file's eight-field line format is defined jointly by getLineFromLoanInfo and
 * getLoanInfoFromLine. On load the form builds the columns and wires handlers, fills the list,
 * builds a drop-down of web links, and starts a background thread that stores upgrade details in
 * volatile fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using FangDaiWin.Model;
using FangDaiWin.Properties;
using System.IO;
using System.Threading;
using FangDaiWin.Utils;

namespace FangDaiWin
{
	public partial class FrmMain : Form
	{
		public FrmMain()
		{
			InitializeComponent();
			lvwColumnSorter = new ListViewColumnSorter();
			// initLoansData sets Order back to None on every reload as well.
			lvwColumnSorter.Order = SortOrder.None;
			lvLoan.ListViewItemSorter = lvwColumnSorter;
			// Start as empty strings rather than null; the upgrade thread replaces them only when
			// an upgrade is reported.
			_upgradeUrl = "";
			_message = "";
		}

		private void initLoansData()
		{
			string path = (string)AppDomain.CurrentDomain.GetData("DataDirectory") + "/loans.txt";
			// Clearing first means a reload replaces the items instead of appending duplicates; a
			// missing file leaves the list empty.
			lvLoan.Items.Clear();
			lvwColumnSorter.Order = SortOrder.None;
			if (!File.Exists(path))
				return;
			using (StreamReader sr = new StreamReader(path, Encoding.UTF8))
			{
				string strLine;
				while ((strLine = sr.ReadLine()) != null)
				{
					// A line with fewer than eight non-empty fields or non-numeric text throws
					// from getLoanInfoFromLine, and nothing here catches it.
					LoanInfo loanInfo = getLoanInfoFromLine(strLine);
					ListViewItem lvi = newListViewItem(loanInfo);
					lvLoan.Items.Add(lvi);
				}
			}
		}

		private void saveLoansData()
		{
			try
			{
				string fn = (string)AppDomain.CurrentDomain.GetData("DataDirectory") + "/loans.txt";
				// Writing to a .tmp file first leaves the existing loans.txt untouched if writing
				// fails partway.
				string tmp = fn + ".tmp";
				using (FileStream fs = new FileStream(tmp, FileMode.Create))
				using (StreamWriter sw = new StreamWriter(fs))
				{
					// Items are written in their current display order, so a sorted view is saved
					// in that sorted order.
					foreach (ListViewItem lvi in lvLoan.Items)
					{
						LoanInfo loanInfo = (LoanInfo)lvi.Tag;
						sw.WriteLine(getLineFromLoanInfo(loanInfo));
					}
					sw.Close();
				}
				// File.Move throws when the target exists, so the old file is deleted first.
				if (File.Exists(fn))
					File.Delete(fn);
				File.Move(tmp, fn);
			}
			catch (Exception ex)
			{
				// Any failure is reported to the user and not rethrown, so callers continue as if
				// the save finished.
				MessageBox.Show(string.Format(Resources.FileDialogFileSaveFailedFmt, ex.Message, Resources.FileDialogSaveFailedESuffix), Resources.StringNotice, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private string getLineFromLoanInfo(LoanInfo loanInfo)
		{
			// Field order here must match the indices 0–7 read back in getLoanInfoFromLine.
			return loanInfo.Type.ToString() + "\t" +
				loanInfo.Loan.ToString() + "\t" +
				loanInfo.Months.ToString() + "\t" +
				loanInfo.Rate + "\t" +
				loanInfo.FirstMonth + "\t" +
				loanInfo.Decline.ToString() + "\t" +
				loanInfo.Interest + "\t" +
				loanInfo.Total.ToString();
		}

		private LoanInfo getLoanInfoFromLine(string strLine)
		{
			LoanInfo loanInfo = new LoanInfo();
			// RemoveEmptyEntries drops empty fields, so an empty value shifts every later field
			// down one index.
			string[] values = strLine.Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
			// Any type text other than BenXi's name becomes BenJin; for example, the line
			// "BenXi\t100000\t240\t..." gives Type BenXi, Loan 100000 and Months 240.
			loanInfo.Type = values[0] == LoanType.BenXi.ToString() ? LoanType.BenXi : LoanType.BenJin;
			loanInfo.Loan = double.Parse(values[1]);
			loanInfo.Months = Int32.Parse(values[2]);
			loanInfo.Rate = double.Parse(values[3]);
			loanInfo.FirstMonth = double.Parse(values[4]);
			loanInfo.Decline = double.Parse(values[5]);
			loanInfo.Interest = double.Parse(values[6]);
			loanInfo.Total = double.Parse(values[7]);
			return loanInfo;
		}

		private void FrmMain_Load(object sender, EventArgs e)
		{
			initLoanListView();
			initLoanDetailListView();
			initLoansData();
			initMoreOnlines();
			// The thread runs off the UI thread and touches no controls, only the two volatile
			// fields.
			new Thread(new ThreadStart(upgradeCheckService)).Start();
		}

		private void upgradeCheckService()
		{
			string link = "", message = "";
			// The fields change only when NeedUpGrade returns true; otherwise they stay empty.
			if (HtmlHelper.NeedUpGrade(1, ref link, ref message))
			{
				_upgradeUrl = link;
				_message = message;
			}
		}

		#region 关联网站

		private void initMoreOnlines()
		{
			// Clearing first keeps repeated calls from duplicating menu entries.
			btnMoreOnlines.DropDownItems.Clear();
			// Dictionary.Add throws on a repeated key, so display names must be unique, though
			// URLs may repeat.
			Dictionary<string, string> webList = new Dictionary<string, string>();
			webList.Add("国网房贷计算器", "http://fang.loan.ifeng.com/");
			webList.Add("驼妈房贷计算器", "http://www.tmsf.com/");
			webList.Add("幸福房贷计算器", "http://calc.example/");
			webList.Add("温岭房贷计算器", "http://calc.example/");
			webList.Add("台州房贷计算器", "http://calc.example/");
			webList.Add("房贷游戏开发进度", "http://tracker.example/browse/FD-16");
			webList.Add("苦乐人生", "http://blog.example/");

			foreach (string key in webList.Keys)
			{
				ToolStripMenuItem moItem = new ToolStripMenuItem();
				moItem.Text = key;
				// The URL rides in Tag and is read back by onlineCalcMenuItem_Click.
				moItem.Tag = webList[key];
				moItem.Click += new EventHandler(onlineCalcMenuItem_Click);
				btnMoreOnlines.DropDownItems.Add(moItem);
			}
		}

		private void onlineCalcMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				ToolStripMenuItem ts = (ToolStripMenuItem)sender;
				// Process.Start with a URL string hands it to the shell's default handler; any
				// failure is silently ignored.
				System.Diagnostics.Process.Start((string)ts.Tag);
			}
			catch { return; }
			finally { this.Cursor = Cursors.Default; }
		}

		#endregion

		#region 贷款相关的设置
		private void initLoanListView()
		{
			// Eight columns, in the same order as the saved file fields.
			lvLoan.Columns.Clear();
			ColumnHeader ch;
			ch = new ColumnHeader(); ch.Text = "贷款类型"; ch.Width = 100; ch.TextAlign = HorizontalAlignment.Right; lvLoan.Columns.Add(ch);
			ch = new ColumnHeader(); ch.Text = "贷款金额(元)"; ch.Width = 100; ch.TextAlign = HorizontalAlignment.Right; lvLoan.Columns.Add(ch);
			ch = new ColumnHeader(); ch.Text = "总月份"; ch.Width = 100; ch.TextAlign = HorizontalAlignment.Right; lvLoan.Columns.Add(ch);
			ch = new ColumnHeader(); ch.Text = "年利率(%)"; ch.Width = 100; ch.TextAlign = HorizontalAlignment.Right; lvLoan.Columns.Add(ch);
			ch = new ColumnHeader(); ch.Text = "首月月供"; ch.Width = 100; ch.TextAlign = HorizontalAlignment.Right; lvLoan.Columns.Add(ch);
			ch = new ColumnHeader(); ch.Text = "每月递减"; ch.Width = 100; ch.TextAlign = HorizontalAlignment.Right; lvLoan.Columns.Add(ch);
			ch = new ColumnHeader(); ch.Text = "总利息"; ch.Width = 100; ch.TextAlign = HorizontalAlignment.Right; lvLoan.Columns.Add(ch);
			ch = new ColumnHeader(); ch.Text = "还款总额"; ch.Width = 100; ch.TextAlign = HorizontalAlignment.Right; lvLoan.Columns.Add(ch);
			// Runs once from FrmMain_Load; a second call would subscribe each handler again.
			lvLoan.MouseDoubleClick += new MouseEventHandler(LvLoan_MouseDoubleClick);
			lvLoan.AllowDrop = true;
			lvLoan.ItemDrag += new ItemDragEventHandler(lvLoan_ItemDrag);
			lvLoan.DragEnter += new DragEventHandler(lvLoan_DragEnter);
			lvLoan.DragDrop += new DragEventHandler(lvLoan_DragDrop);
			lvLoan.DragOver += new DragEventHandler(lvLoan_DragOver);
			lvLoan.ColumnClick += new ColumnClickEventHandler(lvLoan_ColumnClick);
			lvLoan.KeyDown += new KeyEventHandler(lvLoan_KeyDown);
			lvLoan.KeyUp += new KeyEventHandler(lvLoan_KeyUp);
			lvLoan.SelectedIndexChanged += new EventHandler(lvLoan_SelectedIndexChanged);
		}
		#endregion

		private ListViewColumnSorter lvwColumnSorter;
		/// <summary>
		/// These fields are volatile so values written by the upgrade thread are visible to reads
		/// on the UI thread.
		/// </summary>
		private volatile string _upgradeUrl;
		private volatile string _message;
		private volatile int _timerIndex;
		private IContainer components;
		private MenuStrip menuStrip1;
		private StatusStrip statusStrip1;
		private ToolStripMenuItem mFile;
		private ToolStripMenuItem mFile_Exit;
		private ToolStripMenuItem mHelp;
		private ContextMenuStrip cMenuLoan;
		private ToolStripMenuItem cMenuLoan_Del;
		private ToolStripMenuItem cMenuLoan_Clear;
		private ToolStripMenuItem cMenuLoan_Export;
		private ToolStripMenuItem mHelp_Home;
		private ToolStripStatusLabel toolStripStatusLabel1;
		private ContextMenuStrip cMenuDetail;
		private ToolStripMenuItem cMenuDetail_Export;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStrip toolStrip1;
		private ToolStripButton btnNew;
		private Panel panel1;
		private ListView lvDetail;
		private Splitter splitter1;
		private ListView lvLoan;
		private ToolStripMenuItem cMenuLoan_Open;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton toolStripButton2;
		private ToolStripDropDownButton btnMoreOnlines;
		private ImageList imageList1;
		private ToolStripMenuItem mTool;
		private ToolStripMenuItem mTool_DetailHide;
		private System.Windows.Forms.Timer timerUpgrade;
	}
}
