namespace MakeCode
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.view = new MakeCode.ServerView();
            this.btnNewProject = new System.Windows.Forms.Button();
            this.btnQueryAnalyzer = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.view);
            this.groupBox1.Location = new System.Drawing.Point(7, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(345, 120);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "服务器";
            // 
            // view
            // 
            this.view.Location = new System.Drawing.Point(6, 18);
            this.view.Name = "view";
            this.view.Size = new System.Drawing.Size(330, 95);
            this.view.TabIndex = 0;
            // 
            // btnNewProject
            // 
            this.btnNewProject.Location = new System.Drawing.Point(7, 143);
            this.btnNewProject.Name = "btnNewProject";
            this.btnNewProject.Size = new System.Drawing.Size(100, 23);
            this.btnNewProject.TabIndex = 1;
            this.btnNewProject.Text = "新建项目";
            this.btnNewProject.UseVisualStyleBackColor = true;
            this.btnNewProject.Click += new System.EventHandler(this.btnNewProject_Click);
            // 
            // btnQueryAnalyzer
            // 
            this.btnQueryAnalyzer.Location = new System.Drawing.Point(123, 143);
            this.btnQueryAnalyzer.Name = "btnQueryAnalyzer";
            this.btnQueryAnalyzer.Size = new System.Drawing.Size(100, 23);
            this.btnQueryAnalyzer.TabIndex = 2;
            this.btnQueryAnalyzer.Text = "查询分析器";
            this.btnQueryAnalyzer.UseVisualStyleBackColor = true;
            this.btnQueryAnalyzer.Click += new System.EventHandler(this.btnQueryAnalyzer_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 178);
            this.Controls.Add(this.btnQueryAnalyzer);
            this.Controls.Add(this.btnNewProject);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "代码生成器";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        public ServerView view;
        private System.Windows.Forms.Button btnNewProject;
        private System.Windows.Forms.Button btnQueryAnalyzer;
    }
}
