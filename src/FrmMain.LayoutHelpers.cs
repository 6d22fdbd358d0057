/*
 * Thin static helpers that each take loosely typed object arguments, cast them to the Windows
 * Forms, drawing, text or file type they expect, and make a single call on it. If an argument is
 * of the wrong type, the cast throws InvalidCastException before any work is done. The helpers
 * cover list sorting, drag-and-drop reordering, file dialogs, saving text in a named encoding,
 * menu and tool strip setup, timers, and form layout and configuration.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using FangDaiWin.Utils;

#endregion

namespace FangDaiWin
{
    public partial class FrmMain : Form
    {
        internal static SortOrder GetSorterOrder(object sorter)
        {
            // The argument must be a ListViewColumnSorter, the same object given to
            // SetSorterColumn, so that the order read here matches the column being sorted.
            return ((ListViewColumnSorter) sorter).Order;
        }

        internal static void SetSorterColumn(object sorter, int column)
        {
            ((ListViewColumnSorter) sorter).SortColumn = column;
        }

        /// <summary>
        /// ListView.Sort orders the items with the list's ListViewItemSorter when one is set, so
        /// the sorter's column and order have to be set before this call.
        /// </summary>
        internal static void SortListView(object listView)
        {
            ((ListView) listView).Sort();
        }

        internal static object GetDraggedItem(object args)
        {
            return ((ItemDragEventArgs) args).Item;
        }

        /// <summary>
        /// DoDragDrop blocks until the user drops or cancels and returns the effect actually
        /// performed. DragDropEffects.None means nothing was dropped.
        /// </summary>
        internal static DragDropEffects DoDragDropOn(object control, object data, DragDropEffects effects)
        {
            return ((Control) control).DoDragDrop(data, effects);
        }

        internal static void SetDragEffect(object args, DragDropEffects effect)
        {
            ((DragEventArgs) args).Effect = effect;
        }

        internal static int GetDragX(object args)
        {
            // DragEventArgs coordinates are in screen space, so ControlPointToClient is needed
            // before hit-testing items inside the list.
            return ((DragEventArgs) args).X;
        }

        internal static int GetDragY(object args)
        {
            return ((DragEventArgs) args).Y;
        }

        internal static Point ControlPointToClient(object control, Point point)
        {
            // Converts screen coordinates to client coordinates. For example, screen point
            // (500,300) on a control whose client origin sits at screen (400,200) becomes
            // (100,100).
            return ((Control) control).PointToClient(point);
        }

        internal static void SetItemSelected(object item, bool selected)
        {
            ((ListViewItem) item).Selected = selected;
        }

        internal static object GetDragData(object args)
        {
            return ((DragEventArgs) args).Data;
        }

        internal static Type TypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        internal static object GetDataOfType(object dataObject, Type type)
        {
            // IDataObject.GetData(Type) returns null when the dragged data holds no object of that
            // type, so callers must handle a null result.
            return ((IDataObject) dataObject).GetData(type);
        }

        internal static object CloneItem(object item)
        {
            // The clone belongs to no ListView, so it can be inserted at a new position, while
            // RemoveItem takes the original out of its collection.
            return ((ListViewItem) item).Clone();
        }

        internal static void RemoveItem(object items, object item)
        {
            ((ListView.ListViewItemCollection) items).Remove((ListViewItem) item);
        }

        /// <summary>
        /// The filter text must be in "description|pattern" pairs separated by '|', such as
        /// "Text|*.txt|All|*.*". A malformed string throws ArgumentException.
        /// </summary>
        internal static void SetDialogFilter(object dialog, object filter)
        {
            ((FileDialog) dialog).Filter = (string) filter;
        }

        internal static void SetRestoreDirectory(object dialog, bool restore)
        {
            ((FileDialog) dialog).RestoreDirectory = restore;
        }

        internal static DialogResult ShowDialogOf(object dialog)
        {
            // Shows the dialog modally and returns DialogResult.OK only when the user confirms a
            // choice.
            return ((CommonDialog) dialog).ShowDialog();
        }

        internal static object GetDialogFileName(object dialog)
        {
            // The result is an empty string when no file has been chosen.
            return ((FileDialog) dialog).FileName;
        }

        internal static object AppendLineTo(object builder, object line)
        {
            // Returns the same builder, so further appends can be chained on the result.
            return ((StringBuilder) builder).AppendLine((string) line);
        }

        internal static object FormatString(object format, object args)
        {
            // The args value must be an object[]. A placeholder such as {2} with only two
            // arguments throws FormatException.
            return string.Format((string) format, (object[]) args);
        }

        internal static object TrimString(object text)
        {
            // A null value throws NullReferenceException here rather than returning an empty
            // string.
            return ((string) text).Trim();
        }

        internal static object GetEncodingByName(object name)
        {
            // An unknown encoding name throws ArgumentException.
            return Encoding.GetEncoding((string) name);
        }

        internal static void WriteAllTextTo(object path, object contents, object encoding)
        {
            // Creates the file or overwrites an existing one. The encoding's preamble, such as the
            // UTF-8 byte order mark, is written first, and I/O errors propagate to the caller.
            File.WriteAllText((string) path, (string) contents, (Encoding) encoding);
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception) exception).Message;
        }

        internal static void ExitApplication()
        {
            // Application.Exit raises FormClosing on the open forms, and a handler can cancel it,
            // so the program may keep running after this call.
            Application.Exit();
        }

        /// <summary>
        /// FilterIndex counts from 1: with the two-pair filter above, 2 selects "All".
        /// </summary>
        internal static void SetFilterIndex(object dialog, int index)
        {
            ((FileDialog) dialog).FilterIndex = index;
        }

        internal static void SetMenuItemEnabled(object item, bool enabled)
        {
            ((ToolStripItem) item).Enabled = enabled;
        }

        internal static bool IsControlVisible(object control)
        {
            return ((Control) control).Visible;
        }

        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control) control).Visible = visible;
        }

        internal static void SetControlWidth(object control, int width)
        {
            ((Control) control).Width = width;
        }

        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control) control).Dock = dock;
        }

        internal static object NextListViewItem(object item)
        {
            return GetNextListViewItem(item);
        }

        internal static object GetOwnerListView(object item)
        {
            return ((ListViewItem) item).ListView;
        }

        internal static object GetItemAt(object items, int index)
        {
            // An index outside 0 to Count-1 throws ArgumentOutOfRangeException.
            return ((ListView.ListViewItemCollection) items)[index];
        }

        /// <summary>
        /// Stop has the same effect as setting Enabled to false, so the Tick handler stops firing
        /// until the timer is started again.
        /// </summary>
        internal static void StopTimer(object timer)
        {
            ((Timer) timer).Stop();
        }

        internal static bool StringsDiffer(object first, object second)
        {
            // Compares string values ordinally. A null and an empty string count as different.
            return (string) first != (string) second;
        }

        internal static void DisposeForm(object form, bool disposing)
        {
            ((FrmMain) form).Dispose(disposing);
        }

        internal static void SuspendControlLayout(object control)
        {
            ((Control) control).SuspendLayout();
        }

        internal static void SuspendLayoutOf(object control)
        {
            ((Control) control).SuspendLayout();
        }

        internal static void SetControlFont(object control, object font)
        {
            ((Control) control).Font = (Font) font;
        }

        internal static object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip) toolStrip).Items;
        }

        /// <summary>
        /// The range must be a ToolStripItem[]; an array of any other element type fails the cast.
        /// </summary>
        internal static void AddToolStripItems(object items, object range)
        {
            ((ToolStripItemCollection) items).AddRange((ToolStripItem[]) range);
        }

        internal static void SetControlLocation(object control, Point location)
        {
            ((Control) control).Location = location;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control) control).Name = (string) name;
        }

        internal static void SetControlPadding(object control, Padding padding)
        {
            ((Control) control).Padding = padding;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control) control).Size = size;
        }

        internal static void SetControlTabIndex(object control, int tabIndex)
        {
            ((Control) control).TabIndex = tabIndex;
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control) control).Text = (string) text;
        }

        internal static void SetToolStripItemName(object item, object name)
        {
            ((ToolStripItem) item).Name = (string) name;
        }

        internal static void SetToolStripItemSize(object item, Size size)
        {
            ((ToolStripItem) item).Size = size;
        }

        /// <summary>
        /// DropDownOpening fires just before the drop-down shows, which lets its items be enabled
        /// or disabled according to the current state.
        /// </summary>
        internal static void AddDropDownOpeningHandler(object item, object handler)
        {
            ((ToolStripDropDownItem) item).DropDownOpening += (EventHandler) handler;
        }

        internal static void SetStatusStripPadding(object statusStrip, Padding padding)
        {
            ((StatusStrip) statusStrip).Padding = padding;
        }

        internal static void AddOpeningHandler(object dropDown, object handler)
        {
            ((ToolStripDropDown) dropDown).Opening += (CancelEventHandler) handler;
        }

        internal static object GetResourceObject(object resources, object name)
        {
            return ((ResourceManager) resources).GetObject((string) name);
        }

        internal static void SetToolStripItemImage(object item, object image)
        {
            ((ToolStripItem) item).Image = (Image) image;
        }

        internal static Color GetMagentaColor()
        {
            return Color.Magenta;
        }

        internal static void SetImageTransparentColor(object item, Color color)
        {
            ((ToolStripItem) item).ImageTransparentColor = color;
        }

        internal static object GetControlsOf(object control)
        {
            return ((Control) control).Controls;
        }

        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection) controls).Add((Control) control);
        }

        internal static void SetContextMenuStrip(object control, object menu)
        {
            ((Control) control).ContextMenuStrip = (ContextMenuStrip) menu;
        }

        internal static void SetFullRowSelect(object listView, bool fullRowSelect)
        {
            ((ListView) listView).FullRowSelect = fullRowSelect;
        }

        internal static void SetMultiSelect(object listView, bool multiSelect)
        {
            ((ListView) listView).MultiSelect = multiSelect;
        }

        internal static void SetCompatibleStateImageBehavior(object listView, bool value)
        {
            ((ListView) listView).UseCompatibleStateImageBehavior = value;
        }

        internal static void SetListViewView(object listView, View view)
        {
            ((ListView) listView).View = view;
        }

        internal static void SetSplitterTabStop(object splitter, bool tabStop)
        {
            ((Splitter) splitter).TabStop = tabStop;
        }

        internal static void SetSmallImageList(object listView, object imageList)
        {
            ((ListView) listView).SmallImageList = (ImageList) imageList;
        }

        /// <summary>
        /// The image stream fills the list's images, so it must be set before SetImageKeyName names
        /// them by index.
        /// </summary>
        internal static void SetImageStream(object imageList, object stream)
        {
            ((ImageList) imageList).ImageStream = (ImageListStreamer) stream;
        }

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        internal static void SetImageListTransparentColor(object imageList, Color color)
        {
            ((ImageList) imageList).TransparentColor = color;
        }

        internal static object GetImages(object imageList)
        {
            return ((ImageList) imageList).Images;
        }

        internal static void SetImageKeyName(object images, int index, object name)
        {
            ((ImageList.ImageCollection) images).SetKeyName(index, (string) name);
        }

        internal static void SetTimerEnabled(object timer, bool enabled)
        {
            ((Timer) timer).Enabled = enabled;
        }

        internal static void SetTimerInterval(object timer, int interval)
        {
            ((Timer) timer).Interval = interval;
        }

        internal static void AddTimerTickHandler(object timer, object handler)
        {
            ((Timer) timer).Tick += (EventHandler) handler;
        }

        internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl) container).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl) container).AutoScaleMode = mode;
        }

        internal static void SetClientSize(object form, Size size)
        {
            ((Form) form).ClientSize = size;
        }

        internal static object GetFormControls(object control)
        {
            return ((Control) control).Controls;
        }

        internal static void SetFormIcon(object form, object icon)
        {
            ((Form) form).Icon = (Icon) icon;
        }

        internal static void SetMainMenuStrip(object form, object menuStrip)
        {
            ((Form) form).MainMenuStrip = (MenuStrip) menuStrip;
        }

        internal static void SetFormMargin(object form, Padding margin)
        {
            ((Form) form).Margin = margin;
        }

        internal static void SetFormName(object control, object name)
        {
            ((Control) control).Name = (string) name;
        }

        internal static void SetWindowState(object form, FormWindowState state)
        {
            ((Form) form).WindowState = state;
        }

        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form) form).FormClosing += (FormClosingEventHandler) handler;
        }

        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form) form).Load += (EventHandler) handler;
        }

        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control) control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control) control).PerformLayout();
        }

        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((Control) control).ResumeLayout(performLayout);
        }

        internal static void PerformFormLayout(object control)
        {
            ((Control) control).PerformLayout();
        }
    }
}
