using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Extension;
using HSUF.TCP.Core.Sdk;

using OBLELIN.CrdtTrade.Sdk.Response;

namespace OBLELIN.CrdtTrade.Sdk.Request
{
    /// <summary>
    /// 账户登记   
    /// </summary>
    public struct ACCOUNT_REGISTER 
    {
        /// <summary>
        /// 填报信息标志 FIXCHAR
        /// </summary>
        public char HSUserApplicationType;

        /// <summary>
        /// 填报信息内容
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x00000020)]
        public string HSUserApplicationInfo;

        /// <summary>
        /// 用户行业信息
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x00000100)]
        public string HSUserStationInfo;
    }
}
