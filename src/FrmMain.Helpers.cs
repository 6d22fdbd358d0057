/*
 * Thin static wrappers, most taking their operands as object and casting them back to a WinForms,
 * IO, threading or loan-model type before one member call or property access. They let FrmMain
 * reach list views, tool strips, files, readers and writers, enumerators and the fields of
 * LoanInfo and LoanMonthInfo through untyped calls. Every method carries NoInlining, so each stays
 * a distinct call instead of being merged into its caller. A wrong argument type fails at the cast
 * with InvalidCastException. No method keeps state of its own. Call order follows the wrapped API,
 * such as MoveNext before Current and BeginUpdate paired with EndUpdate.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FangDaiWin.BLL;
using FangDaiWin.Model;
using FangDaiWin.Utils;

namespace FangDaiWin
{
    public partial class FrmMain : Form
    {
		/// <summary>
		/// Makes one parameterless call to LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.Q6wUvqWzPX3f2 and
		/// returns nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.Q6wUvqWzPX3f2();
		}

		/// <summary>
		/// The sorter must really be a ListViewColumnSorter, otherwise the cast throws before Order
		/// is touched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSorterOrder(object sorter, SortOrder value)
		{
			((ListViewColumnSorter)sorter).Order = value;
		}

		/// <summary>
		/// Assigning a comparer that differs from the current one makes the ListView sort its items
		/// again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetListViewItemSorter(object listView, object comparer)
		{
			((ListView)listView).ListViewItemSorter = (IComparer)comparer;
		}

		/// <summary>
		/// Returns a constant; because inlining is disabled, a caller branching on it decides at
		/// run time rather than having the branch folded away.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		/// <summary>
		/// Counterpart of AlwaysTrue that always yields false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		/// <summary>
		/// StartupPath is the folder of the running executable, so combining it with a file name
		/// gives a path beside the program whatever the current directory is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStartupPath()
		{
			return Application.StartupPath;
		}

		/// <summary>
		/// Forwards index unchanged to PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY and returns
		/// its result as object, with no range or type check here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceString(int index)
		{
			return PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(index);
		}

		/// <summary>
		/// Path.Combine inserts a separator when needed, so "a" and "b.txt" give "a\b.txt" on
		/// Windows. If path2 is rooted, path1 is dropped, and a null argument throws
		/// ArgumentNullException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CombinePath(object path1, object path2)
		{
			return Path.Combine((string)path1, (string)path2);
		}

		/// <summary>
		/// Returns the live collection, not a copy, so later Add, Remove or Clear through it change
		/// the visible list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListViewItems(object listView)
		{
			return ((ListView)listView).Items;
		}

		/// <summary>
		/// Clear removes every row but leaves the column headers in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearListViewItems(object items)
		{
			((ListView.ListViewItemCollection)items).Clear();
		}

		/// <summary>
		/// File.Exists returns false instead of throwing for null, empty or malformed paths and
		/// when access is denied, so false does not prove the file is absent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			return File.Exists((string)path);
		}

		/// <summary>
		/// Encoding.Default depends on runtime and machine: the ANSI code page under .NET
		/// Framework, UTF-8 under .NET Core and later.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultEncoding()
		{
			return Encoding.Default;
		}

		/// <summary>
		/// Returns the same item that was added; an item already owned by a ListView cannot be
		/// added again and throws ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddListViewItem(object items, object item)
		{
			return ((ListView.ListViewItemCollection)items).Add((ListViewItem)item);
		}

		/// <summary>
		/// Returns null at end of input, which is how a read loop knows to stop; a blank line comes
		/// back as an empty string, not null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadLine(object reader)
		{
			return ((TextReader)reader).ReadLine();
		}

		/// <summary>
		/// For a stream, reader or writer, Dispose also releases the underlying file handle.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}

		/// <summary>
		/// File.Delete does nothing when the file is absent, but throws DirectoryNotFoundException
		/// when its folder is missing and IOException when the file is in use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteFile(object path)
		{
			File.Delete((string)path);
		}

		/// <summary>
		/// File.OpenWrite creates the file if needed and opens an existing one at position zero
		/// without truncating it, write-only. The caller owns the returned FileStream and must
		/// dispose it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object OpenFileForWrite(object path)
		{
			return File.OpenWrite((string)path);
		}

		/// <summary>
		/// The new enumerator starts before the first item, so MoveNext must succeed before Current
		/// is read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListViewItemsEnumerator(object items)
		{
			return ((ListView.ListViewItemCollection)items).GetEnumerator();
		}

		/// <summary>
		/// Current is the element reached by the last MoveNext that returned true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorCurrent(object enumerator)
		{
			return ((IEnumerator)enumerator).Current;
		}

		/// <summary>
		/// Tag holds whatever object was attached earlier, such as a LoanInfo; the type is not
		/// checked, so callers cast it themselves.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListViewItemTag(object item)
		{
			return ((ListViewItem)item).Tag;
		}

		/// <summary>
		/// Writes the text followed by the writer's NewLine sequence; null text writes only the
		/// line break.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteLine(object writer, object text)
		{
			((TextWriter)writer).WriteLine((string)text);
		}

		/// <summary>
		/// Returns false once the enumerator has passed the last element, ending the loop.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNext(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		/// <summary>
		/// For a StreamWriter, Close flushes buffered text before releasing the file, so text not
		/// yet flushed is lost if Close is never reached.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseWriter(object writer)
		{
			((TextWriter)writer).Close();
		}

		/// <summary>
		/// This LoanInfo getter and the ones below each read one property. Rate is the fraction
		/// that FrmLoan stores, the percent divided by 100, so 4.9% reads as 0.049.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static LoanType GetLoanType(object loanInfo)
		{
			return ((LoanInfo)loanInfo).Type;
		}

		/// <summary>
		/// string.Concat over objects calls ToString on each and treats null as empty; 12, "/", 360
		/// give "12/360".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatObjects(object first, object second, object third)
		{
			return string.Concat(first, second, third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetLoanAmount(object loanInfo)
		{
			return ((LoanInfo)loanInfo).Loan;
		}

		/// <summary>
		/// Unlike ConcatObjects, each argument must be a string or null, or the cast throws; null
		/// counts as empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings3(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLoanMonths(object loanInfo)
		{
			return ((LoanInfo)loanInfo).Months;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetLoanRate(object loanInfo)
		{
			return ((LoanInfo)loanInfo).Rate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetLoanInterest(object loanInfo)
		{
			return ((LoanInfo)loanInfo).Interest;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetLoanTotal(object loanInfo)
		{
			return ((LoanInfo)loanInfo).Total;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetLoanFirstMonth(object loanInfo)
		{
			return ((LoanInfo)loanInfo).FirstMonth;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetLoanDecline(object loanInfo)
		{
			return ((LoanInfo)loanInfo).Decline;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings2(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		/// <summary>
		/// With RemoveEmptyEntries, adjacent separators give no empty fields: "a,,b" split on ','
		/// yields "a" and "b", while None yields "a", "" and "b".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitString(object text, object separators, StringSplitOptions options)
		{
			return ((string)text).Split((char[])separators, options);
		}

		/// <summary>
		/// String == compares values ordinally and case-sensitively; two nulls are equal, while
		/// null against any string is false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object first, object second)
		{
			return (string)first == (string)second;
		}

		/// <summary>
		/// Each setter from here writes one LoanInfo property as given, with no validation or
		/// recalculation.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLoanType(object loanInfo, LoanType value)
		{
			((LoanInfo)loanInfo).Type = value;
		}

		/// <summary>
		/// double.Parse follows the current culture's decimal separator. Malformed text throws
		/// FormatException and null throws ArgumentNullException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ParseDouble(object text)
		{
			return double.Parse((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLoanAmount(object loanInfo, double value)
		{
			((LoanInfo)loanInfo).Loan = value;
		}

		/// <summary>
		/// int.Parse accepts "360" but throws FormatException for "360.0" and OverflowException
		/// beyond the int range.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseInt(object text)
		{
			return int.Parse((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLoanMonths(object loanInfo, int value)
		{
			((LoanInfo)loanInfo).Months = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLoanRate(object loanInfo, double value)
		{
			((LoanInfo)loanInfo).Rate = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLoanInterest(object loanInfo, double value)
		{
			((LoanInfo)loanInfo).Interest = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLoanTotal(object loanInfo, double value)
		{
			((LoanInfo)loanInfo).Total = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLoanFirstMonth(object loanInfo, double value)
		{
			((LoanInfo)loanInfo).FirstMonth = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLoanDecline(object loanInfo, double value)
		{
			((LoanInfo)loanInfo).Decline = value;
		}

		/// <summary>
		/// Thread.Start throws ThreadStateException if the thread was already started; its body
		/// runs off the UI thread, so it must not touch controls directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartThread(object thread)
		{
			((Thread)thread).Start();
		}

		/// <summary>
		/// The item must be a ToolStripDropDownItem, such as a menu item or drop-down button; the
		/// live child collection is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDropDownItems(object item)
		{
			return ((ToolStripDropDownItem)item).DropDownItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearToolStripItems(object items)
		{
			((ToolStripItemCollection)items).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemText(object item, object text)
		{
			((ToolStripItem)item).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemTag(object item, object tag)
		{
			((ToolStripItem)item).Tag = tag;
		}

		/// <summary>
		/// Each call adds another subscription, so attaching the same handler twice makes it run
		/// twice per click; the Add* event helpers below behave the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToolStripItemClick(object item, object handler)
		{
			((ToolStripItem)item).Click += (EventHandler)handler;
		}

		/// <summary>
		/// Returns the index at which the item landed in the collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddToolStripItem(object items, object item)
		{
			return ((ToolStripItemCollection)items).Add((ToolStripItem)item);
		}

		/// <summary>
		/// The wait cursor stays until the cursor is set back, for example with GetDefaultCursor
		/// and SetControlCursor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWaitCursor()
		{
			return Cursors.WaitCursor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlCursor(object control, object cursor)
		{
			((Control)control).Cursor = (Cursor)cursor;
		}

		/// <summary>
		/// Returns whatever SetToolStripItemTag stored, so one shared click handler can tell which
		/// item was clicked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolStripItemTag(object item)
		{
			return ((ToolStripItem)item).Tag;
		}

		/// <summary>
		/// Process.Start can return null when no new process is started, for example when an
		/// existing one is reused.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object StartProcess(object fileName)
		{
			return Process.Start((string)fileName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultCursor()
		{
			return Cursors.Default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListViewColumns(object listView)
		{
			return ((ListView)listView).Columns;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearColumns(object columns)
		{
			((ListView.ColumnHeaderCollection)columns).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnText(object column, object text)
		{
			((ColumnHeader)column).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnTextAlign(object column, HorizontalAlignment alignment)
		{
			((ColumnHeader)column).TextAlign = alignment;
		}

		/// <summary>
		/// Width is in pixels; in WinForms, -1 sizes the column to its longest item and -2 sizes it
		/// to its header text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnWidth(object column, int width)
		{
			((ColumnHeader)column).Width = width;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddColumn(object columns, object column)
		{
			return ((ListView.ColumnHeaderCollection)columns).Add((ColumnHeader)column);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddMouseDoubleClick(object control, object handler)
		{
			((Control)control).MouseDoubleClick += (MouseEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddSelectedIndexChanged(object listView, object handler)
		{
			((ListView)listView).SelectedIndexChanged += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddColumnClick(object listView, object handler)
		{
			((ListView)listView).ColumnClick += (ColumnClickEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddKeyUp(object control, object handler)
		{
			((Control)control).KeyUp += (KeyEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddKeyDown(object control, object handler)
		{
			((Control)control).KeyDown += (KeyEventHandler)handler;
		}

		/// <summary>
		/// AllowDrop must be true for DragEnter, DragOver and DragDrop to be raised on the control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowDrop(object control, bool value)
		{
			((Control)control).AllowDrop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddItemDrag(object listView, object handler)
		{
			((ListView)listView).ItemDrag += (ItemDragEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDragEnter(object control, object handler)
		{
			((Control)control).DragEnter += (DragEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDragDrop(object control, object handler)
		{
			((Control)control).DragDrop += (DragEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDragOver(object control, object handler)
		{
			((Control)control).DragOver += (DragEventHandler)handler;
		}

		/// <summary>
		/// With false, selected rows stay highlighted while the list lacks focus, as the designer
		/// already sets for both lists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHideSelection(object listView, bool value)
		{
			((ListView)listView).HideSelection = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetListViewItemText(object item, object text)
		{
			((ListViewItem)item).Text = (string)text;
		}

		/// <summary>
		/// ImageIndex points into the list view's SmallImageList; -1 shows no image.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetListViewItemImageIndex(object item, int imageIndex)
		{
			((ListViewItem)item).ImageIndex = imageIndex;
		}

		/// <summary>
		/// SubItems[0] is the item's own text, so the first added sub-item sits at index 1, under
		/// the second column.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSubItems(object item)
		{
			return ((ListViewItem)item).SubItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddSubItem(object subItems, object text)
		{
			return ((ListViewItem.ListViewSubItemCollection)subItems).Add((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetListViewItemTag(object item, object tag)
		{
			((ListViewItem)item).Tag = tag;
		}

		/// <summary>
		/// Index 0 is the item's Text; an index past the last sub-item throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSubItem(object subItems, int index)
		{
			return ((ListViewItem.ListViewSubItemCollection)subItems)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSubItemText(object subItem, object text)
		{
			((ListViewItem.ListViewSubItem)subItem).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMonthIndex(object monthInfo)
		{
			return ((LoanMonthInfo)monthInfo).Index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetMonthTotal(object monthInfo)
		{
			return ((LoanMonthInfo)monthInfo).Total;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetMonthInterest(object monthInfo)
		{
			return ((LoanMonthInfo)monthInfo).Interest;
		}

		/// <summary>
		/// Reads the property spelled Captial, and GetMonthLeftCapital reads LeftCaptial, as the
		/// model names them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetMonthCapital(object monthInfo)
		{
			return ((LoanMonthInfo)monthInfo).Captial;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetMonthLeftCapital(object monthInfo)
		{
			return ((LoanMonthInfo)monthInfo).LeftCaptial;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedItems(object listView)
		{
			return ((ListView)listView).SelectedItems;
		}

		/// <summary>
		/// Count is zero when nothing is selected, so it has to be checked before GetSelectedItem
		/// with index 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSelectedCount(object selectedItems)
		{
			return ((ListView.SelectedListViewItemCollection)selectedItems).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedItem(object selectedItems, int index)
		{
			return ((ListView.SelectedListViewItemCollection)selectedItems)[index];
		}

		/// <summary>
		/// X and Y are client coordinates of the control that raised the event, which is what
		/// GetItemAt expects.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMouseX(object mouseEventArgs)
		{
			return ((MouseEventArgs)mouseEventArgs).X;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMouseY(object mouseEventArgs)
		{
			return ((MouseEventArgs)mouseEventArgs).Y;
		}

		/// <summary>
		/// GetItemAt returns null where no row lies, such as a click in empty space below the last
		/// row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemAt(object listView, int x, int y)
		{
			return ((ListView)listView).GetItemAt(x, y);
		}

		/// <summary>
		/// ShowDialog blocks until the form closes and returns its DialogResult. In FrmLoan, OK is
		/// set only after every field validates.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowDialogForm(object form)
		{
			return ((Form)form).ShowDialog();
		}

		/// <summary>
		/// For a FrmLoan built with the parameterless constructor, LoanInfo stays null unless OK
		/// passed validation, so DialogResult has to be checked first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFormLoan(object frmLoan)
		{
			return ((FrmLoan)frmLoan).LoanInfo;
		}

		/// <summary>
		/// FrmLoan calls LoanManager.Calc only after setting Type, Loan, Rate and Months, and the
		/// same order applies here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CalcLoan(object loanInfo)
		{
			LoanManager.Calc((LoanInfo)loanInfo);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Keys GetKeyCode(object keyEventArgs)
		{
			return ((KeyEventArgs)keyEventArgs).KeyCode;
		}

		/// <summary>
		/// Returns the button the user pressed, such as DialogResult.Yes with YesNo buttons.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show((string)text, (string)caption, buttons, icon);
		}

		/// <summary>
		/// Remove detaches the item from the ListView that holds it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveListViewItem(object item)
		{
			((ListViewItem)item).Remove();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsShiftPressed(object keyEventArgs)
		{
			return ((KeyEventArgs)keyEventArgs).Shift;
		}

		/// <summary>
		/// BeginUpdate stops redrawing until the matching EndUpdate, so the two must be paired or
		/// the list stays frozen.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginListViewUpdate(object listView)
		{
			((ListView)listView).BeginUpdate();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedItemsEnumerator(object selectedItems)
		{
			return ((ListView.SelectedListViewItemCollection)selectedItems).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListViewItemIndex(object item)
		{
			return ((ListViewItem)item).Index;
		}

		/// <summary>
		/// RemoveAt shifts later rows down by one. Moving row 2 of eight to index 5 by removing and
		/// then inserting places it just before the row that was at index 6.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveListViewItemAt(object items, int index)
		{
			((ListView.ListViewItemCollection)items).RemoveAt(index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InsertListViewItem(object items, int index, object item)
		{
			return ((ListView.ListViewItemCollection)items).Insert(index, (ListViewItem)item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndListViewUpdate(object listView)
		{
			((ListView)listView).EndUpdate();
		}

		/// <summary>
		/// Focus returns false when the control cannot take focus, such as when it is hidden or
		/// disabled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FocusControl(object control)
		{
			return ((Control)control).Focus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListViewItemCount(object items)
		{
			return ((ListView.ListViewItemCollection)items).Count;
		}

		/// <summary>
		/// Comparing the clicked column with GetSortColumn's result tells whether the same header
		/// was clicked again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetClickedColumn(object columnClickEventArgs)
		{
			return ((ColumnClickEventArgs)columnClickEventArgs).Column;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSortColumn(object sorter)
		{
			return ((ListViewColumnSorter)sorter).SortColumn;
		}
	}
}
