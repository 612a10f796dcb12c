using System.Windows;
using System.Windows.Controls;

namespace OBLELIN.CrdtTrade.Views
{
	/// <summary>
	/// SurplusBackView.xaml 的交互逻辑
	/// </summary>
    public partial class SurplusBackView :HSUF.Framework.Core.Plugin.UfcPluginBase
	{
        public SurplusBackView()
		{
			this.InitializeComponent();

            this.SetUfcViewModel<ViewModels.SurplusBackVM>();
		}
	}
}
