using System.Runtime.InteropServices;

namespace OBLELIN.CrdtTrade.Sdk.Model
{
    /// <summary>
    /// 系统配置参数结构  
    /// </summary>
    public struct Sysconfig
    {
        /// <summary>
        /// INT 查询对象营业部(不传查询所有系统配置)
        /// </summary>
        public  int BranchNo;

        /// <summary>
        /// 配置项序号
        /// </summary>
        public int ConfigNo;

        /// <summary>
        /// 整数配置信息
        /// </summary>
        public int IntConfig;

        /// <summary>
        /// 参数可操作状态(0-表示不可修改,1-表示可以全部修改,2-表示可以部分修改,3-表示此配置项目的应用方式为"重启证券后台后修改"但是目前还不可以修改) INT
        /// </summary>
        public int ModifiableFlag;

        /// <summary>
        /// 字符配置信息
        /// </summary>
		public char CharConfig;

        /// <summary>
        /// 字符型配置串
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public  string StrConfig;

        /// <summary>
        /// 结构填充位
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        public string pad;
    }
}
