/*
 * Window that installs OptcodeDetailVM as its data context in the constructor, so the Loaded
 * lambda can cast DataContext and run LoadedCommand.
 */
using System.Windows;
using HSUF.Framework.Core.Plugin;
using OBLELIN.OptCodeInfoQuery.ViewModels;

namespace OBLELIN.OptCodeInfoQuery.Views
{
    /// <summary>
    /// OptcodeDetailWnd.xaml 的交互逻辑
    /// </summary>
    public partial class OptcodeDetailWnd : UfcWindow
    {
        public OptcodeDetailWnd()
        {
            InitializeComponent();
            SetUfcViewModel<OptcodeDetailVM>();
            Loaded += (sender, e) => ((OptcodeDetailVM)DataContext).LoadedCommand.Execute(null);
        }
    }
}
