// 替身（stand-in）：交易客户端框架 HSUCF.WPF.Controls 的控件，均为 WPF 控件的薄封装。
using System.Windows.Controls;

namespace HSUCF.WPF.Controls
{
    /// <summary>
    /// 按钮
    /// </summary>
    public class HsButton : Button
    {
    }

    /// <summary>
    /// 表格
    /// </summary>
    public class HsDataGrid : DataGrid
    {
    }

    /// <summary>
    /// 树形导航
    /// </summary>
    public class HsAccordion : TreeView
    {
    }
}
