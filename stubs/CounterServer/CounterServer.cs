// 替身（stand-in）：后台（交易柜台）服务端。在给定的环回地址与端口上监听，表存于内存，
// 以插件自己的请求与记录结构体应答 27102、27118、27119、27120、10005、10009、10010；种子数据读自 CounterSeed.txt。
// 每行有一个位置（按加入顺序 1、2、3……）；查询返回位置大于请求位置、符合条件的行，至多 uRequestNumber 行。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Utility;
using OBLELIN.OptCodeInfoQuery.Models;
using OBLELIN.SysCodeInfoQuery.Sdk.Model;
using OBLELIN.SysCodeInfoQuery.Sdk.Request;
using OBLELIN.SysCodeInfoQuery.Sdk.Response;

namespace CounterServer
{
    /// <summary>
    /// 后台服务端替身
    /// </summary>
    public class CounterServer : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly object _lock = new object();
        private readonly Table<F27119_Request> _contracts = new Table<F27119_Request>();
        private readonly Table<F27120_Request> _underlyings = new Table<F27120_Request>();
        private readonly Table<CStktypeData> _stockTypes = new Table<CStktypeData>();
        private readonly Table<COfcodeData> _fundCodes = new Table<COfcodeData>();
        private readonly Table<CAfofcodeData> _lofCodes = new Table<CAfofcodeData>();

        public CounterServer(IPAddress address, int port, string seedFile)
        {
            _listener = new TcpListener(address, port);
            LoadSeed(seedFile);
        }

        /// <summary>
        /// 实际监听的端口（给定端口为 0 时由系统分配）
        /// </summary>
        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            _listener.Start();
            Task.Run(() => AcceptLoop());
        }

        public void Dispose()
        {
            _listener.Stop();
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                Task.Run(() => Serve(client));
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                byte[] reply;
                byte[] request = TcpApiHandler.ReadMessage(stream);
                lock (_lock)
                {
                    reply = Handle(request);
                }
                stream.Write(reply, 0, reply.Length);
            }
        }

        private byte[] Handle(byte[] message)
        {
            TcpMsgHeader header = StructUtil.BytesToStruct<TcpMsgHeader>(message);
            switch (header.uFuncNo)
            {
                case 27102:
                    {
                        F27102_Request req = StructUtil.BytesToStruct<F27102_Request>(message);
                        var rows = _contracts.Where(o => o.ExchangeType == req.ExchangeType && Contains(o.OptionCodeStr, req.OptionCodeStr));
                        return req.TotalAction == 1
                            ? Count(header, rows, req.BizHeader, (pos, sum) => new TotalCountData { iQueryPosition = pos, iSummCount = sum })
                            : Page(header, rows, req.BizHeader, ToOptcodeData);
                    }
                case 27118:
                    {
                        F27118_Request req = StructUtil.BytesToStruct<F27118_Request>(message);
                        var rows = _underlyings.Where(o => (req.ExchangeType == "!" || o.ExchangeType == req.ExchangeType) && Contains(o.StockCode, req.StockCode));
                        return req.TotalAction == 1
                            ? Count(header, rows, req.BizHeader, (pos, sum) => new TotalInfoModel { iQueryPosition = pos, iSummCount = sum })
                            : Page(header, rows, req.BizHeader, ToOptUnderlycodeData);
                    }
                case 27119:
                    {
                        F27119_Request req = StructUtil.BytesToStruct<F27119_Request>(message);
                        return Upkeep(header, _contracts, req.ActionIn, req, o => o.ExchangeType == req.ExchangeType && o.OptionCodeStr == req.OptionCodeStr, "期权合约");
                    }
                case 27120:
                    {
                        F27120_Request req = StructUtil.BytesToStruct<F27120_Request>(message);
                        return req.ActionIn == 2
                            ? Error(header, -4, "不支持的操作：" + req.ActionIn)
                            : Upkeep(header, _underlyings, req.ActionIn, req, o => o.ExchangeType == req.ExchangeType && o.StockCode == req.StockCode, "标的代码");
                    }
                case 10005:
                    {
                        F10005_Request req = StructUtil.BytesToStruct<F10005_Request>(message);
                        return Page(header, _stockTypes.Where(o => Matches(o.ExchangeType, req.ExchangeType)), req.BizReq, o => o.Record);
                    }
                case 10009:
                    {
                        F10009_Request req = StructUtil.BytesToStruct<F10009_Request>(message);
                        return Page(header, _fundCodes.Where(o => Matches(o.ExchangeType, req.ExchangeType) && Matches(o.StockCode, req.StockCode)), req.BizReq, o => o.Record);
                    }
                case 10010:
                    {
                        F10010_Request req = StructUtil.BytesToStruct<F10010_Request>(message);
                        return Page(header, _lofCodes.Where(o => Matches(o.ExchangeType, req.ExchangeType) && Matches(o.StockCode, req.StockCode)), req.BizReq, o => o.Record);
                    }
                default:
                    return Error(header, -3, "未知功能号：" + header.uFuncNo);
            }
        }

        private static bool Contains(string value, string filter)
        {
            return string.IsNullOrEmpty(filter) || (value ?? "").Contains(filter);
        }

        private static bool Matches(string value, string filter)
        {
            return string.IsNullOrEmpty(filter) || value == filter;
        }

        /// <summary>
        /// 新增（1）、删除（2）、修改（3）；新增已有的主键或改删不存在的主键时应答错误
        /// </summary>
        private static byte[] Upkeep<T>(TcpMsgHeader header, Table<T> table, int actionIn, T record, Func<T, bool> sameKey, string name)
        {
            Row<T> row = table.Rows.FirstOrDefault(o => sameKey(o.Record));
            if (actionIn == 1)
            {
                if (row != null)
                {
                    return Error(header, -1, name + "已存在");
                }
                table.Add(record);
            }
            else if (actionIn == 2 || actionIn == 3)
            {
                if (row == null)
                {
                    return Error(header, -2, name + "不存在");
                }
                if (actionIn == 2)
                {
                    table.Rows.Remove(row);
                }
                else
                {
                    row.Record = record;
                }
            }
            else
            {
                return Error(header, -4, "不支持的操作：" + actionIn);
            }
            return Frame(header, 0, new byte[0]);
        }

        /// <summary>
        /// 一页记录；后面还有符合条件的行时 uFlags 为 -128
        /// </summary>
        private static byte[] Page<T, TRecord>(TcpMsgHeader header, IEnumerable<Row<T>> rows, BizReqHeader biz, Func<Row<T>, TRecord> toRecord)
        {
            List<Row<T>> after = rows.Where(o => o.Position > biz.szPositionSequenceNumber).ToList();
            List<Row<T>> page = after.Take(biz.uRequestNumber).ToList();
            return Reply(header, new BizRspHeader
            {
                uResponseStructCount = (ushort)page.Count,
                szPositionSequenceNumber = page.Count > 0 ? page.Last().Position : biz.szPositionSequenceNumber,
                uFlags = (sbyte)(after.Count > page.Count ? -128 : 0),
            }, page.Select(o => (object)toRecord(o)));
        }

        /// <summary>
        /// 总数：每 uRequestNumber 行一条记录，记该页最后一行的位置与到该页末的行数
        /// </summary>
        private static byte[] Count<T>(TcpMsgHeader header, IEnumerable<Row<T>> rows, BizReqHeader biz, Func<long, int, object> toRecord)
        {
            List<Row<T>> after = rows.Where(o => o.Position > biz.szPositionSequenceNumber).ToList();
            int pageSize = Math.Max((int)biz.uRequestNumber, 1);
            List<object> records = new List<object>();
            for (int end = pageSize; end - pageSize < after.Count; end += pageSize)
            {
                int sum = Math.Min(end, after.Count);
                records.Add(toRecord(after[sum - 1].Position, sum));
            }
            return Reply(header, new BizRspHeader
            {
                uResponseStructCount = (ushort)records.Count,
                szPositionSequenceNumber = after.Count > 0 ? after.Last().Position : biz.szPositionSequenceNumber,
            }, records);
        }

        public static byte[] Reply(TcpMsgHeader header, BizRspHeader bizHeader, IEnumerable<object> records)
        {
            return Frame(header, 0, new[] { bizHeader }.Cast<object>().Concat(records).SelectMany(StructUtil.StructToBytes).ToArray());
        }

        private static byte[] Error(TcpMsgHeader header, int errorNo, string message)
        {
            return Frame(header, errorNo, Encoding.UTF8.GetBytes(message));
        }

        /// <summary>
        /// 应答报文：请求的消息头（改写长度与错误号）后跟正文
        /// </summary>
        public static byte[] Frame(TcpMsgHeader header, int errorNo, byte[] body)
        {
            header.uErrorNo = errorNo;
            header.uMsgLen = StructUtil.EncryptionLength(header) + (uint)body.Length;
            return StructUtil.StructToBytes(header).Concat(body).ToArray();
        }

        private static OptcodeData ToOptcodeData(Row<F27119_Request> row)
        {
            F27119_Request o = row.Record;
            return new OptcodeData
            {
                data = new OptData
                {
                    OptionType = o.OptionType,
                    OptcontractId = o.OptcontractId,
                    StockType = o.StockType,
                    StockName = o.StockName,
                    OptionName = o.OptionName,
                    MoneyType = o.MoneyType,
                    AmountPerHand = o.AmountPerHand,
                    StoreUnit = o.StoreUnit,
                    ReportUnit = o.ReportUnit,
                    OpenUnit = o.OpenUnit,
                    DropUnit = o.DropUnit,
                    BeginDate = o.BeginDate,
                    EndDate = o.EndDate,
                    ExeBeginDate = o.ExeBeginDate,
                    ExeEndDate = o.ExeEndDate,
                    DeliverDate = o.DeliverDate,
                    ModifyDate = o.ModifyDate,
                    LimitHighAmount = o.LimitHighAmount,
                    LimitLowAmount = o.LimitLowAmount,
                    MktHighAmount = o.MktHighAmount,
                    MktLowAmount = o.MktLowAmount,
                    OptcodeStatus = o.OptcodeStatus,
                    OptOpenStatus = o.OptOpenStatus,
                    OptOpenRestriction = o.OptOpenRestriction,
                    CombLimitFlag = o.CombLimitFlag,
                    VerticalSplitDate = o.VerticalSplitDate,
                    BusinessAmount = o.BusinessAmount,
                    CloseFlag = o.CloseFlag,
                    OptcombCodeStr = o.OptcombCodeStr,
                    VerticalSplitDateStr = o.VerticalSplitDateStr,
                    OrderNo = (int)row.Position,
                },
                OptionCodeStr = o.OptionCodeStr,
                StockCodeStr = o.StockCode,
                ClosePrice = o.ClosePrice,
                OptLastPrice = o.OptLastPrice,
                OptClosePrice = o.OptClosePrice,
                PreSquarePrice = o.PreSquarePrice,
                OptUpPrice = o.OptUpPrice,
                OptDownPrice = o.OptDownPrice,
                ExercisePrice = o.ExercisePrice,
                SquarePrice = o.SquarePrice,
                InitperBalance = o.InitperBalance,
                BusinessBalance = o.BusinessBalance,
                MarginRatio1 = o.MarginRatio1,
                MarginRatio2 = o.MarginRatio2,
                OptPriceStep = o.OptPriceStep,
                ExchageType = o.ExchangeType,
                RealTimeInitperBalanceCall = o.RealTimeInitperBalanceCall,
                NearFinalTradeDays = o.NearFinalTradeDays,
            };
        }

        private static OptUnderlycodeData ToOptUnderlycodeData(Row<F27120_Request> row)
        {
            F27120_Request o = row.Record;
            return new OptUnderlycodeData
            {
                ExchangeType = o.ExchangeType,
                StockCode = o.StockCode,
                UnderlyStatus = o.UnderlyStatus,
                AmountPerHand = o.AmountPerHand,
                OrderNo = (int)row.Position,
                LastPrice = o.LastPrice,
                ParValue = o.ParValue,
            };
        }

        private void LoadSeed(string seedFile)
        {
            foreach (string[] f in File.ReadAllLines(seedFile, Encoding.UTF8).Where(o => o.Trim().Length > 0 && !o.StartsWith("#")).Select(o => o.Split('\t')))
            {
                switch (f[0])
                {
                    case "10005":
                        _stockTypes.Add(new CStktypeData { ExchangeType = f[1], ParValue = double.Parse(f[5]), Data = new StktypeData { StockType = f[2], TypeName = f[3], AmountPerHand = int.Parse(f[4]) } });
                        break;
                    case "10009":
                        _fundCodes.Add(new COfcodeData { ExchangeType = f[1], StockCode = f[2], OfcodeStatus = f[3][0] });
                        break;
                    case "10010":
                        _lofCodes.Add(new CAfofcodeData { ExchangeType = f[1], StockCode = f[2], MainStockcode = f[3], Data = new AfofcodeData { MainStockcode = int.Parse(f[3]), LofType = f[4][0], FundStatus = f[5][0] } });
                        break;
                }
            }
        }

        private class Row<T>
        {
            public long Position;
            public T Record;
        }

        /// <summary>
        /// 表：行按位置顺序保存，位置只增不减
        /// </summary>
        private class Table<T>
        {
            public readonly List<Row<T>> Rows = new List<Row<T>>();
            private long _lastPosition;

            public void Add(T record)
            {
                Rows.Add(new Row<T> { Position = ++_lastPosition, Record = record });
            }

            public IEnumerable<Row<T>> Where(Func<T, bool> match)
            {
                return Rows.Where(o => match(o.Record));
            }
        }
    }
}
