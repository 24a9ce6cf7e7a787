// 替身（stand-in）：交易客户端框架 HSUCF.WPF.Controls 的 HsMessageBox，以 WPF 的 MessageBox 显示。
using System.Runtime.CompilerServices;
using System.Windows;

namespace HSUCF.WPF.Controls
{
    /// <summary>
    /// 消息框。owner 为所属窗口，可为空；bool 参数在替身中不起作用
    /// </summary>
    public static class HsMessageBox
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Show(object owner, string text)
        {
            Window window = owner as Window;
            if (window != null)
            {
                MessageBox.Show(window, text);
            }
            else
            {
                MessageBox.Show(text);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Show(object owner, string text, bool isTopMost)
        {
            Show(owner, text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Show(string text)
        {
            Show(null, text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Show(string text, bool isTopMost)
        {
            Show(null, text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MessageBoxResult Show(string text, string caption, MessageBoxButton button)
        {
            return MessageBox.Show(text, caption, button);
        }
    }
}
