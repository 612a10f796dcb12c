/*
 * Code-behind for a plugin view over CompactPostponeApprovalVM. It forwards a change of the
 * postponement term method, and the loss of focus on the day-count input, to view model commands
 * after casting DataContext, executing each with a null parameter. It also stops the grid from
 * generating an IsChecked column.
 */
using System.Windows;
using System.Windows.Controls;

namespace OBLELIN.CrdtTrade.Views
{
	/// <summary>
	/// CompactPostponeApprovalView.xaml 的交互逻辑
	/// </summary>
    public partial class CompactPostponeApprovalView :HSUF.Framework.Core.Plugin.UfcPluginBase
	{
        public CompactPostponeApprovalView()
		{
			this.InitializeComponent();

            this.SetUfcViewModel<ViewModels.CompactPostponeApprovalVM>();
		}

        /// <summary>
        /// 展期期限方式改变
        /// </summary>
        private void ApplyType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ((ViewModels.CompactPostponeApprovalVM)DataContext).ApplyTypeChangedCommand.Execute(null);
        }

        /// <summary>
        /// 展期期限输入完成后检查是否超出系统配置
        /// </summary>
        private void Day_LostFocus(object sender, RoutedEventArgs e)
        {
            ((ViewModels.CompactPostponeApprovalVM)DataContext).LostFocusCommand.Execute(null);
        }

        /// <summary>
        /// 勾选由模板列的复选框完成，不再生成 IsChecked 列
        /// </summary>
        private void Grid_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            // The comparison is exact and case-sensitive, so a property with any other spelling
            // still gets a generated column.
            e.Cancel = e.PropertyName == "IsChecked";
        }
	}
}
