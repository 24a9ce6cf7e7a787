/*
 * Runs a local counter server on the configured address and port, points the framework context at
 * it, and shows the option contract and underlying code views as two tabs of one window. The
 * server keeps listening until Run returns when the window closes. The using block then disposes
 * it.
 */
using System;
using System.Configuration;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using HSUF.Framework;
using HSUF.Framework.Models.LocalStorage;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using HSUF.Wpf.Core.Sdk;
using OBLELIN.OptCodeInfoQuery.Views;

namespace Host
{
    /// <summary>
    /// 宿主示例：按设置启动后台替身，设置框架上下文与会话，显示两个插件视图
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// WPF windows and controls must be created on a single-threaded apartment thread.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            IPAddress address = IPAddress.Parse(ConfigurationManager.AppSettings["ServerAddress"]);
            using (var server = new CounterServer.CounterServer(address, int.Parse(ConfigurationManager.AppSettings["ServerPort"]), "CounterSeed.txt"))
            {
                server.Start();
                HsufContext.ApiHandler = new ApiHandler();
                // Port is read after Start, so a configured port of 0 still gives the port the
                // listener actually bound.
                HsufContext.TcpApiHandler = new TcpApiHandler(address.ToString(), server.Port);
                HsufContext.UfcDic = new UfcDictionary(ConfigurationManager.AppSettings["DictionaryFile"]);
                // 替身后台不校验令牌，这里不做登录
                TcpToken.Head = new TcpMsgHeader { uMsgType = 2 };

                var tabs = new TabControl();
                tabs.Items.Add(new TabItem { Header = "期权合约", Content = new OptcodeInfoView() });
                tabs.Items.Add(new TabItem { Header = "标的代码", Content = new OptUnderlyCodeInfoView() });
                new Application().Run(new Window { Title = "期权代码信息", Width = 1200, Height = 700, Content = tabs });
            }
        }
    }
}
