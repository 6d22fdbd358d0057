/*
 * Compares two ListView rows by the text in column SortColumn. When both texts parse as doubles
 * after trailing percent signs are trimmed, they are compared as numbers; otherwise they are
 * compared as strings. Descending negates the result, and None reports every pair equal.
 */
using System.Collections;
using System.Windows.Forms;

namespace FangDaiWin
{
    /// <summary>
    /// 按列排序: 数值按大小, 其余按文本
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// 排序的列
        /// </summary>
        public int SortColumn { get; set; }

        /// <summary>
        /// 排序方向
        /// </summary>
        public SortOrder Order { get; set; }

        public int Compare(object x, object y)
        {
            if (Order == SortOrder.None)
            {
                return 0;
            }
            string textX = ((ListViewItem)x).SubItems[SortColumn].Text;
            string textY = ((ListViewItem)y).SubItems[SortColumn].Text;
            double numberX, numberY;
            int result;
            // Numeric order applies only if both texts parse: 3, 20, 100 stay in that order rather
            // than text order 100, 20, 3, and 4.9% compares as 4.9.
            if (double.TryParse(textX.TrimEnd('%'), out numberX) && double.TryParse(textY.TrimEnd('%'), out numberY))
            {
                result = numberX.CompareTo(numberY);
            }
            else
            {
                result = string.Compare(textX, textY);
            }
            return Order == SortOrder.Descending ? -result : result;
        }
    }
}
