/*
 * Holds the token that NewHeader puts into requests sent to the backup host.
 */
namespace OBLELIN.Domain.Services
{
    /// <summary>
    /// 备机信息：登录时由宿主设置备机令牌
    /// </summary>
    public static class SvaleInfoServer
    {
        public static long SlaveToken;
    }
}
