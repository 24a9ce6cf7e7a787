// 替身（stand-in）：交易客户端框架 HSUF.Framework.Core.Plugin 的视图模型基类与日志。
// 字段与成员签名中没有 WPF 类型，WPF 只出现在 CreateWindow 的方法体中，视图模型因此可在 Mono 下加载。
using System.Diagnostics;
using HSUCF.WPF.Core;

namespace HSUF.Framework.Core.Plugin
{
    /// <summary>
    /// 插件窗口接口，UfcWindow 实现
    /// </summary>
    public interface IUfcWindow
    {
        void Close();
    }

    /// <summary>
    /// 插件视图模型基类
    /// </summary>
    public class UfcViewModel : ViewModelBase
    {
        /// <summary>
        /// 所在窗口，插件视图中为空
        /// </summary>
        public IUfcWindow CurrentWindow { get; set; }

        /// <summary>
        /// 打开窗口时传入的参数
        /// </summary>
        public object ViewParam { get; set; }

        /// <summary>
        /// 打开本窗口的视图模型
        /// </summary>
        public UfcViewModel Parent { get; set; }

        /// <summary>
        /// 创建窗口，把参数与父视图模型交给它的视图模型，再显示
        /// </summary>
        public void CreateWindow<TWnd>(object viewParam = null, bool isDialog = false) where TWnd : new()
        {
            UfcWindow window = (UfcWindow)(object)new TWnd();
            UfcViewModel viewModel = (UfcViewModel)window.DataContext;
            viewModel.ViewParam = viewParam;
            viewModel.Parent = this;
            if (isDialog)
            {
                window.ShowDialog();
            }
            else
            {
                window.Show();
            }
        }

        /// <summary>
        /// 声明构造：替身中无须准备任何引用
        /// </summary>
        protected void DeclareConstructor()
        {
        }
    }

    /// <summary>
    /// 宿主上下文
    /// </summary>
    public static class UcfContext
    {
        /// <summary>
        /// 写宿主日志
        /// </summary>
        public static void LogError(string message)
        {
            Trace.TraceError(message);
        }
    }
}
