// 替身：代替厂商的客户端外壳（宿主）。读 shell.json，设置框架上下文，用功能号 9 登录柜台，
// 把令牌交给 TcpToken 与 SvaleInfoServer，再把七个插件视图各放进一个页签。
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using HSUF.Framework;
using HSUF.Framework.Models;
using HSUF.TCP.Core;
using HSUF.TCP.Core.Extension;
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Working;
using HSUF.Wpf.Core.Sdk;
using OBLELIN.CrdtTrade.Sdk.Request;
using OBLELIN.CrdtTrade.Sdk.Response;
using OBLELIN.CrdtTrade.Views;
using OBLELIN.Domain.Services;

namespace HsufShell
{
    public class ShellSettings
    {
        public string CounterIp { get; set; }
        public int CounterPort { get; set; }
        public string OperatorNo { get; set; }
        public int OperatorBranch { get; set; }
        public string OpStation { get; set; }
        public Dictionary<string, Dictionary<string, string>> Dictionary { get; set; }
    }

    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var settings = JsonSerializer.Deserialize<ShellSettings>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "shell.json")));
            TcpUtils.TcpServerIp = settings.CounterIp;
            TcpUtils.TcpServerPort = settings.CounterPort;
            HsufContext.ApiHandler = new ApiHandler();
            HsufContext.TcpApiHandler = new TcpApiHandler();
            HsufContext.CurrOpeartor = new OperatorInfo { OperatorNo = settings.OperatorNo, OperatorBranch = settings.OperatorBranch, OpStation = settings.OpStation };
            HsufContext.IsTcpMode = true;
            HsufContext.UfcDic.Entries = settings.Dictionary;

            var app = new Application();
            var login = new F5_Request();
            login.MsgReg.Head.uFuncNo = 9;
            login.MsgReg.Head.uMsgType = 3;
            login.MsgReg.szFundAccount = settings.OperatorNo;
            login.LoginReq.HSUserApplicationType = '4';
            login.LoginReq.HSUserStationInfo = "TcpMode";
            login.MsgReg.Head.uMsgLen = login.EncryptionLength();
            F5_Response answer = null;
            new TcpWorkCommand<F5_Request, F5_Response>(q => HsufContext.TcpApiHandler.Execute(q, 10000, 10)).ExecuteSync(login, wr => answer = wr.Result);
            if (answer.IsError)
            {
                MessageBox.Show(answer.ErrorMessage, "登录失败");
                return;
            }
            TcpToken.Head = answer.Info.Head;
            SvaleInfoServer.SlaveToken = answer.Info.Head.uToken;

            var tabs = new TabControl();
            tabs.Items.Add(new TabItem { Header = "现金了结融券负债", Content = new CashOverSloCompactView() });
            tabs.Items.Add(new TabItem { Header = "余券现金了结", Content = new CashOverSurstockView() });
            tabs.Items.Add(new TabItem { Header = "合约结息", Content = new ClientInterestPayView() });
            tabs.Items.Add(new TabItem { Header = "合约展期申请", Content = new CompactPostponeApplyView() });
            tabs.Items.Add(new TabItem { Header = "合约展期审批", Content = new CompactPostponeApprovalView() });
            tabs.Items.Add(new TabItem { Header = "余券划转", Content = new SurplusBackView() });
            tabs.Items.Add(new TabItem { Header = "修改异常委托", Content = new ModUnusualEntrustView() });
            app.Run(new Window { Title = "融资融券 - " + settings.OperatorNo, Width = 1200, Height = 800, Content = tabs });
        }
    }
}
