using System.Windows;
using System.Windows.Controls;

namespace OBLELIN.CrdtTrade.Views
{
	/// <summary>
	/// CompactPostponeApplyView.xaml 的交互逻辑
	/// </summary>
    public partial class CompactPostponeApplyView :HSUF.Framework.Core.Plugin.UfcPluginBase
	{
        public CompactPostponeApplyView()
		{
			this.InitializeComponent();

            this.SetUfcViewModel<ViewModels.CompactPostponeApplyVM>();
		}
	}
}
