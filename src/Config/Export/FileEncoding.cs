/*
 * Writes text to a file in an encoding looked up by its name, with GB2312 kept as a named choice.
 */
using System.IO;
using System.Text;

namespace FangDaiWin.Config.Export
{
    /// <summary>
    /// 导出文件的编码
    /// </summary>
    public class FileEncoding
    {
        public const string GB2312 = "GB2312";

        public static void WriteAllText(string path, string contents, string encodingName)
        {
            File.WriteAllText(path, contents, Encoding.GetEncoding(encodingName));
        }
    }
}
