namespace OBLELIN.Domain.Services
{
    /// <summary>
    /// 备机（备份核心）会话
    /// </summary>
    public static class SvaleInfoServer
    {
        /// <summary>
        /// 备机会话令牌，由登录备机者设置
        /// </summary>
        public static uint SlaveToken { get; set; }
    }
}
