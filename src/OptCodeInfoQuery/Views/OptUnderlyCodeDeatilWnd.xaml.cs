/*
 * Window that installs OptUnderlyCodeDeatilVM as its data context and then runs that view model's
 * LoadedCommand once the window raises Loaded.
 */
using HSUF.Framework.Core.Plugin;
using OBLELIN.OptCodeInfoQuery.ViewModels;

namespace OBLELIN.OptCodeInfoQuery.Views
{
    public partial class OptUnderlyCodeDeatilWnd : UfcWindow
    {
        public OptUnderlyCodeDeatilWnd()
        {
            InitializeComponent();
            SetUfcViewModel<OptUnderlyCodeDeatilVM>();
            Loaded += (sender, e) => ((OptUnderlyCodeDeatilVM)DataContext).LoadedCommand.Execute(null);
        }
    }
}
