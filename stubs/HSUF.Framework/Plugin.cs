// 替身（stand-in）：交易客户端框架 HSUF.Framework.Core.Plugin 的插件视图与窗口基类（WPF）。
using System.Windows;
using System.Windows.Controls;

namespace HSUF.Framework.Core.Plugin
{
    /// <summary>
    /// 插件视图基类
    /// </summary>
    public class UfcPluginBase : UserControl
    {
        /// <summary>
        /// 创建视图模型并设为 DataContext
        /// </summary>
        protected void SetUfcViewModel<T>() where T : UfcViewModel, new()
        {
            DataContext = new T();
        }
    }

    /// <summary>
    /// 插件窗口基类
    /// </summary>
    public class UfcWindow : Window, IUfcWindow
    {
        /// <summary>
        /// 创建视图模型并设为 DataContext，本窗口成为视图模型的 CurrentWindow
        /// </summary>
        protected void SetUfcViewModel<T>() where T : UfcViewModel, new()
        {
            DataContext = new T() { CurrentWindow = this };
        }
    }
}
