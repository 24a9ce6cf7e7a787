/*
 * Plugin view that passes UI events on to OptUnderlyCodeInfoVM. Loading the plugin runs
 * PluginLoadedCommand. Selecting a tree item passes the new item to ItemSelectedCommand. Scrolling
 * the data grid to its bottom runs MoreCommand. Each handler casts DataContext to the view model,
 * so SetUfcViewModel must run in the constructor before any event fires.
 */
using HSUF.Framework.Core.Plugin;
using OBLELIN.OptCodeInfoQuery.ViewModels;
using System.Windows.Controls;

namespace OBLELIN.OptCodeInfoQuery.Views
{
    public partial class OptUnderlyCodeInfoView : UfcPluginBase
    {
        public OptUnderlyCodeInfoView()
        {
            this.InitializeComponent();
            SetUfcViewModel<OptUnderlyCodeInfoVM>();
        }
        void UfcPluginBase_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            ((OptUnderlyCodeInfoVM)this.DataContext).PluginLoadedCommand.Execute(null);
        }
        void Tree_SelectedItemChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<object> e)
        {
            ((OptUnderlyCodeInfoVM)this.DataContext).ItemSelectedCommand.Execute(e.NewValue);
        }
        void DataGrid_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (IsReachedToBottom(e))
            {
                ((OptUnderlyCodeInfoVM)this.DataContext).MoreCommand.Execute(null);
                // Marking the event handled keeps it from routing on to outer handlers once
                // MoreCommand has run.
                e.Handled = true;
            }
        }
        private bool IsReachedToBottom(ScrollChangedEventArgs e)
        {
            bool isReachedToBottom = false;
            double verticalOffset = e.VerticalOffset;
            double viewportHeight = e.ViewportHeight;
            double extentHeight = e.ExtentHeight;
            // An offset of zero never counts as the bottom, so a grid whose rows all fit in the
            // viewport asks for no more rows.
            if (verticalOffset != 0)
            {
                // Bottom means an exact match: offset 400 plus viewport 300 equals extent 700.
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
