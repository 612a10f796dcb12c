/*
 * Code-behind for a plugin view that loads its XAML, attaches a SurplusBackVM, and suppresses the
 * grid's generated IsChecked column.
 */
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

        /// <summary>
        /// 勾选由模板列的复选框完成，不再生成 IsChecked 列
        /// </summary>
        private void Grid_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            e.Cancel = e.PropertyName == "IsChecked";
        }
	}
}
