/*
 * Code-behind for a plugin view that loads its XAML and attaches a CashOverSurstockVM. Three
 * selection-changed handlers (cash group, security, payoff type) each run the matching view-model
 * command with a null parameter. Each handler casts DataContext to CashOverSurstockVM, so these
 * events depend on the view model set in the constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace OBLELIN.CrdtTrade.Views
{
	/// <summary>
	/// CashOverSurstockView.xaml 的交互逻辑
	/// </summary>
    public partial class CashOverSurstockView :HSUF.Framework.Core.Plugin.UfcPluginBase
	{
        public CashOverSurstockView()
		{
			this.InitializeComponent();

            // Attached after InitializeComponent, so the handlers' DataContext casts rely on this
            // call.
            this.SetUfcViewModel<ViewModels.CashOverSurstockVM>();
		}

        /// <summary>
        /// 选择现金组后按现金组过滤
        /// </summary>
        private void CashgroupNo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ((ViewModels.CashOverSurstockVM)DataContext).FilterByCashgroupNoCommand.Execute(null);
        }

        /// <summary>
        /// 选择证券后按证券过滤
        /// </summary>
        private void Stock_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ((ViewModels.CashOverSurstockVM)DataContext).FilterByStkCommand.Execute(null);
        }

        /// <summary>
        /// 选择了结方式后设置了结金额、了结数量的可见性
        /// </summary>
        private void PayoffType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ((ViewModels.CashOverSurstockVM)DataContext).PayoffTypeCommand.Execute(null);
        }
	}
}
