/*
 * A bindable row of account, security and balance data with a selection flag. Every property keeps
 * its value through the base class's GetValue and SetValue, passing an expression that selects the
 * property itself, so the class declares no backing fields. The properties only carry data:
 * nothing here computes or checks one value against another, such as current_amount against
 * begin_amount.
 */
using HSUCF.WPF.Core;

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
            // fund_account, client_id and stock_account are strings, so any leading zeros are kept
            // as received, whereas numeric codes such as branch_no are ints.
            get { return GetValue(() => fund_account); }
            set { SetValue(() => fund_account, value); }
        }
        /// <summary>
        /// 客户号
        /// </summary>
        public string client_id
        {
            // When adding a property, name the new property in both the GetValue lambda and the
            // SetValue lambda, as every existing pair does.
            get { return GetValue(() => client_id); }
            set { SetValue(() => client_id, value); }
        }
        /// <summary>
        /// 营业部
        /// </summary>
        public int branch_no
        {
            get { return GetValue(() => branch_no); }
            set { SetValue(() => branch_no, value); }
        }
        /// <summary>
        /// 交易市场
        /// </summary>
        public string exchange_type
        {
            get { return GetValue(() => exchange_type); }
            set { SetValue(() => exchange_type, value); }
        }
        /// <summary>
        /// 股东号
        /// </summary>
        public string stock_account
        {
            get { return GetValue(() => stock_account); }
            set { SetValue(() => stock_account, value); }
        }
        /// <summary>
        /// 目前用作显示证券代码
        /// </summary>
        public string stock_code
        {
            get { return GetValue(() => stock_code); }
            set { SetValue(() => stock_code, value); }
        }
        /// <summary>
        /// 目前用作显示证券名称
        /// </summary>
        public string stock_name
        {
            get { return GetValue(() => stock_name); }
            set { SetValue(() => stock_name, value); }
        }
        /// <summary>
        /// 目前用作显示已还数量
        /// </summary>
        public string stock_type
        {
            // This is typed as string, so any quantity shown through it has to be parsed before
            // any arithmetic.
            get { return GetValue(() => stock_type); }
            set { SetValue(() => stock_type, value); }
        }
        /// <summary>
        /// 归还类型"0"-业务罚息"1"-普通
        /// </summary>
        public string money_type
        {
            // The codes are strings, so compare against "0" and "1" rather than against chars or
            // numbers.
            get { return GetValue(() => money_type); }
            set { SetValue(() => money_type, value); }
        }
        /// <summary>
        /// 期初余额
        /// </summary>
        public double begin_amount
        {
            // The three amounts are doubles, so sums of them can carry small floating-point
            // rounding errors.
            get { return GetValue(() => begin_amount); }
            set { SetValue(() => begin_amount, value); }
        }
        /// <summary>
        /// 现余额
        /// </summary>
        public double current_amount
        {
            get { return GetValue(() => current_amount); }
            set { SetValue(() => current_amount, value); }
        }
        /// <summary>
        /// 剩余可融资数量
        /// </summary>
        public double surplus_amount
        {
            get { return GetValue(() => surplus_amount); }
            set { SetValue(() => surplus_amount, value); }
        }
        /// <summary>
        /// 现金组
        /// </summary>
        public int cashgroup_no
        {
            get { return GetValue(() => cashgroup_no); }
            set { SetValue(() => cashgroup_no, value); }
        }
        /// <summary>
        /// 库存单位
        /// </summary>
        public int store_unit
        {
            get { return GetValue(() => store_unit); }
            set { SetValue(() => store_unit, value); }
        }
        /// <summary>
        /// 申报单位
        /// </summary>
        public int report_unit
        {
            get { return GetValue(() => report_unit); }
            set { SetValue(() => report_unit, value); }
        }
        /// <summary>
        /// 公司编号
        /// </summary>
        public int company_no
        {
            get { return GetValue(() => company_no); }
            set { SetValue(() => company_no, value); }
        }
        /// <summary>
        /// 勾选
        /// </summary>
        public bool isChecked
        {
            // This is a plain bool with no link to the other fields, so checking a row changes
            // nothing else in this object.
            get { return GetValue(() => isChecked); }
            set { SetValue(() => isChecked, value); }
        }


    }
}
