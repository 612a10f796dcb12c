/*
 * Code-behind for a plugin view over ClientInterestPayVM: changes of interest settlement type and
 * of rate-reset method run the matching filter commands with a null parameter after casting
 * DataContext, and the grid's column generation is trimmed.
 */
using System.Windows;
using System.Windows.Controls;

namespace OBLELIN.CrdtTrade.Views
{
	/// <summary>
	/// ClientInterestPayView.xaml 的交互逻辑
	/// </summary>
    public partial class ClientInterestPayView :HSUF.Framework.Core.Plugin.UfcPluginBase
	{
        public ClientInterestPayView()
		{
			this.InitializeComponent();

            this.SetUfcViewModel<ViewModels.ClientInterestPayVM>();
		}

        /// <summary>
        /// 结息类型改变
        /// </summary>
        private void CbType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ((ViewModels.ClientInterestPayVM)DataContext).FilterCbTypeCommand.Execute(null);
        }

        /// <summary>
        /// 利率重置方式改变
        /// </summary>
        private void CbRate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ((ViewModels.ClientInterestPayVM)DataContext).FilterCbRateCommand.Execute(null);
        }

        /// <summary>
        /// 勾选由模板列的复选框完成，不再生成 IsChecked 列
        /// </summary>
        private void Grid_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            // Only a property named exactly "IsChecked" (a case-sensitive comparison) is skipped,
            // while all other properties still get their generated columns.
            e.Cancel = e.PropertyName == "IsChecked";
        }
	}
}
