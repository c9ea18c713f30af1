namespace MakeCode
{
    partial class MakeProjectForm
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
            this.cboDataBases = new System.Windows.Forms.ComboBox();
            this.lblCurrSrv = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.RemoveAll = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnAddAll = new System.Windows.Forms.Button();
            this.lstBoxSelecteeTab = new System.Windows.Forms.ListBox();
            this.lstBoxTab = new System.Windows.Forms.ListBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkEqueSolution = new System.Windows.Forms.CheckBox();
            this.txtFirstNameSpace = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSolution = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.progressBarMakeProject = new System.Windows.Forms.ProgressBar();
            this.button1 = new System.Windows.Forms.Button();
            this.lblLine = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rdoVS2005 = new System.Windows.Forms.RadioButton();
            this.rdoVS2008 = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboDataBases);
            this.groupBox1.Controls.Add(this.lblCurrSrv);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(7, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(526, 52);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "数据库";
            // 
            // cboDataBases
            // 
            this.cboDataBases.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataBases.FormattingEnabled = true;
            this.cboDataBases.Location = new System.Drawing.Point(300, 20);
            this.cboDataBases.Name = "cboDataBases";
            this.cboDataBases.Size = new System.Drawing.Size(163, 20);
            this.cboDataBases.TabIndex = 1;
            this.cboDataBases.SelectedIndexChanged += new System.EventHandler(this.cboDataBases_SelectedIndexChanged);
            // 
            // lblCurrSrv
            // 
            this.lblCurrSrv.AutoSize = true;
            this.lblCurrSrv.Location = new System.Drawing.Point(83, 23);
            this.lblCurrSrv.Name = "lblCurrSrv";
            this.lblCurrSrv.Size = new System.Drawing.Size(11, 12);
            this.lblCurrSrv.TabIndex = 0;
            this.lblCurrSrv.Text = ".";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(223, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "选择数据库:";
            this.label2.Click += new System.EventHandler(this.label1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "当前服务器:";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.RemoveAll);
            this.groupBox2.Controls.Add(this.btnRemove);
            this.groupBox2.Controls.Add(this.btnAdd);
            this.groupBox2.Controls.Add(this.btnAddAll);
            this.groupBox2.Controls.Add(this.lstBoxSelecteeTab);
            this.groupBox2.Controls.Add(this.lstBoxTab);
            this.groupBox2.Location = new System.Drawing.Point(7, 71);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(526, 206);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "选择表";
            // 
            // RemoveAll
            // 
            this.RemoveAll.Location = new System.Drawing.Point(242, 169);
            this.RemoveAll.Name = "RemoveAll";
            this.RemoveAll.Size = new System.Drawing.Size(52, 23);
            this.RemoveAll.TabIndex = 1;
            this.RemoveAll.Text = "<<";
            this.RemoveAll.UseVisualStyleBackColor = true;
            this.RemoveAll.Click += new System.EventHandler(this.RemoveAll_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(242, 119);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(52, 23);
            this.btnRemove.TabIndex = 1;
            this.btnRemove.Text = "<";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(242, 68);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(52, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = ">";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnAddAll
            // 
            this.btnAddAll.Location = new System.Drawing.Point(242, 20);
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.Size = new System.Drawing.Size(52, 23);
            this.btnAddAll.TabIndex = 1;
            this.btnAddAll.Text = ">>";
            this.btnAddAll.UseVisualStyleBackColor = true;
            this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
            // 
            // lstBoxSelecteeTab
            // 
            this.lstBoxSelecteeTab.FormattingEnabled = true;
            this.lstBoxSelecteeTab.ItemHeight = 12;
            this.lstBoxSelecteeTab.Location = new System.Drawing.Point(327, 20);
            this.lstBoxSelecteeTab.Name = "lstBoxSelecteeTab";
            this.lstBoxSelecteeTab.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lstBoxSelecteeTab.Size = new System.Drawing.Size(193, 172);
            this.lstBoxSelecteeTab.TabIndex = 0;
            // 
            // lstBoxTab
            // 
            this.lstBoxTab.FormattingEnabled = true;
            this.lstBoxTab.ItemHeight = 12;
            this.lstBoxTab.Location = new System.Drawing.Point(8, 20);
            this.lstBoxTab.Name = "lstBoxTab";
            this.lstBoxTab.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lstBoxTab.Size = new System.Drawing.Size(193, 172);
            this.lstBoxTab.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkEqueSolution);
            this.groupBox3.Controls.Add(this.txtFirstNameSpace);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.txtSolution);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new System.Drawing.Point(8, 283);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(525, 56);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "项目信息";
            // 
            // chkEqueSolution
            // 
            this.chkEqueSolution.AutoSize = true;
            this.chkEqueSolution.Checked = true;
            this.chkEqueSolution.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEqueSolution.Location = new System.Drawing.Point(432, 20);
            this.chkEqueSolution.Name = "chkEqueSolution";
            this.chkEqueSolution.Size = new System.Drawing.Size(84, 16);
            this.chkEqueSolution.TabIndex = 3;
            this.chkEqueSolution.Text = "同解决方案";
            this.chkEqueSolution.UseVisualStyleBackColor = true;
            // 
            // txtFirstNameSpace
            // 
            this.txtFirstNameSpace.Location = new System.Drawing.Point(326, 18);
            this.txtFirstNameSpace.Name = "txtFirstNameSpace";
            this.txtFirstNameSpace.Size = new System.Drawing.Size(100, 21);
            this.txtFirstNameSpace.TabIndex = 2;
            this.txtFirstNameSpace.Text = "MyDemo";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(261, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "一级空间:";
            // 
            // txtSolution
            // 
            this.txtSolution.Location = new System.Drawing.Point(95, 18);
            this.txtSolution.Name = "txtSolution";
            this.txtSolution.Size = new System.Drawing.Size(100, 21);
            this.txtSolution.TabIndex = 2;
            this.txtSolution.Text = "MyDemo";
            this.txtSolution.TextChanged += new System.EventHandler(this.txtSolution_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "解决方案名称:";
            // 
            // progressBarMakeProject
            // 
            this.progressBarMakeProject.Location = new System.Drawing.Point(5, 404);
            this.progressBarMakeProject.Name = "progressBarMakeProject";
            this.progressBarMakeProject.Size = new System.Drawing.Size(526, 18);
            this.progressBarMakeProject.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(359, 440);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "生成";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblLine
            // 
            this.lblLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine.Location = new System.Drawing.Point(5, 431);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(526, 2);
            this.lblLine.TabIndex = 6;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(458, 440);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rdoVS2008);
            this.groupBox4.Controls.Add(this.rdoVS2005);
            this.groupBox4.Location = new System.Drawing.Point(13, 345);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(511, 53);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "版本选择";
            // 
            // rdoVS2005
            // 
            this.rdoVS2005.AutoSize = true;
            this.rdoVS2005.Checked = true;
            this.rdoVS2005.Location = new System.Drawing.Point(23, 20);
            this.rdoVS2005.Name = "rdoVS2005";
            this.rdoVS2005.Size = new System.Drawing.Size(131, 16);
            this.rdoVS2005.TabIndex = 0;
            this.rdoVS2005.TabStop = true;
            this.rdoVS2005.Tag = "9.0";
            this.rdoVS2005.Text = "Visual Studio 2005";
            this.rdoVS2005.UseVisualStyleBackColor = true;
            this.rdoVS2005.CheckedChanged += new System.EventHandler(this.rdoVS2005_CheckedChanged);
            // 
            // rdoVS2008
            // 
            this.rdoVS2008.AutoSize = true;
            this.rdoVS2008.Location = new System.Drawing.Point(258, 20);
            this.rdoVS2008.Name = "rdoVS2008";
            this.rdoVS2008.Size = new System.Drawing.Size(131, 16);
            this.rdoVS2008.TabIndex = 0;
            this.rdoVS2008.Tag = "10.0";
            this.rdoVS2008.Text = "Visual Studio 2008";
            this.rdoVS2008.UseVisualStyleBackColor = true;
            this.rdoVS2008.CheckedChanged += new System.EventHandler(this.rdoVS2005_CheckedChanged);
            // 
            // MakeProjectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(538, 475);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.lblLine);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.progressBarMakeProject);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MakeProjectForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "项目生成器";
            this.Load += new System.EventHandler(this.MakeProjectForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCurrSrv;
        private System.Windows.Forms.ComboBox cboDataBases;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListBox lstBoxTab;
        private System.Windows.Forms.Button RemoveAll;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnAddAll;
        private System.Windows.Forms.ListBox lstBoxSelecteeTab;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkEqueSolution;
        private System.Windows.Forms.TextBox txtFirstNameSpace;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSolution;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ProgressBar progressBarMakeProject;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lblLine;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rdoVS2008;
        private System.Windows.Forms.RadioButton rdoVS2005;
    }
}
