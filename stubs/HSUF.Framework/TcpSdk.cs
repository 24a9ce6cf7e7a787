// 替身（stand-in）：交易客户端框架 HSUF.TCP.Core.Sdk 的请求接口、应答基类与 TCP 客户端。
// 报文：消息头（其 uMsgLen 为整个报文长度）后跟正文；每次请求一个连接，发送请求，读回一个完整应答。
using System;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Utility;

namespace HSUF.TCP.Core.Sdk
{
    /// <summary>
    /// 请求，TResponse 为解析其应答的类型
    /// </summary>
    public interface ITcpRequest<TResponse>
    {
    }

    /// <summary>
    /// 应答基类
    /// </summary>
    public abstract class TcpBaseResponse
    {
        public bool IsError { get; set; }

        public int ErrorNo { get; set; }

        public string ErrorMessage { get; set; }

        /// <summary>
        /// 由消息头的错误号判断是否出错，出错时读出消息头之后的错误信息
        /// </summary>
        public void SetIsErrorAndErrorMessage(byte[] ar)
        {
            ErrorNo = StructUtil.BytesToStruct<TcpMsgHeader>(ar).uErrorNo;
            IsError = ErrorNo != 0;
            ErrorMessage = IsError ? Encoding.UTF8.GetString(FilterMsgHeader(ar)).TrimEnd('\0') : null;
        }

        /// <summary>
        /// 去掉消息头
        /// </summary>
        public byte[] FilterMsgHeader(byte[] ar)
        {
            return Skip(ar, Marshal.SizeOf(typeof(TcpMsgHeader)));
        }

        /// <summary>
        /// 去掉业务头
        /// </summary>
        public byte[] FilterBizHeader<T>(byte[] ar, T bizHeader)
        {
            return Skip(ar, Marshal.SizeOf(typeof(T)));
        }

        /// <summary>
        /// 将应答报文解析成应答对象
        /// </summary>
        public abstract void Parser(byte[] ar);

        private static byte[] Skip(byte[] ar, int count)
        {
            byte[] rest = new byte[Math.Max(ar.Length - count, 0)];
            Array.Copy(ar, ar.Length - rest.Length, rest, 0, rest.Length);
            return rest;
        }
    }

    /// <summary>
    /// TCP 接口：连接建立时给定的主机与端口
    /// </summary>
    public class TcpApiHandler
    {
        private readonly string _host;
        private readonly int _port;

        public TcpApiHandler(string host, int port)
        {
            _host = host;
            _port = port;
        }

        /// <summary>
        /// 发送请求并解析应答。连接失败时最多尝试 tries 次；连接或读写超过 timeout 毫秒时抛出异常
        /// </summary>
        public T Execute<T>(ITcpRequest<T> request, int timeout, int tries) where T : TcpBaseResponse, new()
        {
            byte[] data = StructUtil.StructToBytes(request);
            using (TcpClient client = Connect(timeout, tries))
            {
                NetworkStream stream = client.GetStream();
                stream.ReadTimeout = timeout;
                stream.WriteTimeout = timeout;
                stream.Write(data, 0, data.Length);
                T response = new T();
                response.Parser(ReadMessage(stream));
                return response;
            }
        }

        private TcpClient Connect(int timeout, int tries)
        {
            for (int i = 1; ; i++)
            {
                TcpClient client = new TcpClient();
                try
                {
                    if (!client.ConnectAsync(_host, _port).Wait(timeout))
                    {
                        throw new TimeoutException("连接超时：" + _host + ":" + _port);
                    }
                    return client;
                }
                catch (Exception ex)
                {
                    client.Close();
                    if (i >= tries)
                    {
                        throw (ex as AggregateException)?.InnerException ?? ex;
                    }
                }
            }
        }

        /// <summary>
        /// 读出一个完整报文：先读消息头，再按 uMsgLen 读其余部分
        /// </summary>
        public static byte[] ReadMessage(Stream stream)
        {
            int headerSize = Marshal.SizeOf(typeof(TcpMsgHeader));
            byte[] header = ReadBytes(stream, headerSize, new byte[headerSize], 0);
            uint length = StructUtil.BytesToStruct<TcpMsgHeader>(header).uMsgLen;
            byte[] message = new byte[Math.Max(length, (uint)headerSize)];
            Array.Copy(header, message, headerSize);
            return ReadBytes(stream, message.Length - headerSize, message, headerSize);
        }

        private static byte[] ReadBytes(Stream stream, int count, byte[] buffer, int offset)
        {
            while (count > 0)
            {
                int read = stream.Read(buffer, offset, count);
                if (read == 0)
                {
                    throw new IOException("连接已关闭，报文不完整");
                }
                offset += read;
                count -= read;
            }
            return buffer;
        }
    }
}

namespace HSUF.TCP.Core.Working
{
    /// <summary>
    /// 执行结果
    /// </summary>
    public interface ITcpWorkResult<TResponse>
    {
        TResponse Result { get; }
    }

    /// <summary>
    /// TCP 命令
    /// </summary>
    public interface ITcpWorkCommand<TRequest, TResponse>
    {
        void ExecuteSync(TRequest request, Action<ITcpWorkResult<TResponse>> callback);
    }

    /// <summary>
    /// TCP 命令：同步执行，返回前以结果调用回调
    /// </summary>
    public class TcpWorkCommand<TRequest, TResponse> : ITcpWorkCommand<TRequest, TResponse>
    {
        private readonly Func<TRequest, TResponse> _work;

        public TcpWorkCommand(Func<TRequest, TResponse> work)
        {
            _work = work;
        }

        public void ExecuteSync(TRequest request, Action<ITcpWorkResult<TResponse>> callback)
        {
            callback(new TcpWorkResult { Result = _work(request) });
        }

        private class TcpWorkResult : ITcpWorkResult<TResponse>
        {
            public TResponse Result { get; set; }
        }
    }
}
