/*
 * Holds a long iQueryPosition followed by an Int32 iSummCount, in declaration order.
 */
#region using

using System;

#endregion

namespace OBLELIN.SysCodeInfoQuery.Sdk.Response
{
    public struct TotalCountData
    {
        public long iQueryPosition;
        /// <summary>
        ///     组数据数量 
        /// </summary>
        public Int32 iSummCount;
    }
}
