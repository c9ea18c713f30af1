namespace MakeCodeModel
{
    /// <summary>
    /// 服务器信息
    /// </summary>
    public class ServerInfo
    {
        /// <summary>
        /// These three values are spliced into "server=...;uid=...;pwd=..." connection strings.
        /// </summary>
        public ServerInfo(string serverName, string loginId, string loginPwd)
        {
            ServerName = serverName;
            LoginId = loginId;
            LoginPwd = loginPwd;
        }

        /// <summary>
        /// 服务器名
        /// </summary>
        public string ServerName { get; set; }
        /// <summary>
        /// 登录名
        /// </summary>
        public string LoginId { get; set; }
        /// <summary>
        /// 登录密码
        /// </summary>
        public string LoginPwd { get; set; }
    }
}
