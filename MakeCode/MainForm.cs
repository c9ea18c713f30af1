/*
 * Opens the tool windows from the main window and gives each a reference to this form. The query
 * analyzer reads the server panel's current connection through that reference.
 */
using System;
using System.Windows.Forms;

namespace MakeCode
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// "新建项目"按钮点击事件
        /// </summary>
        private void btnNewProject_Click(object sender, EventArgs e)
        {
            NewProjectForm frm = new NewProjectForm();
            frm.mainFrm = this;
            // New Project is modal and is disposed once it closes. The analyzer below is modeless,
            // so several can be open together.
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// "查询分析器"按钮点击事件
        /// </summary>
        private void btnQueryAnalyzer_Click(object sender, EventArgs e)
        {
            QueryAnalyzerForm frm = new QueryAnalyzerForm();
            frm.mainFrm = this;
            frm.Show();
        }
    }
}
