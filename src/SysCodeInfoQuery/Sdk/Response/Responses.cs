/*
 * Turns raw TCP reply byte arrays into typed response objects for several query functions. The
 * list-bearing classes all follow one path: SetIsErrorAndErrorMessage sets the error state from
 * the bytes; on success the message header and business header are stripped, BizRspHeader is read,
 * and a ReadData-style helper copies the body into unmanaged memory and marshals a clamped number
 * of fixed-size structs into InfoList. The header's struct count, position sequence number and
 * flags go into static fields. Those statics are shared by every instance of the same class and
 * hold the values from the last error-free parse. F27120_Response and F27119_Response only set the
 * error state and keep the Info model created by their constructors. Every Parser ends by pointing
 * a self-referencing member at the instance.
 */
using System;
using System.Collections.Generic;
using HSUF.TCP.Core.Sdk;
using HSUF.TCP.Core.Utility;
using System.Runtime.InteropServices;
using HSUF.TCP.Core.Business.Model;
using OBLELIN.SysCodeInfoQuery.Sdk.Model;

namespace OBLELIN.SysCodeInfoQuery.Sdk.Response
{
    /// <summary>
    /// Parses replies whose body is a run of OptUnderlycodeData structs; after Parser, InfoList
    /// holds the decoded records and the static fields hold the header values.
    /// </summary>
    public class F27118_Response : TcpBaseResponse
    {
        /// <summary>
        /// Static, so one value is shared by all F27118_Response instances; a second parse
        /// overwrites what an earlier one stored, and nothing here synchronises concurrent parses.
        /// </summary>
        public static ushort ResponseCount;
        /// <summary>
        /// 上一次返回的 szPositionSequenceNumber
        /// </summary>
        public static long RspPosStr;

        /// <summary>
        /// Copied unchanged from BizRspHeader.uFlags on each error-free parse; like the other
        /// statics it is not reset when a parse fails.
        /// </summary>
        public static sbyte uFlags;

        /// <summary>
        /// Set to this at the end of Parser, whether or not the reply was an error.
        /// </summary>
        public F27118_Response F27118Response;

        public F27118_Response()
        {
            // Gives InfoList a non-null empty list, so a caller that reads it after an error reply
            // gets an empty list rather than null.
            InfoList = new List<OptUnderlycodeData>();
        }

        /// <summary>
        /// 报文体
        /// </summary>
        private List<OptUnderlycodeData> _InfoList;
        public List<OptUnderlycodeData> InfoList
        {
            get { return _InfoList; }
            set { _InfoList = value; }
        }
        /// <summary>
        /// 将返回报文解析成响应对象
        /// </summary>
        /// <param name="ar"></param>
        public override void Parser(byte[] ar)
        {
            // Must run first, because IsError, which it sets, decides whether the body is touched
            // at all.
            SetIsErrorAndErrorMessage(ar);

            //如果已经出错就不解析正文
            if (!IsError)
            {
                //过滤掉 数据头字符
                byte[] newAr = FilterMsgHeader(ar);


                //bizHeader 需要单独解析下。
                BizRspHeader bizHeader = StructUtil.BytesToStruct<BizRspHeader>(newAr);

                // The remaining bytes start directly with the first record, which is why ReadData
                // copies from offset 0.
                byte[] newArr = FilterBizHeader<BizRspHeader>(newAr, bizHeader);

                //返回的正文数据的结构体个数

                List<OptUnderlycodeData> list = ReadData(newArr, bizHeader.uResponseStructCount);
                // This stores the raw header count, not the clamped count ReadData used, so
                // InfoList.Count can be smaller than ResponseCount when the body is short.
                ResponseCount = bizHeader.uResponseStructCount;
                RspPosStr = bizHeader.szPositionSequenceNumber;
                uFlags = bizHeader.uFlags;
                InfoList = list;
            }

            // Runs in both branches; on an error reply, InfoList and the statics keep whatever
            // values they had before.
            F27118Response = this;
        }


        /// <summary>
        /// Decodes up to count records from the start of ar. The count is clamped to what the array
        /// can hold, the bytes are copied into one unmanaged block, and one struct is marshalled
        /// per record step.
        /// </summary>
        public List<OptUnderlycodeData> ReadData(byte[] ar, int count)
        {
            var list = new List<OptUnderlycodeData>();
            // Clamps count to the range 0 to the number of whole structs in ar. For example, with
            // a 100-byte struct, a header count of 5 and 350 body bytes, count becomes min(5,
            // 350/100 = 3) = 3, and the trailing 50 bytes are ignored.
            count = Math.Min(Math.Max(count, 0), ar.Length / Marshal.SizeOf(typeof(OptUnderlycodeData)));
            int structLength = Marshal.SizeOf(typeof(OptUnderlycodeData)) * count;

            //首先分配足够的非托管字节容器
            IntPtr allocPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(OptUnderlycodeData)) * count);

            //将字节数组复制到非托管容器
            Marshal.Copy(ar, 0, allocPtr, structLength);

            IntPtr currentAllocPtr = allocPtr;

            for (int i = 0; i < count; i++)
            {
                // Each pass reads at the current position, so pass i decodes bytes i*size to
                // (i+1)*size-1 of the body; when count is 0 the loop body does not run and an
                // empty list is returned.
                OptUnderlycodeData optData = (OptUnderlycodeData)Marshal.PtrToStructure(allocPtr, typeof(OptUnderlycodeData));
                list.Add(optData);
                // The original pointer is kept in currentAllocPtr because allocPtr is moved on each
                // pass.
                allocPtr = new IntPtr(allocPtr.ToInt64() + Marshal.SizeOf(typeof(OptUnderlycodeData)));
            }
            // Frees the block from its start address; the records already in the list are managed
            // copies made by PtrToStructure, so they stay valid after the free.
            Marshal.FreeHGlobal(currentAllocPtr);
            return list;
        }
    }




    /// <summary>
    /// Same parse flow as F27118_Response, but the body records are OptcodeData; its static fields
    /// are separate from every other class here.
    /// </summary>
    public class F27102_Response : TcpBaseResponse
    {
        public static ushort ResponseCount;
        /// <summary>
        /// 上一次返回的 szPositionSequenceNumber
        /// </summary>
        public static long RspPosStr;

        public static sbyte uFlags;

        /// <summary>
        /// Points back at the instance once Parser finishes, including after an error reply.
        /// </summary>
        public F27102_Response F27102Response;

        public F27102_Response()
        {
            InfoList = new List<OptcodeData>();
        }

        /// <summary>
        /// 报文体
        /// </summary>
        private List<OptcodeData> _InfoList;
        public List<OptcodeData> InfoList
        {
            get { return _InfoList; }
            set { _InfoList = value; }
        }
        /// <summary>
        /// 将返回报文解析成响应对象
        /// </summary>
        /// <param name="ar"></param>
        public override void Parser(byte[] ar)
        {
            SetIsErrorAndErrorMessage(ar);

            //如果已经出错就不解析正文
            if (!IsError)
            {
                //过滤掉 数据头字符
                byte[] newAr = FilterMsgHeader(ar);


                //bizHeader 需要单独解析下。
                BizRspHeader bizHeader = StructUtil.BytesToStruct<BizRspHeader>(newAr);

                // The bytes after both headers; the record count for them comes from
                // bizHeader.uResponseStructCount.
                byte[] newArr = FilterBizHeader<BizRspHeader>(newAr, bizHeader);

                //返回的正文数据的结构体个数

                List<OptcodeData> list = ReadData(newArr, bizHeader.uResponseStructCount);
                // Holds the header's count, not InfoList.Count; the two differ only when the body
                // has fewer whole OptcodeData structs than the header claims.
                ResponseCount = bizHeader.uResponseStructCount;
                RspPosStr = bizHeader.szPositionSequenceNumber;
                uFlags = bizHeader.uFlags;
                InfoList = list;
            }

            F27102Response = this;
        }


        public List<OptcodeData> ReadData(byte[] ar, int count)
        {
            var list = new List<OptcodeData>();
            // Integer division drops any partial trailing struct, so a body one byte short of n
            // records yields n-1.
            count = Math.Min(Math.Max(count, 0), ar.Length / Marshal.SizeOf(typeof(OptcodeData)));
            int structLength = Marshal.SizeOf(typeof(OptcodeData)) * count;

            //首先分配足够的非托管字节容器
            IntPtr allocPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(OptcodeData)) * count);

            //将字节数组复制到非托管容器
            Marshal.Copy(ar, 0, allocPtr, structLength);

            IntPtr currentAllocPtr = allocPtr;

            for (int i = 0; i < count; i++)
            {
                // PtrToStructure builds the record from the unmanaged bytes at this position; the
                // loop then advances the pointer by exactly one OptcodeData size.
                OptcodeData optData = (OptcodeData)Marshal.PtrToStructure(allocPtr, typeof(OptcodeData));
                list.Add(optData);
                allocPtr = new IntPtr(allocPtr.ToInt64() + Marshal.SizeOf(typeof(OptcodeData)));
            }
            // Released only after every record has been marshalled, because the loop reads from
            // this block.
            Marshal.FreeHGlobal(currentAllocPtr);
            return list;
        }
    }


    /// <summary>
    /// Same flow again, with TotalCountData records decoded by ReadCountData; its static fields are
    /// shared only among F27102_ResponseCount instances, not with F27102_Response.
    /// </summary>
    public class F27102_ResponseCount : TcpBaseResponse
    {
        public static ushort ResponseCount;
        /// <summary>
        /// 上一次返回的 szPositionSequenceNumber
        /// </summary>
        public static long RspPosStr;

        public static sbyte uFlags;

        /// <summary>
        /// Despite its name, this field holds an F27102_ResponseCount; Parser sets it to the
        /// instance itself.
        /// </summary>
        public F27102_ResponseCount F27102Response;

        public F27102_ResponseCount()
        {
            InfoList = new List<TotalCountData>();
        }

        /// <summary>
        /// 报文体
        /// </summary>
        private List<TotalCountData> _InfoList;
        public List<TotalCountData> InfoList
        {
            get { return _InfoList; }
            set { _InfoList = value; }
        }
        /// <summary>
        /// 将返回报文解析成响应对象
        /// </summary>
        /// <param name="ar"></param>
        public override void Parser(byte[] ar)
        {
            SetIsErrorAndErrorMessage(ar);

            //如果已经出错就不解析正文
            if (!IsError)
            {
                //过滤掉 数据头字符
                byte[] newAr = FilterMsgHeader(ar);


                //bizHeader 需要单独解析下。
                BizRspHeader bizHeader = StructUtil.BytesToStruct<BizRspHeader>(newAr);

                // The header is read from newAr before this call, because FilterBizHeader uses the
                // parsed header to cut it off.
                byte[] newArr = FilterBizHeader<BizRspHeader>(newAr, bizHeader);

                //返回的正文数据的结构体个数

                List<TotalCountData> list = ReadCountData(newArr, bizHeader.uResponseStructCount);
                // The statics are written only on this success path, so after a failed parse they
                // still describe the previous good reply.
                ResponseCount = bizHeader.uResponseStructCount;
                RspPosStr = bizHeader.szPositionSequenceNumber;
                uFlags = bizHeader.uFlags;
                InfoList = list;
            }

            F27102Response = this;
        }


        /// <summary>
        /// Works like ReadData in the other classes: it clamps count to the whole TotalCountData
        /// structs in ar, copies that many bytes into unmanaged memory, and marshals one struct per
        /// step.
        /// </summary>
        public List<TotalCountData> ReadCountData(byte[] ar, int count)
        {
            var list = new List<TotalCountData>();
            // If ar is shorter than one TotalCountData, count becomes 0 and the list returned is
            // empty.
            count = Math.Min(Math.Max(count, 0), ar.Length / Marshal.SizeOf(typeof(TotalCountData)));
            int structLength = Marshal.SizeOf(typeof(TotalCountData)) * count;

            //首先分配足够的非托管字节容器
            IntPtr allocPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TotalCountData)) * count);

            //将字节数组复制到非托管容器
            Marshal.Copy(ar, 0, allocPtr, structLength);

            IntPtr currentAllocPtr = allocPtr;

            for (int i = 0; i < count; i++)
            {
                TotalCountData optData = (TotalCountData)Marshal.PtrToStructure(allocPtr, typeof(TotalCountData));
                list.Add(optData);
                allocPtr = new IntPtr(allocPtr.ToInt64() + Marshal.SizeOf(typeof(TotalCountData)));
            }
            Marshal.FreeHGlobal(currentAllocPtr);
            return list;
        }
    }





    /// <summary>
    /// Parses replies made of CStktypeData records; unlike the F271xx classes its ResponseCount
    /// static is an int, but it is filled from the same header field.
    /// </summary>
    public class F10005_Response : TcpBaseResponse
    {
        /// <summary>
        /// Shared across all F10005_Response instances and overwritten by each error-free parse.
        /// </summary>
        public static int ResponseCount;
        /// <summary>
        /// 上一次返回的 szPositionSequenceNumber
        /// </summary>
        public static long RspPosStr;

        public static sbyte uFlags;

        public F10005_Response F10005Response;

        /// <summary>
        /// 报文体
        /// </summary>
        List<CStktypeData> _InfoList;
        /// <summary>
        /// Starts InfoList as an empty list, so it is never null before the first parse.
        /// </summary>
        public F10005_Response()
        {
            InfoList = new List<CStktypeData>();
        }

        public List<CStktypeData> InfoList
        {
            get { return _InfoList; }
            set { _InfoList = value; }
        }
        /// <summary>
        /// 将返回报文解析成响应对象
        /// </summary>
        /// <param name="ar"></param>
        public override void Parser(byte[] ar)
        {
            SetIsErrorAndErrorMessage(ar);

            //如果已经出错就不解析正文
            if (!IsError)
            {
                //过滤掉 数据头字符
                byte[] newAr = FilterMsgHeader(ar);


                //bizHeader 需要单独解析下。
                BizRspHeader bizHeader = StructUtil.BytesToStruct<BizRspHeader>(newAr);

                // Leaves only the CStktypeData records, which ReadData decodes from offset 0.
                byte[] newArr = FilterBizHeader<BizRspHeader>(newAr, bizHeader);

                //返回的正文数据的结构体个数

                List<CStktypeData> list = ReadData(newArr, bizHeader.uResponseStructCount);
                // The raw header count; compare it with InfoList.Count to detect a body cut short.
                ResponseCount = bizHeader.uResponseStructCount;
                RspPosStr = bizHeader.szPositionSequenceNumber;
                uFlags = bizHeader.uFlags;
                InfoList = list;
            }

            F10005Response = this;
        }


        public List<CStktypeData> ReadData(byte[] ar, int count)
        {
            var list = new List<CStktypeData>();
            // Clamp example: with a 40-byte struct, a header count of 10 and 200 body bytes, count
            // becomes min(10, 5) = 5.
            count = Math.Min(Math.Max(count, 0), ar.Length / Marshal.SizeOf(typeof(CStktypeData)));
            int structLength = Marshal.SizeOf(typeof(CStktypeData)) * count;

            //首先分配足够的非托管字节容器
            IntPtr allocPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CStktypeData)) * count);

            //将字节数组复制到非托管容器
            Marshal.Copy(ar, 0, allocPtr, structLength);

            IntPtr currentAllocPtr = allocPtr;

            for (int i = 0; i < count; i++)
            {
                CStktypeData optData = (CStktypeData)Marshal.PtrToStructure(allocPtr, typeof(CStktypeData));
                list.Add(optData);
                allocPtr = new IntPtr(allocPtr.ToInt64() + Marshal.SizeOf(typeof(CStktypeData)));
            }
            Marshal.FreeHGlobal(currentAllocPtr);
            return list;
        }
    }


    /// <summary>
    /// Parses replies made of COfcodeData records, using the same header-then-body steps as the
    /// classes above.
    /// </summary>
    public class F10009_Response : TcpBaseResponse
    {
        public static int ResponseCount;
        /// <summary>
        /// 上一次返回的 szPositionSequenceNumber
        /// </summary>
        public static long RspPosStr;

        public static sbyte uFlags;

        public F10009_Response F10009Response;

        public F10009_Response()
        {
            InfoList = new List<COfcodeData>();
        }

        /// <summary>
        /// 报文体
        /// </summary>
        private List<COfcodeData> _InfoList;
        public List<COfcodeData> InfoList
        {
            get { return _InfoList; }
            set { _InfoList = value; }
        }
        /// <summary>
        /// 将返回报文解析成响应对象
        /// </summary>
        /// <param name="ar"></param>
        public override void Parser(byte[] ar)
        {
            // If this marks the reply as an error, the body is skipped and the statics keep their
            // old values.
            SetIsErrorAndErrorMessage(ar);

            //如果已经出错就不解析正文
            if (!IsError)
            {
                //过滤掉 数据头字符
                byte[] newAr = FilterMsgHeader(ar);


                //bizHeader 需要单独解析下。
                BizRspHeader bizHeader = StructUtil.BytesToStruct<BizRspHeader>(newAr);

                byte[] newArr = FilterBizHeader<BizRspHeader>(newAr, bizHeader);

                //返回的正文数据的结构体个数

                List<COfcodeData> list = ReadData(newArr, bizHeader.uResponseStructCount);
                // Written together with RspPosStr and uFlags, so all three always come from the
                // same header.
                ResponseCount = bizHeader.uResponseStructCount;
                RspPosStr = bizHeader.szPositionSequenceNumber;
                uFlags = bizHeader.uFlags;
                InfoList = list;
            }

            F10009Response = this;
        }


        public List<COfcodeData> ReadData(byte[] ar, int count)
        {
            var list = new List<COfcodeData>();
            // Bounds count both below, at 0, and above, at the number of whole COfcodeData structs
            // in ar.
            count = Math.Min(Math.Max(count, 0), ar.Length / Marshal.SizeOf(typeof(COfcodeData)));
            int structLength = Marshal.SizeOf(typeof(COfcodeData)) * count;

            //首先分配足够的非托管字节容器
            IntPtr allocPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(COfcodeData)) * count);

            //将字节数组复制到非托管容器
            Marshal.Copy(ar, 0, allocPtr, structLength);

            IntPtr currentAllocPtr = allocPtr;

            for (int i = 0; i < count; i++)
            {
                COfcodeData optData = (COfcodeData)Marshal.PtrToStructure(allocPtr, typeof(COfcodeData));
                list.Add(optData);
                allocPtr = new IntPtr(allocPtr.ToInt64() + Marshal.SizeOf(typeof(COfcodeData)));
            }
            Marshal.FreeHGlobal(currentAllocPtr);
            return list;
        }
    }


    /// <summary>
    /// Parses replies made of CAfofcodeData records with the same header-then-body steps.
    /// </summary>
    public class F10010_Response : TcpBaseResponse
    {
        public static int ResponseCount;
        /// <summary>
        /// 上一次返回的 szPositionSequenceNumber
        /// </summary>
        public static long RspPosStr;

        public static sbyte uFlags;

        public F10010_Response F10010Response;

        public F10010_Response()
        {
            InfoList = new List<CAfofcodeData>();
        }

        /// <summary>
        /// 报文体
        /// </summary>
        private List<CAfofcodeData> _InfoList;
        public List<CAfofcodeData> InfoList
        {
            get { return _InfoList; }
            set { _InfoList = value; }
        }
        /// <summary>
        /// 将返回报文解析成响应对象
        /// </summary>
        /// <param name="ar"></param>
        public override void Parser(byte[] ar)
        {
            // Sets IsError, which gates all the body parsing below.
            SetIsErrorAndErrorMessage(ar);

            //如果已经出错就不解析正文
            if (!IsError)
            {
                //过滤掉 数据头字符
                byte[] newAr = FilterMsgHeader(ar);


                //bizHeader 需要单独解析下。
                BizRspHeader bizHeader = StructUtil.BytesToStruct<BizRspHeader>(newAr);

                byte[] newArr = FilterBizHeader<BizRspHeader>(newAr, bizHeader);

                //返回的正文数据的结构体个数

                List<CAfofcodeData> list = ReadData(newArr, bizHeader.uResponseStructCount);
                // Static and shared by every F10010_Response instance; a later parse replaces this
                // value.
                ResponseCount = bizHeader.uResponseStructCount;
                RspPosStr = bizHeader.szPositionSequenceNumber;
                uFlags = bizHeader.uFlags;
                InfoList = list;
            }

            F10010Response = this;
        }


        public List<CAfofcodeData> ReadData(byte[] ar, int count)
        {
            var list = new List<CAfofcodeData>();
            // Stops the loop from reading past the copied bytes when the header count is larger
            // than the body.
            count = Math.Min(Math.Max(count, 0), ar.Length / Marshal.SizeOf(typeof(CAfofcodeData)));
            int structLength = Marshal.SizeOf(typeof(CAfofcodeData)) * count;

            //首先分配足够的非托管字节容器
            IntPtr allocPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CAfofcodeData)) * count);

            //将字节数组复制到非托管容器
            Marshal.Copy(ar, 0, allocPtr, structLength);

            IntPtr currentAllocPtr = allocPtr;

            for (int i = 0; i < count; i++)
            {
                CAfofcodeData optData = (CAfofcodeData)Marshal.PtrToStructure(allocPtr, typeof(CAfofcodeData));
                list.Add(optData);
                allocPtr = new IntPtr(allocPtr.ToInt64() + Marshal.SizeOf(typeof(CAfofcodeData)));
            }
            // Frees the block at its start address, not at the advanced loop pointer.
            Marshal.FreeHGlobal(currentAllocPtr);
            return list;
        }
    }



    

    /// <summary>
    /// Reply wrapper whose Parser only records error state; the body is not decoded into Info.
    /// </summary>
    public class F27120_Response : TcpBaseResponse
    {
        private F27120_Response _F27120Response;
        public F27120_Response F27120Response
        {
            get { return _F27120Response; }
            set { _F27120Response = value; }
        }

        /// <summary>
        /// 正文模型
        /// </summary>
        TcpCModUnderlyInfo _Info;

        public F27120_Response()
        {
            // Info is created here and Parser never replaces it, so after parsing it still holds
            // this freshly constructed TcpCModUnderlyInfo.
            Info = new TcpCModUnderlyInfo();
        }

        public TcpCModUnderlyInfo Info
        {
            get { return _Info; }
            set { _Info = value; }
        }

        /// <summary>
        /// 将返回报文解析成响应对象
        /// </summary>
        /// <param name="ar"></param>
        public override void Parser(byte[] ar)
        {
            // The only parsing done for this reply; callers learn success or failure through
            // IsError.
            SetIsErrorAndErrorMessage(ar);

            // Set even when the reply is an error, so the property always refers to this instance
            // after Parser.
            F27120Response = this;
        }
    }

    /// <summary>
    /// Mirrors F27120_Response, with a TcpCModoptInfo model; its Parser likewise sets only the
    /// error state and the self reference.
    /// </summary>
    public class F27119_Response : TcpBaseResponse
    {
        private F27119_Response _F27119Response;
        public F27119_Response F27119Response
        {
            get { return _F27119Response; }
            set { _F27119Response = value; }
        }

        /// <summary>
        /// 正文模型
        /// </summary>
        TcpCModoptInfo _Info;

        public F27119_Response()
        {
            // Ensures Info is never null; the reply bytes never fill it.
            Info = new TcpCModoptInfo();
        }

        public TcpCModoptInfo Info
        {
            get { return _Info; }
            set { _Info = value; }
        }

        /// <summary>
        /// 将返回报文解析成响应对象
        /// </summary>
        /// <param name="ar"></param>
        public override void Parser(byte[] ar)
        {
            // After this call, IsError and the error message are the only values taken from the
            // reply.
            SetIsErrorAndErrorMessage(ar);

            F27119Response = this;
        }
    }



}
