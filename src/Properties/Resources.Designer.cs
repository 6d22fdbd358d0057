#region

using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

#endregion

namespace FangDaiWin.Properties
{
    /// <summary>
    ///     A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    [CompilerGenerated]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        ///     Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan =
                        new ResourceManager("FangDaiWin.Properties.Resources",
                            typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        /// <summary>
        ///     Overrides the current thread's CurrentUICulture property for all
        ///     resource lookups using this strongly typed resource class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        /// <summary>
        ///     Looks up a localized string similar to 文件保存失败：{0}{1}.
        /// </summary>
        internal static string FileDialogFileSaveFailedFmt => ResourceManager.GetString("FileDialogFileSaveFailedFmt", resourceCulture);

        /// <summary>
        ///     Looks up a localized string similar to 文本文件(*.txt)|*.txt|所有文件(*.*)|*.*.
        /// </summary>
        internal static string FileDialogFilter => ResourceManager.GetString("FileDialogFilter", resourceCulture);

        /// <summary>
        ///     Looks up a localized string similar to ，请检查文件路径是否可写。.
        /// </summary>
        internal static string FileDialogSaveFailedESuffix => ResourceManager.GetString("FileDialogSaveFailedESuffix", resourceCulture);

        /// <summary>
        ///     Looks up a localized string similar to 等额本息.
        /// </summary>
        internal static string StringCommercial => ResourceManager.GetString("StringCommercial", resourceCulture);

        /// <summary>
        ///     Looks up a localized string similar to 隐藏明细.
        /// </summary>
        internal static string StringDetailMenuHide => ResourceManager.GetString("StringDetailMenuHide", resourceCulture);

        /// <summary>
        ///     Looks up a localized string similar to 显示明细.
        /// </summary>
        internal static string StringDetailMenuShow => ResourceManager.GetString("StringDetailMenuShow", resourceCulture);

        /// <summary>
        ///     Looks up a localized string similar to 等额本金.
        /// </summary>
        internal static string StringFund => ResourceManager.GetString("StringFund", resourceCulture);

        /// <summary>
        ///     Looks up a localized string similar to {0} {1:0.##} {2} {3:0.##%} {4:0.##} {5:0.##} {6:0.##} {7:0.##}.
        /// </summary>
        internal static string StringLoanExportFmt => ResourceManager.GetString("StringLoanExportFmt", resourceCulture);

        /// <summary>
        ///     Looks up a localized string similar to 还款方式 贷款金额(元) 总月份 年利率 首月月供 每月递减 总利息 还款总额.
        /// </summary>
        internal static string StringLoanExportTitle => ResourceManager.GetString("StringLoanExportTitle", resourceCulture);

        /// <summary>
        ///     Looks up a localized string similar to {0} {1} {2} {3} {4}.
        /// </summary>
        internal static string StringLoanMonthExportFmt => ResourceManager.GetString("StringLoanMonthExportFmt", resourceCulture);

        /// <summary>
        ///     Looks up a localized string similar to 期号 月还款本金 月还款利息 月还款额 本金剩余.
        /// </summary>
        internal static string StringLoanMonthExportTitle => ResourceManager.GetString("StringLoanMonthExportTitle", resourceCulture);

        /// <summary>
        ///     Looks up a localized string similar to 没有可导出的数据。.
        /// </summary>
        internal static string StringNoDataToExport => ResourceManager.GetString("StringNoDataToExport", resourceCulture);

        /// <summary>
        ///     Looks up a localized string similar to 提示.
        /// </summary>
        internal static string StringNotice => ResourceManager.GetString("StringNotice", resourceCulture);
    }
}
