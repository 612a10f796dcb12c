/*
 * Shares one lazily created CommandManager through a static property.
 */
using HSUF.Framework;
using OBLELIN.CrdtTrade.Sdk.Command;

namespace OBLELIN.CrdtTrade
{
    public class _Context
    {
        #region 命令管理
        private static CommandManager   mCmdManger;

        public static CommandManager    CmdManger
        {
            get
            {
                // The manager is built on first read and then reused, so HsufContext's two
                // handlers are captured at that moment.
                if (mCmdManger == null)
                {
                    mCmdManger = new CommandManager(HsufContext.ApiHandler, HsufContext.TcpApiHandler);
                }

                return mCmdManger;
            }
        }
        #endregion

    }
}
