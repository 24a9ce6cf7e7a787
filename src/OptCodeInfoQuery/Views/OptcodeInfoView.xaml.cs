/*
 * Plugin view whose handlers forward events to OptcodeInfoVM: plugin load, the guide tree's newly
 * selected item, and scrolling the grid to its end, which asks for more rows. The view model is
 * set in the constructor because every handler casts DataContext to it.
 */
using HSUF.Framework.Core.Plugin;
using OBLELIN.OptCodeInfoQuery.ViewModels;

namespace OBLELIN.OptCodeInfoQuery.Views
{
    public partial class OptcodeInfoView : UfcPluginBase
    {
        public OptcodeInfoView()
        {
            this.InitializeComponent();
            SetUfcViewModel<OptcodeInfoVM>();
        }
        void UfcPluginBase_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            ((OptcodeInfoVM)this.DataContext).PluginLoadedCommand.Execute(null);
        }
        void OfGuideTree_SelectedItemChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<object> e)
        {
            ((OptcodeInfoVM)this.DataContext).ItemSelectedCommand.Execute(e.NewValue);
        }
        void DataGrid_ScrollChanged(object sender, System.Windows.Controls.ScrollChangedEventArgs e)
        {
            // MoreCommand runs on every scroll event that lands exactly on the bottom, so repeated
            // events there each request more.
            if (IsReachedToBottom(e))
            {
                ((OptcodeInfoVM)this.DataContext).MoreCommand.Execute(null);
                // Handled stops the scroll event from bubbling to parent elements after more rows
                // are requested.
                e.Handled = true;
            }
        }
        private bool IsReachedToBottom(System.Windows.Controls.ScrollChangedEventArgs e)
        {
            bool isReachedToBottom = false;
            double verticalOffset = e.VerticalOffset;
            double viewportHeight = e.ViewportHeight;
            double extentHeight = e.ExtentHeight;
            // A grid still at the top, for example one shorter than its viewport, is never treated
            // as scrolled to the end.
            if (verticalOffset != 0)
            {
                // Compares exact values: offset 250 plus viewport 150 must equal extent 400.
                if ((verticalOffset + viewportHeight) == extentHeight)
                {
                    isReachedToBottom = true;
                }
                else
                {
                    isReachedToBottom = false;
                }
            }
            else
            {
                isReachedToBottom = false;
            }

            return isReachedToBottom;
        }
    }
}
