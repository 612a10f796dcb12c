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

            this.SetUfcViewModel<ViewModels.CashOverSurstockVM>();
		}
	}
}
