/*
 * Code-behind for a plugin view that only loads its XAML and then calls SetUfcViewModel with
 * ModUnusualEntrustVM; it handles no events itself.
 */
using System.Windows;
using System.Windows.Controls;

namespace OBLELIN.CrdtTrade.Views
{
	/// <summary>
	/// ModUnusualEntrustView.xaml 的交互逻辑
	/// </summary>
    public partial class ModUnusualEntrustView :HSUF.Framework.Core.Plugin.UfcPluginBase
	{
        public ModUnusualEntrustView()
		{
			this.InitializeComponent();

            this.SetUfcViewModel<ViewModels.ModUnusualEntrustVM>();
		}
	}
}
