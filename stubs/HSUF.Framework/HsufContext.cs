// 替身（stand-in）：交易客户端框架 HSUF.Framework 的 HsufContext，由宿主在加载插件前设置。
using HSUF.Framework.Models.LocalStorage;
using HSUF.TCP.Core.Sdk;
using HSUF.Wpf.Core.Sdk;

namespace HSUF.Framework
{
    /// <summary>
    /// 框架上下文：宿主提供的 HTTP 接口、TCP 接口与系统字典
    /// </summary>
    public static class HsufContext
    {
        public static ApiHandler ApiHandler { get; set; }

        public static TcpApiHandler TcpApiHandler { get; set; }

        public static UfcDictionary UfcDic { get; set; }
    }
}

namespace HSUF.Wpf.Core.Sdk
{
    /// <summary>
    /// HTTP 接口（替身）：插件只把它转交给命令管理器，不调用其成员
    /// </summary>
    public class ApiHandler
    {
    }
}
