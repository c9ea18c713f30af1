/*
 * Builds a connection string to the master database from the server, login and password typed into
 * the panel. Test only reports the result. Connect, on success, stores the values as the current
 * server for other windows and sets DBManager.ConnStr.
 */
using System;
using System.Windows.Forms;
using MakeCodeBLL;
using MakeCodeDAL;

namespace MakeCode
{
    /// <summary>
    /// 服务器面板：连接信息与当前服务器
    /// </summary>
    public partial class ServerView : UserControl
    {
        #region 当前服务器
        /// <summary>
        /// An empty name means not connected, and the query analyzer checks it before running.
        /// </summary>
        public string currSrvName = "";
        public string currUid = "";
        public string currPwd = "";
        #endregion

        public ServerView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按输入的服务器、登录名和密码构建连接字符串
        /// </summary>
        private string GetConnStr()
        {
            return "server=" + txtServer.Text + ";uid=" + txtUid.Text + ";pwd=" + txtPwd.Text + ";database=master";
        }

        /// <summary>
        /// "测试连接"按钮点击事件
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            MessageBox.Show(ConnTestBLL.TestConn(GetConnStr()));
        }

        /// <summary>
        /// "连接"按钮点击事件：连接成功则设为当前服务器
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            string connStr = GetConnStr();
            string msg = ConnTestBLL.TestConn(connStr);
            // Any message other than this exact success text leaves the previous current server
            // untouched.
            if (msg != "连接成功！")
            {
                MessageBox.Show(msg);
                return;
            }
            currSrvName = txtServer.Text;
            currUid = txtUid.Text;
            currPwd = txtPwd.Text;
            DBManager.ConnStr = connStr;
        }
    }
}
