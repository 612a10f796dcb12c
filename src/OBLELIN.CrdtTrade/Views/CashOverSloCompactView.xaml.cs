/*
 * Code-behind for a plugin view that forwards selection changes of debit type, stock and payoff
 * type to commands on CashOverSloCompactVM. Each handler casts DataContext and calls
 * Execute(null), so the selected value is never passed along and the view keeps no state of its
 * own.
 */
using System.Windows;
using System.Windows.Controls;

namespace OBLELIN.CrdtTrade.Views
{
	/// <summary>
	/// CashOverSloCompactView.xaml 的交互逻辑
	/// </summary>
    public partial class CashOverSloCompactView :HSUF.Framework.Core.Plugin.UfcPluginBase
	{
        public CashOverSloCompactView()
		{
			this.InitializeComponent();

            // The handlers below cast DataContext to CashOverSloCompactVM, so any other object
            // there makes them throw InvalidCastException.
            this.SetUfcViewModel<ViewModels.CashOverSloCompactVM>();
		}

        /// <summary>
        /// 选择负债类型后按类型过滤负债
        /// </summary>
        private void DebitType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ((ViewModels.CashOverSloCompactVM)DataContext).FilterByTypeCommand.Execute(null);
        }

        /// <summary>
        /// 选择证券后按股票过滤
        /// </summary>
        private void Stock_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ((ViewModels.CashOverSloCompactVM)DataContext).ConfirmStkCommand.Execute(null);
        }

        /// <summary>
        /// 选择了结方式后设置归还金额、归还数量的可见性
        /// </summary>
        private void PayoffType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ((ViewModels.CashOverSloCompactVM)DataContext).PayoffTypeCommand.Execute(null);
        }
	}
}
