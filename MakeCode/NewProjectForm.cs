/*
 * Collects the output folder and project type, then opens a MakeProjectForm modally with those
 * values and a reference back to this form. The folder can be typed or picked from a folder
 * browser.
 */
using System;
using System.Windows.Forms;

namespace MakeCode
{
    /// <summary>
    /// 新建项目窗口
    /// </summary>
    public partial class NewProjectForm : Form
    {
        #region 引用
        public MainForm mainFrm;
        #endregion

        public NewProjectForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// "浏览"按钮点击事件：选择输出目录
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (fbdPath.ShowDialog() == DialogResult.OK)
            {
                // The path is replaced only on OK, so cancelling the browser keeps whatever was
                // typed.
                txtPath.Text = fbdPath.SelectedPath;
            }
        }

        /// <summary>
        /// "确定"按钮点击事件：打开项目生成器
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            MakeProjectForm frm = new MakeProjectForm();
            frm.nProFrm = this;
            frm.path = txtPath.Text;
            // Neither option starts checked, so projectType stays empty unless the user picks one.
            frm.projectType = rdoWeb.Checked ? "web" : (rdoWinform.Checked ? "winform" : "");
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// "取消"按钮点击事件
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
