/*
 * Runs SQL typed by the user against a database on the connected server and shows the outcome in a
 * grid or as a message. Connection details are read from the main form's server panel on each
 * execution, so reconnecting there affects the next run. The database list is loaded only once,
 * when the window opens.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MakeCodeBLL;
using MakeCodeModel;

namespace MakeCode
{
    /// <summary>
    /// 查询分析器
    /// </summary>
    public partial class QueryAnalyzerForm : Form
    {
        #region 引用
        public MainForm mainFrm;
        #endregion

        public QueryAnalyzerForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 当前窗口初始化：列出当前服务器的数据库
        /// </summary>
        private void QueryAnalyzerForm_Load(object sender, EventArgs e)
        {
            // With no server connected, the list stays empty and Execute refuses to run.
            if (string.IsNullOrEmpty(mainFrm.view.currSrvName))
            {
                return;
            }
            foreach (DataBaseInfo db in new DatabaseInfoBLL().GetDatabaseList())
            {
                cboDataBases.Items.Add(db.Name);
            }
            if (cboDataBases.Items.Count > 0)
            {
                cboDataBases.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// "执行"按钮点击事件
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(mainFrm.view.currSrvName))
            {
                MessageBox.Show("未连接数据库服务器,请先连接到服务器！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ServerInfo srvInfo = new ServerInfo(mainFrm.view.currSrvName, mainFrm.view.currUid, mainFrm.view.currPwd);
            int rows;
            string msg;
            try
            {
                DataSet ds = new QueryAnalyzerBLL().ExecuteAnySqlString(txtSql.Text, srvInfo, cboDataBases.Text, out rows, out msg);
                // A returned DataSet means rows were read, and only its first table is shown.
                if (ds != null)
                {
                    dgvResult.DataSource = ds.Tables[0];
                    lblMsg.Text = "(" + ds.Tables[0].Rows.Count + " 行)";
                }
                else
                {
                    dgvResult.DataSource = null;
                    // A negative count is reported as plain success; otherwise it is the
                    // affected-row count, so 3 gives "(3 行受影响)".
                    lblMsg.Text = rows < 0 ? "命令已成功完成。" : "(" + rows + " 行受影响)";
                }
            }
            catch (Exception ex)
            {
                // A failure leaves the previous grid contents in place.
                lblMsg.Text = ex.Message;
            }
        }
    }
}
