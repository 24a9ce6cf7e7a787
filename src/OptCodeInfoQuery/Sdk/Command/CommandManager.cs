/*
 * Exposes TCP query commands. Each property getter builds a new TcpWorkCommand whose delegate
 * writes the request's message length into its header. The delegate then sends the request through
 * the shared TcpApiHandler and returns the typed reply object that the parsed response exposes.
 */
using HSUF.TCP.Core.Utility;
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Working;
using OBLELIN.SysCodeInfoQuery.Sdk.Request;
using OBLELIN.SysCodeInfoQuery.Sdk.Response;

using HSUF.Wpf.Core.Sdk;
using OBLELIN.OptCodeInfoQuery.Models;

namespace OBLELIN.OptCodeInfoQuery.Sdk.Command
{
    public class CommandManager
    {
        private ApiHandler HttpApi;
        private TcpApiHandler TcpApi;

        public CommandManager(ApiHandler apiHandle, TcpApiHandler tcpApiHandler)
        {
            this.HttpApi = apiHandle;
            this.TcpApi = tcpApiHandler;
        }

        /// <summary>
        /// 期权代码查询（全部））
        /// </summary>
        /// <returns></returns>
        public ITcpWorkCommand<F27102_Request, F27102_Response> CodeInfoCommand
        {
            get
            {
                // A fresh command object is built on every read of the property, so callers should
                // not expect to get the same instance twice.
                return new TcpWorkCommand<F27102_Request, F27102_Response>(o =>
                {
                    // The length is written before Execute, so the outgoing header carries the
                    // length that StructUtil computes over the whole request o.
                    o.header.uMsgLen = StructUtil.EncryptionLength(o);
                    // The reply's own property is returned rather than the Execute result itself.
                    // Every command in this class passes the same 10000 and 10 arguments.
                    return TcpApi.Execute<F27102_Response>(o, 10000, 10).F27102Response;
                });
            }
        }

        /// <summary>
        /// 期权代码查询（个数）
        /// </summary>
        /// <returns></returns>
        public ITcpWorkCommand<F27102_RequestCount, F27102_ResponseCount> CodeInfoCountCommand
        {
            get
            {
                return new TcpWorkCommand<F27102_RequestCount, F27102_ResponseCount>(o =>
                {
                    o.header.uMsgLen = StructUtil.EncryptionLength(o);
                    return TcpApi.Execute<F27102_ResponseCount>(o, 10000, 10).F27102Response;
                });
            }
        }

        /// <summary>
        /// 套餐标的查询
        /// </summary>
        public ITcpWorkCommand<F27118_Request, F27118_Response> UnderlyCodeInfoCommand
        {
            get
            {
                return new TcpWorkCommand<F27118_Request, F27118_Response>(o =>
                {
                    o.header.uMsgLen = StructUtil.EncryptionLength(o);
                    return TcpApi.Execute<F27118_Response>(o, 10000, 10).F27118Response;
                });
            }
        }

        /// <summary>
        /// 套餐标的查询(总条数）
        /// </summary>
        public ITcpWorkCommand<F27118_TotalRequest, TotalInfo_Response> UnderlyCodeInfoTotalCommand
        {
            get
            {
                return new TcpWorkCommand<F27118_TotalRequest, TotalInfo_Response>(o =>
                {
                    o.header.uMsgLen = StructUtil.EncryptionLength(o);
                    // TotalInfo_Response.Parser assigns TotalInfoResponse at its end even for an
                    // error reply, so callers get the object and should check IsError. The header
                    // counts also land in that class's static fields.
                    return TcpApi.Execute<TotalInfo_Response>(o, 10000, 10).TotalInfoResponse;
                });
            }
        }
        
        /// <summary>
        /// 批改合约查询
        /// </summary>
        public ITcpWorkCommand<F27119_Request, F27119_Response> ModCodeInfoCommand
        {
            get
            {
                return new TcpWorkCommand<F27119_Request, F27119_Response>(o =>
                {
                    o.header.uMsgLen = StructUtil.EncryptionLength(o);
                    return TcpApi.Execute<F27119_Response>(o, 10000, 10).F27119Response;
                });
            }
        }

        /// <summary>
        /// 批改套餐查询
        /// </summary>
        public ITcpWorkCommand<F27120_Request, F27120_Response> ModUnderlyInfoCommand
        {
            get
            {
                return new TcpWorkCommand<F27120_Request, F27120_Response>(o =>
                {
                    o.header.uMsgLen = StructUtil.EncryptionLength(o);
                    return TcpApi.Execute<F27120_Response>(o, 10000, 10).F27120Response;
                });
            }
        }
    }
}
