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
	}
}
