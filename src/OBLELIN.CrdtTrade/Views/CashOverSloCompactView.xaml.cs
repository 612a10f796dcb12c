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

            this.SetUfcViewModel<ViewModels.CashOverSloCompactVM>();
		}
	}
}
