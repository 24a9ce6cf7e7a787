/*
 * Parses a TCP reply that carries total-count records. Parser first sets the error state from the
 * raw bytes. On success it strips the message header and the business header, reads the records
 * into InfoList with ParserList, and copies the header's count, position and flags into static
 * fields that all instances share. It then exposes itself through TotalInfoResponse for the
 * command layer.
 */
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Utility;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace OBLELIN.OptCodeInfoQuery.Models
{
    public class TotalInfo_Response : TcpBaseResponse
    {
        /// <summary>
        /// These are static, so every instance shares them; each successful Parser call overwrites
        /// them, and an error reply leaves the earlier values in place.
        /// </summary>
        public static int ResponseCount = 0;
        public static long RspPosStr = 0;
        public static sbyte uFlags = 0;
        public TotalInfo_Response TotalInfoResponse;

        private List<TotalInfoModel> _InfoList;
        /// <summary>
        /// 总条数列表
        /// </summary>
        public List<TotalInfoModel> InfoList
        {
            get { return _InfoList; }
            set { _InfoList = value; }
        }


        public TotalInfo_Response()
        {
            InfoList = new List<TotalInfoModel>();
        }

        public override void Parser(byte[] ar)
        {
            SetIsErrorAndErrorMessage(ar);
            if (!IsError)
            {
                byte[] filterMsgHeaderAr = FilterMsgHeader(ar);
                var bizRspHeader = StructUtil.BytesToStruct<BizRspHeader>(filterMsgHeaderAr);
                var bizDataBytes = FilterBizHeader<BizRspHeader>(filterMsgHeaderAr, bizRspHeader);
                var list = ParserList(bizDataBytes, bizRspHeader.uResponseStructCount);
                ResponseCount = bizRspHeader.uResponseStructCount;
                RspPosStr = bizRspHeader.szPositionSequenceNumber;

                uFlags = bizRspHeader.uFlags;
                InfoList = list;
            }

            // This is assigned even on an error reply, so the caller always gets this object back
            // and must check IsError.
            TotalInfoResponse = this;
        }

        private List<TotalInfoModel> ParserList(byte[] ar, int arrayCount)
        {
            List<TotalInfoModel> list = new List<TotalInfoModel>();
            var itemSize = Marshal.SizeOf(typeof(TotalInfoModel));
            // The count is clamped to the whole records actually present. With Pack=1,
            // TotalInfoModel is 12 bytes, so a 30-byte buffer with a header count of 5 yields 2
            // records. A null buffer or a non-positive count returns an empty list.
            var available = ar == null ? 0 : ar.Length / itemSize;
            if (arrayCount > available)
            {
                arrayCount = available;
            }
            if (arrayCount <= 0)
            {
                return list;
            }
            var oInfoLength = itemSize * arrayCount;
            var ptr = Marshal.AllocHGlobal(oInfoLength);
            var startPtr = ptr;
            try
            {
                Marshal.Copy(ar, 0, ptr, oInfoLength);
                for (var i = 0; i < arrayCount; i++)
                {
                    var info = (TotalInfoModel)Marshal.PtrToStructure(ptr, typeof(TotalInfoModel));
                    list.Add(info);

                    ptr = new IntPtr(ptr.ToInt64() + itemSize);
                }
            }
            finally
            {
                // The saved start address is freed, because ptr has been moved past the records by
                // this point.
                Marshal.FreeHGlobal(startPtr);
            }
            return list;
        }

    }
}
