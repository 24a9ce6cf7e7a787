/*
 * Property-based counterpart of TotalInfoModel's position and count fields.
 */
namespace OBLELIN.OptCodeInfoQuery.Models
{
    /// <summary>
    /// 总条数
    /// </summary>
    public class Total_Info
    {
        public long QueryPosition { get; set; }
        public int SummCount { get; set; }
    }
}
