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
	}
}
