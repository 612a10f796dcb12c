using HSUCF.WPF.Core;
using System.Runtime.CompilerServices;

namespace OBLELIN.CrdtTrade.Models
{
    /// <summary>
    /// 负债明细包括30003查询获取的数据
    /// </summary>
    public class Surstock : ViewModelBase
    {
        /// <summary>
        /// 资金账号
        /// </summary>
        public string fund_account
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetValue(() => fund_account); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(() => fund_account, value); }
        }
        /// <summary>
        /// 客户号
        /// </summary>
        public string client_id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetValue(() => client_id); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(() => client_id, value); }
        }
        /// <summary>
        /// 营业部
        /// </summary>
        public int branch_no
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetValue(() => branch_no); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(() => branch_no, value); }
        }
        /// <summary>
        /// 交易市场
        /// </summary>
        public string exchange_type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetValue(() => exchange_type); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(() => exchange_type, value); }
        }
        /// <summary>
        /// 股东号
        /// </summary>
        public string stock_account
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetValue(() => stock_account); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(() => stock_account, value); }
        }
        /// <summary>
        /// 目前用作显示证券代码
        /// </summary>
        public string stock_code
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetValue(() => stock_code); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(() => stock_code, value); }
        }
        /// <summary>
        /// 目前用作显示证券名称
        /// </summary>
        public string stock_name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetValue(() => stock_name); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(() => stock_name, value); }
        }
        /// <summary>
        /// 目前用作显示已还数量
        /// </summary>
        public string stock_type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetValue(() => stock_type); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(() => stock_type, value); }
        }
        /// <summary>
        /// 归还类型"0"-业务罚息"1"-普通
        /// </summary>
        public string money_type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetValue(() => money_type); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(() => money_type, value); }
        }
        /// <summary>
        /// 期初余额
        /// </summary>
        public double begin_amount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetValue(() => begin_amount); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(() => begin_amount, value); }
        }
        /// <summary>
        /// 现余额
        /// </summary>
        public double current_amount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetValue(() => current_amount); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(() => current_amount, value); }
        }
        /// <summary>
        /// 剩余可融资数量
        /// </summary>
        public double surplus_amount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetValue(() => surplus_amount); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(() => surplus_amount, value); }
        }
        /// <summary>
        /// 现金组
        /// </summary>
        public int cashgroup_no
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetValue(() => cashgroup_no); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(() => cashgroup_no, value); }
        }
        /// <summary>
        /// 库存单位
        /// </summary>
        public int store_unit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetValue(() => store_unit); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(() => store_unit, value); }
        }
        /// <summary>
        /// 申报单位
        /// </summary>
        public int report_unit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetValue(() => report_unit); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(() => report_unit, value); }
        }
        /// <summary>
        /// 公司编号
        /// </summary>
        public int company_no
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetValue(() => company_no); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(() => company_no, value); }
        }
        /// <summary>
        /// 勾选
        /// </summary>
        public bool isChecked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetValue(() => isChecked); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(() => isChecked, value); }
        }


    }
}
