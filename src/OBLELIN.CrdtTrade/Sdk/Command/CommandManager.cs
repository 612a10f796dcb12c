/*
 * Exposes each supported request/response pair as a ready-made TCP work command. Every command
 * wraps the same two-step lambda: it writes the request's computed length into its header, then
 * sends the request through the shared TcpApiHandler and reads back the one response property that
 * matches the request type. The getters keep no state of their own; all commands share the handler
 * given to the constructor, so that handler's lifetime and connection state govern every command
 * built here. Nothing is sent when a property is read, only when the returned command runs.
 */
using OBLELIN.CrdtTrade.Sdk.Request;
using OBLELIN.CrdtTrade.Sdk.Response;
using HSUF.TCP.Core.Sdk;
using HSUF.Wpf.Core.Sdk;
using HSUF.TCP.Core.Working;
using HSUF.TCP.Core.Utility;
using OBLELIN.CrdtTrade.Common.Sdk.Request;
using OBLELIN.CrdtTrade.Common.Sdk.Response;

namespace OBLELIN.CrdtTrade.Sdk.Command
{
    /// <summary>
    /// Each property getter builds a new TcpWorkCommand on every access, so two reads of the same
    /// property give two distinct command objects.
    /// </summary>
    public class CommandManager
    {
        /// <summary>
        /// Passed unchanged as the timeout argument of every Execute call in this class, so
        /// changing it changes the wait for all commands at once.
        /// </summary>
        const uint timeout = 10000; 
        private ApiHandler apiHandler;
        /// <summary>
        /// Captured through this by every command lambda and read when a command runs, not when the
        /// command is built.
        /// </summary>
        private TcpApiHandler tcpApiHandler;

        /// <summary>
        /// Both handlers are stored as given, with no null check, so a null tcpApiHandler only
        /// shows up when a command executes.
        /// </summary>
        public CommandManager(ApiHandler apiHandle, TcpApiHandler tcpApiHandler)
        {
            this.apiHandler = apiHandle;
            this.tcpApiHandler = tcpApiHandler;
        }

        #region 普通查询

        // 融资融券账户限制查询
        public ITcpWorkCommand<F11226_Request, F11226_Response> F11226InfoCommand
        {
            get
            {
                // The lambda is stored, not run; it executes later with the caller's filled
                // request as query.
                return new TcpWorkCommand<F11226_Request, F11226_Response>(
                    query =>
                    { 
                        // The length has to be written before Execute because the request is
                        // handed over with whatever uMsgLen holds at that moment;
                        // StructUtil.EncryptionLength derives it from the request itself, so the
                        // value reflects the request as it stands when the command runs.
                        query.header.uMsgLen = StructUtil.EncryptionLength(query);
                        // Execute returns one result object with many typed response properties;
                        // each command reads only the one named after its request code, here
                        // F11226Response. The third argument is 10 here and in every command
                        // except CSysconfigCommand, which passes 20.
                        return this.tcpApiHandler.Execute(query, timeout, 10).F11226Response;
                    });
            }
        }
        #region 信用合约查询
        // 客户信用资金查询委托
        public ITcpWorkCommand<F10707_Request, F10707_Response> F10707InfoCommand
        {
            // This and each query command through F10705InfoCommand repeat the same build; they
            // differ only in their request and response types and in the response property read.
            get
            {
                return new TcpWorkCommand<F10707_Request, F10707_Response>(
                    query =>
                    {
                        query.header.uMsgLen = StructUtil.EncryptionLength(query);
                        return this.tcpApiHandler.Execute(query, timeout, 10).F10707Response;
                    });
            }
        }

        //查询客户信用负债汇总查询 
        public ITcpWorkCommand<F10701_Request, F10701_Response> F10701InfoCommand
        {
            get
            {
                return new TcpWorkCommand<F10701_Request, F10701_Response>(
                    query =>
                    { 
                        query.header.uMsgLen = StructUtil.EncryptionLength(query);
                        return this.tcpApiHandler.Execute(query, timeout, 10).F10701Response;
                    });
            }
        }

        // 查询信用客户可卖股份
        public ITcpWorkCommand<F10507_Request, F10507_Response> F10507InfoCommand {
            get {
                return new TcpWorkCommand<F10507_Request, F10507_Response>(
                    query => {
                        query.header.uMsgLen = StructUtil.EncryptionLength(query);
                        // The property picked here must match the request type, since the lambda's
                        // return type is F10507_Response and the result object carries a separate
                        // property per request code.
                        return this.tcpApiHandler.Execute(query, timeout, 10).F10507Response;
                });
            }
        }

        //查询客户信用负债明细查询 
        public ITcpWorkCommand<F10708_Request, F10708_Response> F10708InfoCommand
        {
            get
            {
                return new TcpWorkCommand<F10708_Request, F10708_Response>(
                    query =>
                    { 
                        query.header.uMsgLen = StructUtil.EncryptionLength(query);
                        return this.tcpApiHandler.Execute(query, timeout, 10).F10708Response;
                    });
            }
        }

        // 查询信用持仓明细 
        public ITcpWorkCommand<F10702_Request, F10702_Response> F10702InfoCommand
        {
            get
            {
                return new TcpWorkCommand<F10702_Request, F10702_Response>(
                    query =>
                    {
                        query.header.uMsgLen = StructUtil.EncryptionLength(query);
                        return this.tcpApiHandler.Execute(query, timeout, 10).F10702Response;
                    });
            }
        }

        //查询客户信用可取资金 
        public ITcpWorkCommand<F10709_Request, F10709_Response> F10709InfoCommand
        {
            get
            {
                return new TcpWorkCommand<F10709_Request, F10709_Response>(
                    query =>
                    { 
                        query.header.uMsgLen = StructUtil.EncryptionLength(query);
                        return this.tcpApiHandler.Execute(query, timeout, 10).F10709Response;
                    });
            }
        }

        // 普通信用客户历史明细交易查询
        public ITcpWorkCommand<F10704_Request, F10704_Response> F10704InfoCommand
        {
            get
            {
                return new TcpWorkCommand<F10704_Request, F10704_Response>(
                    query =>
                    { 
                        query.header.uMsgLen = StructUtil.EncryptionLength(query);
                        return this.tcpApiHandler.Execute(query, timeout, 10).F10704Response;
                    });
            }
        }

        // 信用客户历史委托查询
        public ITcpWorkCommand<F10703_Request, F10703_Response> F10703InfoCommand {
            get {
                return new TcpWorkCommand<F10703_Request, F10703_Response>(
                    query => {
                        query.header.uMsgLen = StructUtil.EncryptionLength(query);
                        return this.tcpApiHandler.Execute(query, timeout, 10).F10703Response;
                });
            }
        }

        // 信授合约查询
        public ITcpWorkCommand<F10710_Request, F10710_Response> F10710InfoCommand {
            get {
                return new TcpWorkCommand<F10710_Request, F10710_Response>(
                    query => {
                        query.header.uMsgLen = StructUtil.EncryptionLength(query);
                        // Same set-length-then-execute steps as the other queries, reading
                        // F10710Response from the shared result object.
                        return this.tcpApiHandler.Execute(query, timeout, 10).F10710Response;
                });
            }
        }

        // 当日任意客户信用历史成交查询
        public ITcpWorkCommand<F10706_Request, F10706_Response> F10706InfoCommand
        {
            get
            {
                return new TcpWorkCommand<F10706_Request, F10706_Response>(
                    query =>
                    { 
                        query.header.uMsgLen = StructUtil.EncryptionLength(query);
                        return this.tcpApiHandler.Execute(query, timeout, 10).F10706Response;
                    });
            }
        }

        // 当日任意客户信用历史委托查询
        public ITcpWorkCommand<F10705_Request, F10705_Response> F10705InfoCommand
        {
            get
            {
                return new TcpWorkCommand<F10705_Request, F10705_Response>(
                    query =>
                    { 
                        query.header.uMsgLen = StructUtil.EncryptionLength(query);
                        return this.tcpApiHandler.Execute(query, timeout, 10).F10705Response;
                    });
            }
        }
        #endregion
        #endregion

        #region 信用业务查询

        // 公共sysconfig
        public ITcpWorkCommand<F10003_Request, F10003_Response> CSysconfigCommand
        {
            // Builds the command for the F10003 request; its lambda follows the common pattern
            // with one argument changed.
            get
            {
                return new TcpWorkCommand<F10003_Request, F10003_Response>(
                    query =>
                    {
                        query.header.uMsgLen = StructUtil.EncryptionLength(query);
                        // The only call in this class with 20 instead of 10 as the third Execute
                        // argument; the timeout constant is still the shared value.
                        return this.tcpApiHandler.Execute(query, timeout, 20).F10003Response;
                    });
            }
        }

        // 单个信用账户委托统计查询
        public ITcpWorkCommand<F11205_Request, F11205_Response> QueryCrdtSingleClientEntrustCommand
        {
            get
            {
                return new TcpWorkCommand<F11205_Request, F11205_Response>(
                    query =>
                    {
                        query.header.uMsgLen = StructUtil.EncryptionLength(query);
                        // Reads F11205Response; the request must be fully filled before the
                        // command runs, because the length computed on the line above depends on
                        // it.
                        return this.tcpApiHandler.Execute(query, timeout, 10).F11205Response;
                    });
            }
        }

        // 信用客户会话维持查询 
        public ITcpWorkCommand<F11209_Request, F11209_Response> QueryCrdtSingleClientSessionCommand
        {
            get
            {
                return new TcpWorkCommand<F11209_Request, F11209_Response>(
                    query =>
                    {
                        query.header.uMsgLen = StructUtil.EncryptionLength(query);
                        // Same steps again, returning F11209Response; each read of
                        // QueryCrdtSingleClientSessionCommand yields a fresh command wrapping
                        // them.
                        return this.tcpApiHandler.Execute(query, timeout, 10).F11209Response;
                    });
            }
        }

        #endregion


        #region 线上推荐
        /// <summary>
        /// Sends an F8055 request and returns F8055Response, using the same length-then-execute
        /// order as the query commands.
        /// </summary>
        public ITcpWorkCommand<F8055_Request, F8055_Response> CrdtOfferConfirmCommand
        {
            get
            {
                return new TcpWorkCommand<F8055_Request, F8055_Response>(
                    query =>
                    {
                        query.header.uMsgLen = StructUtil.EncryptionLength(query);
                        return this.tcpApiHandler.Execute(query, timeout, 10).F8055Response;
                    });
            }
        }

        /// <summary>
        /// Sends an F8056 request and returns F8056Response through the shared handler and timeout.
        /// </summary>
        public ITcpWorkCommand<F8056_Request, F8056_Response> CrdtOfferDealCommand
        {
            get
            {
                return new TcpWorkCommand<F8056_Request, F8056_Response>(
                    query =>
                    {
                        query.header.uMsgLen = StructUtil.EncryptionLength(query);
                        return this.tcpApiHandler.Execute(query, timeout, 10).F8056Response;
                    });
            }
        }

        /// <summary>
        /// Sends an F8057 request and returns F8057Response; like the others, it waits with the
        /// shared timeout and 10 as the third argument.
        /// </summary>
        public ITcpWorkCommand<F8057_Request, F8057_Response> CrdtOfferWriteBackCommand
        {
            get
            {
                return new TcpWorkCommand<F8057_Request, F8057_Response>(
                    query =>
                    {
                        query.header.uMsgLen = StructUtil.EncryptionLength(query);
                        return this.tcpApiHandler.Execute(query, timeout, 10).F8057Response;
                    });
            }
        }

        #endregion
    }
}
