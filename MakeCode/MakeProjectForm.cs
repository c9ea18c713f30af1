/*
 * Generates a three-layer Model/DAL/BLL solution on disk from tables the user picks in a database.
 * On load it reads names and server credentials from the owning NewProjectForm, creates three
 * project GUIDs and fills the database list. Picking a database fills the left table list, and the
 * arrow buttons move names to and from the right list. "生成" builds the folders and AssemblyInfo
 * files, then the per-table sources, DBManager and three csproj files, and finally the .sln
 * through MakeProject.MakeSolution. The three GUIDs tie these outputs together, so the same values
 * must reach AssemblyInfo, csproj, project references and solution within one run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using MakeCodeModel;
using MakeCodeBLL;
using System.Threading;

namespace MakeCode
{
    public partial class MakeProjectForm : Form
    {
        #region 引用
        /// <summary>
        /// Must be assigned before the form is shown, because Load reads the project name, solution
        /// name and server credentials through it, and the database handler closes it when no
        /// server is connected.
        /// </summary>
        public NewProjectForm nProFrm;

        #endregion

        #region 字段
        /// <summary>
        /// Built once in Load from the main form's credentials, then passed to every table, column
        /// and code-generation call.
        /// </summary>
        private MakeCodeModel.ServerInfo srvInfo = null;
        /// <summary>
        /// Filled in button1_Click from the right-hand list, in display order, just before
        /// generation starts.
        /// </summary>
        private string[] selectedTabs;
        /// <summary>
        /// Copied from nProFrm in Load and used only to seed the first-level namespace box.
        /// </summary>
        private string projectName = "";
        /// <summary>
        /// Model project GUID. It goes lowercase into AssemblyInfo.cs and uppercase into the Model
        /// csproj, the DAL and BLL project references and the solution.
        /// </summary>
        private Guid modguid;
        /// <summary>
        /// DAL project GUID. It is used the same way, and BLL's project reference to DAL also
        /// points at it.
        /// </summary>
        private Guid dalguid;
        private Guid bllguid;
        /// <summary>
        /// 输出的物理路径
        /// </summary>
        public string path = "";
        /// <summary>
        /// VS版本
        /// </summary>
        private string proVersion = "9.0";

        /// <summary>
        /// 项目类型
        /// </summary>
        public string projectType = "";
        #endregion

        /// <summary>
        /// path and projectType are not set here. The caller assigns them before the user presses
        /// "生成", because generation writes under path and refuses an empty projectType.
        /// </summary>
        public MakeProjectForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empty handler that the designer wires to the Click events of both label1 and label2.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 当前窗口初始化
        /// </summary>
        private void MakeProjectForm_Load(object sender, EventArgs e)
        {
            // Throws if nProFrm was not assigned. The project name becomes the initial first-level
            // namespace.
            projectName = nProFrm.txtProjectName.Text;
            txtFirstNameSpace.Text = projectName;
            // Setting the solution name raises TextChanged, and because the checkbox starts
            // checked, the namespace box then takes the solution name instead of the project name.
            // If the solution name is "MyDemo", the text does not change, no event fires, and the
            // namespace keeps the project name.
            txtSolution.Text = nProFrm.txtSolutionName.Text;
            string currSrvName = nProFrm.mainFrm.view.currSrvName;
            string currUid = nProFrm.mainFrm.view.currUid;
            string currPwd = nProFrm.mainFrm.view.currPwd;
            // Credentials come from the main form's view. The label shows the server name as
            // given.
            srvInfo = new ServerInfo(currSrvName , currUid , currPwd);
            lblCurrSrv.Text = currSrvName;
            // New GUIDs on every load, so each generation from a fresh form gives the three
            // projects new identities.
            modguid = Guid.NewGuid();
            dalguid = Guid.NewGuid();
            bllguid = Guid.NewGuid();
            // Only adds names. No database is selected yet, so the table list stays empty until
            // the user picks one.
            GetDbListAddInCombox();
        }

        /// <summary>
        /// 取消按钮点击事件
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 解决方案名
        /// </summary>
        private void txtSolution_TextChanged(object sender, EventArgs e)
        {
            // While "同解决方案" is checked, the namespace mirrors the solution name on every edit.
            // Unchecking it lets the two differ.
            if (chkEqueSolution.Checked)
            {
                txtFirstNameSpace.Text = txtSolution.Text;
            }
        }

        /// <summary>
        /// "生成"按钮点击事件
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Checks run in order: an empty selection list stops generation first, then an empty
            // projectType. Nothing is written until both pass.
            if (lstBoxSelecteeTab.Items.Count == 0)
            {
                MessageBox.Show("请选择至少一个表……！");
                return;
            }
            if (projectType == "")
            {
                MessageBox.Show("请选择项目类型！");
                return;
            }
            // Copies the selected names into an array so the generator works from a fixed list.
            selectedTabs = new string[lstBoxSelecteeTab.Items.Count];
            for(int i = 0 ; i<selectedTabs.Length ; i++)
            {
                selectedTabs[i] = lstBoxSelecteeTab.Items[i].ToString();
            }
            // The CodeType Name is the solution name, and CreatThreeLayersProjDir uses it as the
            // solution folder under path.
            CodeType myType = new CodeType(txtSolution.Text);
            myType.SolutionName = txtSolution.Text;
            myType.Firstnamespace = txtFirstNameSpace.Text;
            // Must run before CreateSourceCode, which writes into the Model, DAL and BLL folders
            // created here and would fail on missing directories.
            CreatThreeLayersProjDir(path, myType);
            
            // The progress bar keeps its default Step of 10 and Maximum of 100. This step plus
            // nine in CreateSourceCode (one of them only when at least one table exists, which the
            // check above guarantees) make ten steps and fill it exactly. Each Sleep blocks the UI
            // thread.
            progressBarMakeProject.PerformStep();
            System.Threading.Thread.Sleep(500);

            // Uses the database selected in the combo box. Tables can only be listed after a
            // database was picked, so a selection exists here.
            CreateSourceCode(selectedTabs);
            
            #region 生成解决方案
            // For example, path "D:\out" and solution "Shop" give "D:\out\Shop\Shop.sln".
            string solutionPath =(path + "\\"  +txtSolution.Text + "\\" + txtSolution.Text + ".sln");
            // Receives the same three GUIDs written into the csproj files, so the solution's
            // project entries match them.
            MakeProject.MakeSolution(solutionPath, proVersion, projectType, txtFirstNameSpace.Text ,  modguid , dalguid , bllguid);
            //询问是否立即打开项目
            DialogResult result = MessageBox.Show("项目创建完成！是否打开项目目录？" , "提示" , MessageBoxButtons.OKCancel , MessageBoxIcon.Information);
            // OK opens the solution folder, not the .sln. The folder path is handed to a new
            // process so the shell opens it.
            if (result == DialogResult.OK)
            {
                //进程访问文件
                Process pro = new Process();
                ProcessStartInfo proStart = new ProcessStartInfo(path + "\\" + txtSolution.Text);
                pro.StartInfo = proStart;
                pro.Start();
            }
            //关闭进度条窗口
            Close();
            #endregion
        }

        /// <summary>
        /// 创建代码
        /// </summary>
        /// <param name="tables">表名数组</param>
        public void CreateSourceCode(string[] tables)
        {
            // Throws if no database is selected. That cannot happen when called from button1_Click
            // with a non-empty table list.
            string dataBaseName = cboDataBases.SelectedItem.ToString();
            ColumBLL colBll = new ColumBLL();
            //进度条
            progressBarMakeProject.PerformStep();
            System.Threading.Thread.Sleep(500);
            progressBarMakeProject.PerformStep();
            System.Threading.Thread.Sleep(500);
            #region filse

            // Shared csproj footer. It closes the last ItemGroup left open by the compile list or
            // the project-reference section, imports the C# targets and closes Project.
            string csprojFootStr = Rel(1) + "</ItemGroup>" + Rel(1) + "<Import Project=\"$(MSBuildBinPath)\\Microsoft.CSharp.targets\" />" + Rel(1)+
                "<!-- To modify your build process, add your task inside one of the targets below and uncomment it. "+ Rel(1)+
                     "     Other similar extension points exist, see Microsoft.Common.targets." + Rel(1) +
                     "<Target Name=\"BeforeBuild\">" + Rel(1) +
                     "</Target>" + Rel(1) +
                     "<Target Name=\"AfterBuild\">" + Rel(1) +
                     "</Target>" + Rel(1) +
                     "-->" + Rel(1) +
                     "</Project>";
            progressBarMakeProject.PerformStep();
            System.Threading.Thread.Sleep(500);

            // The DAL and BLL reference groups are identical. The Model group leaves out
            // System.Configuration. Each group is complete, with its own opening and closing tags.
            string dalConstantInfo = Rel(1) + "<ItemGroup>" + Rel(1) + "<Reference Include=\"System\" />" + Rel(1) +
                                            "<Reference Include=\"System.Data\" />" + Rel(1) +
                                            "<Reference Include=\"System.Xml\" />" + Rel(1) +
                                            "<Reference Include=\"System.Configuration\" />" + Rel(1) + "</ItemGroup>";
            //引入文件
            string bllConstantInfo = Rel(1) + "<ItemGroup>" + Rel(1) + "<Reference Include=\"System\" />" + Rel(1) +
                                            "<Reference Include=\"System.Data\" />" + Rel(1) +
                                            "<Reference Include=\"System.Xml\" />" + Rel(1) +
                                            "<Reference Include=\"System.Configuration\" />" + Rel(1) + "</ItemGroup>";

            string mdlConstantInfo = Rel(1) + "<ItemGroup>" + Rel(1) + "<Reference Include=\"System\" />" + Rel(1) +
                                          "<Reference Include=\"System.Data\" />" + Rel(1) +
                                          "<Reference Include=\"System.Xml\" />" + Rel(1) + "</ItemGroup>";
            progressBarMakeProject.PerformStep();
            System.Threading.Thread.Sleep(500);
            // Each compile list starts with AssemblyInfo.cs and leaves its ItemGroup open. The
            // table loop appends entries, and later either the reference section or the footer
            // closes it.
            string mdlComInfo = Rel(1) + "<ItemGroup>" + Rel(1) + "<Compile Include=\"Properties\\AssemblyInfo.cs\" />";
            string dalComInfo = Rel(1) + "<ItemGroup>" + Rel(1) + "<Compile Include=\"Properties\\AssemblyInfo.cs\" />";
            string bllComInfo = Rel(1) + "<ItemGroup>" + Rel(1) + "<Compile Include=\"Properties\\AssemblyInfo.cs\" />";
            //dal引用model
            string dalRefInfo = Rel(1) + "</ItemGroup>" + Rel(1) + "<ItemGroup>" + Rel(1) +
                             "<ProjectReference Include=\"..\\" + txtFirstNameSpace.Text + "Model\\" + txtFirstNameSpace.Text + "Model.csproj\">" + Rel(1) +
                             "  <Project>{" + this.modguid.ToString().ToUpper() + "}</Project>" + Rel(1) +
                             "  <Name>" + txtFirstNameSpace.Text + "Model</Name>" + Rel(1) + "</ProjectReference>";
            //bll引用model和dal
            string bllRefInfo = Rel(1) + "</ItemGroup>" + Rel(1) + "<ItemGroup>" + Rel(1) +
                              "<ProjectReference Include=\"..\\" + txtFirstNameSpace.Text + "Model\\" + txtFirstNameSpace.Text + "Model.csproj\">" + Rel(1) +
                              "  <Project>{" + this.modguid.ToString().ToUpper() + "}</Project>" + Rel(1) +
                              "  <Name>" + txtFirstNameSpace.Text + "Model</Name>" + Rel(1) + "</ProjectReference>" + Rel(1) +
                              "<ProjectReference Include=\"..\\" + txtFirstNameSpace.Text + "DAL\\" + txtFirstNameSpace.Text + "DAL.csproj\">" + Rel(1) +
                              "  <Project>{" + this.dalguid.ToString().ToUpper() +"}</Project>" + Rel(1) +
                              "  <Name>" + txtFirstNameSpace.Text + "DAL</Name>" + Rel(1) + "</ProjectReference>";
            #endregion
            progressBarMakeProject.PerformStep();
            System.Threading.Thread.Sleep(500);
            // Stays 0 until the first table has been handled. It makes DBManager.cs enter the DAL
            // compile list once and adds one progress step.
            int flag = 0;
            //循环遍历所有的表
            foreach (string table in tables)
            {
                #region 创建DataTable
                //获取列
                ColumInfo columInfo = colBll.GetColum(this.srvInfo , dataBaseName , table);
                //创建表
                DataTable dataTable = new DataTable(table);
                // One row per column: the underscore-prefixed field name, the C# type, the
                // property name, a description text and a 是/否 flag.
                dataTable.Columns.Add("name");
                dataTable.Columns.Add("type");
                dataTable.Columns.Add("property");
                dataTable.Columns.Add("reMark");
                dataTable.Columns.Add("isPk");
                //为表添加行
                foreach (MyColum colum in columInfo.Items.Values)
                {
                    // The lookup object is created anew for each column. The column's Xtype number
                    // selects the type record whose Name drives the switch below.
                    DataTypeBLL dbll = new DataTypeBLL();
                   
                    int xtype = colum.Xtype;
                    //根据XType获取类型名称
                    string type = dbll.GetTypeInfoById(xtype).Name;
                    #region 查询转换
                    // Maps database type names to C# type names. Any name not listed becomes
                    // string: "bit" gives int, "money", "decimal" and "numeric" give double,
                    // "datetime" gives string.
                    switch (type)
                    {
                        case "int":
                            type = "int";
                            break;
                        case "money":
                            type = "double";
                            break;
                        case "float":
                            type = "float";
                            break;
                        case "bit":
                            type = "int";
                            break;
                        case "decimal":
                            type = "double";
                            break;
                        case "numeric":
                            type = "double";
                            break;
                        default:
                            type = "string";
                            break;
                    }
                    #endregion
                    string name =colum.Name;
                    // For example, column "userName" gives field "_userName" and property
                    // "UserName". Only the first character is upper-cased.
                    string pName = "_" + name;
                    //name获得属性名称
                    string property = name.Substring(0, 1).ToUpper() + name.Substring(1);
                    // The last value is 是 when the column's IsFk flag is set and 否 otherwise.
                    dataTable.Rows.Add(pName, type, property, "获取或设置 " + name + " 的值", colum.IsFk ? "是" : "否");
                }
                #endregion

                #region 构建Model层代码
                StringBuilder sbModel = new StringBuilder();
                // The class name is the table name plus "Info". Table "Users" with namespace
                // "Shop" and solution "Shop" is written to path\Shop\ShopModel\UsersInfo.cs,
                // replacing any existing file, in the system default encoding.
                CodeType myType = new CodeType("Model");
                myType.Firstnamespace = txtFirstNameSpace.Text;
                myType.Snamespace = "Model";
                myType.CalssName = table + "Info";
                // The generator's returned builder replaces the one created above.
                sbModel = MakeProject.MakeModelSourceCode(this.srvInfo ,myType , dataTable);
                //输出
                StreamWriter swModel = new StreamWriter(path + "\\" + txtSolution.Text + "\\" + myType.Firstnamespace + "Model\\" + myType.CalssName + ".cs", false, Encoding.Default);
                swModel.Write(sbModel.ToString());
                swModel.Close();
                #endregion

                #region 构建Dal层代码
                StringBuilder sbDal = new StringBuilder();
                // The DAL type also carries the table name, which the DAL generator receives
                // through TabName.
                CodeType myTypeDal = new CodeType("DAL");
                myTypeDal.Firstnamespace = txtFirstNameSpace.Text;
                myTypeDal.Snamespace = "DAL";
                myTypeDal.CalssName = table + "DAL";
                myTypeDal.TabName = table;
                sbDal = MakeProject.MakeDALSourceCode(this.srvInfo, myTypeDal, dataTable);
                StreamWriter swDal = new StreamWriter(path + "\\" + txtSolution.Text + "\\" + myTypeDal.Firstnamespace + "DAL\\" +myTypeDal.CalssName + ".cs", false, Encoding.Default);
                swDal.Write(sbDal.ToString());
                swDal.Close();
                #endregion

                #region 构建Bll层代码
                StringBuilder sbBll = new StringBuilder();
                CodeType myTypeBll = new CodeType("BLL");
                myTypeBll.Firstnamespace = txtFirstNameSpace.Text;
                myTypeBll.Snamespace = "BLL";
                myTypeBll.CalssName = table + "BLL";
                myTypeBll.TabName = table;
                sbBll = MakeProject.MakeBLLSourceCode(this.srvInfo, myTypeBll, dataTable);
                // The folder name is taken from the DAL type's namespace, which holds the same
                // text as the BLL type's.
                StreamWriter swBll = new StreamWriter(path + "\\" + txtSolution.Text + "\\" + myTypeDal.Firstnamespace + "BLL\\" + myTypeBll.CalssName + ".cs", false, Encoding.Default);
                swBll.Write(sbBll.ToString());
                swBll.Close();
                #endregion

                #region 输出cs文件信息到CsprojFile

                // Entries are bare file names because each source sits directly in its project
                // folder.
                mdlComInfo = mdlComInfo + Rel(1) + "<Compile Include=\"" + myType.CalssName + ".cs\" />";
                dalComInfo = dalComInfo + Rel(1) + "<Compile Include=\"" + myTypeDal.CalssName + ".cs\" />";
                bllComInfo = bllComInfo + Rel(1) + "<Compile Include=\"" + myTypeBll.CalssName + ".cs\" />";
                // True only on the first table.
                if (flag == 0)
                {
                    dalComInfo = dalComInfo + Rel(1) + "<Compile Include=\"DBManager.cs\" />";
                    progressBarMakeProject.PerformStep();
                    System.Threading.Thread.Sleep(300);
                    flag++;
                }
                #endregion
            }

            progressBarMakeProject.PerformStep();
            System.Threading.Thread.Sleep(300);
            #region 构建DBMananger
            // Generated once, after all tables, from the selected database name. It lands in the
            // DAL folder as DBManager.cs, matching the single compile entry added in the loop.
            StringBuilder sbDBManager = new StringBuilder();
            CodeType myTypeDBManager = new CodeType("DAL");
            myTypeDBManager.Firstnamespace = txtFirstNameSpace.Text;
            myTypeDBManager.Snamespace = "DAL";
            myTypeDBManager.CalssName = "DBManager";
            sbDBManager = MakeProject.MakeDBManagerSourceCode(this.srvInfo ,myTypeDBManager, cboDataBases.SelectedItem.ToString());
            StreamWriter swDBManager = new StreamWriter(path + "\\" + txtSolution.Text + "\\" + myTypeDBManager.Firstnamespace + "DAL\\" + myTypeDBManager.CalssName + ".cs", false, Encoding.Default);
            swDBManager.Write(sbDBManager.ToString());
            swDBManager.Close();
            #endregion
            progressBarMakeProject.PerformStep();
            System.Threading.Thread.Sleep(300);
            #region 生成csproj文件
            //model
            StreamWriter swMdlCsFile = new StreamWriter(path + "\\" + txtSolution.Text + "\\" + myTypeDBManager.Firstnamespace + "Model\\" + myTypeDBManager.Firstnamespace + "Model.csproj", false, Encoding.Default);
            StringBuilder sbModelCSFile = new StringBuilder();
            // GetProjectHeader leaves the literal token vprojguidone inside the ProjectGuid
            // braces. Here it is replaced by the upper-case Model GUID.
            sbModelCSFile.Append(GetProjectHeader(txtFirstNameSpace.Text + "Model").ToString().Replace("vprojguidone",modguid.ToString().ToUpper()));
            sbModelCSFile.Append(mdlConstantInfo);
            sbModelCSFile.Append(mdlComInfo);
            sbModelCSFile.Append(csprojFootStr);
            swMdlCsFile.Write(sbModelCSFile.ToString());
            swMdlCsFile.Close();
            progressBarMakeProject.PerformStep();
            System.Threading.Thread.Sleep(300);
            //dal
            StreamWriter swDalCsFile = new StreamWriter(path + "\\" + txtSolution.Text + "\\" + myTypeDBManager.Firstnamespace + "DAL\\" + myTypeDBManager.Firstnamespace + "DAL.csproj", false, Encoding.Default);
            StringBuilder sbDalCSFile = new StringBuilder();
            // The DAL csproj gets the DAL GUID, and dalRefInfo closes the compile group before
            // opening the Model reference group.
            sbDalCSFile.Append(GetProjectHeader(txtFirstNameSpace.Text + "DAL").ToString().Replace("vprojguidone",this.dalguid.ToString().ToUpper()));
            sbDalCSFile.Append(dalConstantInfo);
            sbDalCSFile.Append(dalComInfo);
            sbDalCSFile.Append(dalRefInfo);
            sbDalCSFile.Append(csprojFootStr);
            swDalCsFile.Write(sbDalCSFile.ToString());
            swDalCsFile.Close();
            //bll
            StreamWriter swBllCsFile = new StreamWriter(path + "\\" + txtSolution.Text + "\\" + myTypeDBManager.Firstnamespace + "BLL\\" + myTypeDBManager.Firstnamespace + "BLL.csproj", false, Encoding.Default);
            StringBuilder sbBllCSFile = new StringBuilder();
            // The BLL csproj references both Model and DAL through bllRefInfo, using their
            // upper-case GUIDs.
            sbBllCSFile.Append(GetProjectHeader(txtFirstNameSpace.Text + "BLL").ToString().Replace("vprojguidone",this.bllguid.ToString().ToUpper()));
            sbBllCSFile.Append(bllConstantInfo);
            sbBllCSFile.Append(bllComInfo);
            sbBllCSFile.Append(bllRefInfo);
            sbBllCSFile.Append(csprojFootStr);
            swBllCsFile.Write(sbBllCSFile.ToString());
            swBllCsFile.Close();
            #endregion
        }


        /// <summary>
        /// 创建三层目录
        /// </summary>
        public void CreatThreeLayersProjDir(string path, MakeCodeModel.CodeType type)
        {
            //创建解决方案目录
            DirectoryInfo dir = new DirectoryInfo(path + "\\" + type.Name);
            // An existing solution folder is reused. CreateSubdirectory accepts existing
            // subfolders, and the files below are overwritten because append is false.
            if (dir.Exists)
            {
            }
            else
            {
                dir.Create();
            }
            // Template read from the AsInfo folder under the application base directory. If the
            // file is missing, this throws after the solution folder exists but before any
            // subfolder is made.
            StreamReader aSReader = new StreamReader(AppDomain.CurrentDomain.BaseDirectory + "\\AsInfo\\AsInfo.dat");
            string aSInfo = aSReader.ReadToEnd();
            aSReader.Close();
            //创建映射层目录
            DirectoryInfo modeldir = dir.CreateSubdirectory(type.Firstnamespace + "Model");
            modeldir.CreateSubdirectory("Properties");
             //创建数据访问层目录
            DirectoryInfo dal = dir.CreateSubdirectory(type.Firstnamespace + "DAL");
            dal.CreateSubdirectory("Properties");
            //创建业务逻辑层目录
            DirectoryInfo bll = dir.CreateSubdirectory(type.Firstnamespace + "BLL");
            bll.CreateSubdirectory("Properties");
            //生成映射层AssemblyInfo.cs文件
            StreamWriter swMdlFile = new StreamWriter(path + "\\" + type.Name + "\\" + type.Firstnamespace + "Model\\Properties\\AssemblyInfo.cs", false, Encoding.Default);
            // The token projguid is replaced with the GUID in Guid.ToString()'s default lower-case
            // form, while the csproj files use upper case.
            swMdlFile.Write(aSInfo.Replace("projguid" , modguid.ToString()));
            swMdlFile.Close();
            //生成数据访问层AssemblyInfo.cs文件
            StreamWriter swDalFile = new StreamWriter(path + "\\" + type.Name + "\\" + type.Firstnamespace + "DAL\\Properties\\AssemblyInfo.cs", false, Encoding.Default);
            swDalFile.Write(aSInfo.Replace("projguid" , dalguid.ToString()));
            swDalFile.Close();
            //生成业务逻辑层AssemblyInfo.cs
            StreamWriter swBllFile = new StreamWriter(path + "\\" + type.Name + "\\" + type.Firstnamespace + "BLL\\Properties\\AssemblyInfo.cs", false, Encoding.Default);
            swBllFile.Write(aSInfo.Replace("projguid" , bllguid.ToString()));
            swBllFile.Close();
        }

        /// <summary>
        /// 输出csproj页眉部分
        /// </summary>
        public StringBuilder GetProjectHeader(string projName)
        {
            // Returns the opening Project element and three PropertyGroups. projName fills
            // RootNamespace and AssemblyName, and the GUID stays as a placeholder for the caller.
            // The header text does not depend on the chosen VS version, which only reaches the
            // solution.
            StringBuilder temp = new StringBuilder();
            temp.Append(
                "<Project DefaultTargets=\"Build\" xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\" ToolsVersion=\"3.5\">" + Rel(1) +
                "<PropertyGroup>" + Rel(1) +
                "<Configuration Condition=\" '$(Configuration)' == '' \">Debug</Configuration>" + Rel(1) +
                "<Platform Condition=\" '$(Platform)' == '' \">AnyCPU</Platform>" + Rel(1) +
                "<ProductVersion>8.0.30703</ProductVersion>" + Rel(1) +
                "<SchemaVersion>2.0</SchemaVersion>" + Rel(1) +
                "<ProjectGuid>{vprojguidone}</ProjectGuid>" + Rel(1) +
                "<OutputType>Library</OutputType>" + Rel(1) +
                "<AppDesignerFolder>Properties</AppDesignerFolder>" + Rel(1) +
                "<RootNamespace>" + projName + "</RootNamespace>" + Rel(1) +
                "<AssemblyName>" + projName + "</AssemblyName>" + Rel(1) +
                "<FileUpgradeFlags>" + Rel(1) +
                "</FileUpgradeFlags>" + Rel(1) +
                "<OldToolsVersion>2.0</OldToolsVersion>" + Rel(1) +
                "<UpgradeBackupLocation>" + Rel(1) +
                "</UpgradeBackupLocation>" + Rel(1) +
                "</PropertyGroup>" + Rel(1) +
                "<PropertyGroup Condition=\" '$(Configuration)|$(Platform)' == 'Debug|AnyCPU' \">" + Rel(1) +
                "<DebugSymbols>true</DebugSymbols>" + Rel(1) +
                "<DebugType>full</DebugType>" + Rel(1) +
                "<Optimize>false</Optimize>" + Rel(1) +
                "<OutputPath>bin\\Debug\\</OutputPath>" + Rel(1) +
                "<DefineConstants>DEBUG;TRACE</DefineConstants>" + Rel(1) +
                "<ErrorReport>prompt</ErrorReport>" + Rel(1) +
                "<WarningLevel>4</WarningLevel>" + Rel(1) +
                "</PropertyGroup>" + Rel(1) +
                "<PropertyGroup Condition=\" '$(Configuration)|$(Platform)' == 'Release|AnyCPU' \">" + Rel(1) +
                "<DebugType>pdbonly</DebugType>" + Rel(1) +
                "<Optimize>true</Optimize>" + Rel(1) +
                "<OutputPath>bin\\Release\\</OutputPath>" + Rel(1) +
                "<DefineConstants>TRACE</DefineConstants>" + Rel(1) +
                "<ErrorReport>prompt</ErrorReport>" + Rel(1) +
                "<WarningLevel>4</WarningLevel>" + Rel(1) +
                "</PropertyGroup>");
            return temp;
        }

        /// <summary>
        /// 获取数据库列表添加进Combox
        /// </summary>
        public void GetDbListAddInCombox()
        {
            // Appends without clearing and is called once from Load. The list query receives no
            // server information from this form.
            DatabaseInfoBLL dbBll = new DatabaseInfoBLL();
            List<DataBaseInfo> dbs = dbBll.GetDatabaseList();
            foreach (DataBaseInfo db in dbs)
            {
                this.cboDataBases.Items.Add(db.Name);
            }
        }

        /// <summary>
        /// 数据库Combox选择结果改变
        /// </summary>
        private void cboDataBases_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without a server name or login id, both this form and nProFrm are closed and no
            // table query is made.
            if (string.IsNullOrEmpty(srvInfo.ServerName) || string.IsNullOrEmpty(srvInfo.LoginId))
            {
                MessageBox.Show("未连接数据库服务器,请先连接到服务器！" , "提示" , MessageBoxButtons.OK , MessageBoxIcon.Information);
                nProFrm.Close();
                Close();
                return;
            }
            string dbname = cboDataBases.SelectedItem.ToString();

            TableInfoBLL tabBll = new TableInfoBLL();
            List<TableInfo> tabs = tabBll.GetTableList(srvInfo , dbname);
            // Both lists are cleared so tables from the previously selected database cannot remain
            // selected for generation.
            lstBoxTab.Items.Clear();
            lstBoxSelecteeTab.Items.Clear();
            foreach (TableInfo tab in tabs)
            {
                this.lstBoxTab.Items.Add(tab.Name);
            }
        }

        //添加全部
        private void btnAddAll_Click(object sender, EventArgs e)
        {
            // Copies every entry to the right list, then empties the left.
            this.lstBoxSelecteeTab.Items.AddRange(this.lstBoxTab.Items);
            this.lstBoxTab.Items.Clear();
        }

        private void RemoveAll_Click(object sender, EventArgs e)
        {
            // Mirror of the add-all button: every selected table returns to the left list.
            this.lstBoxTab.Items.AddRange(this.lstBoxSelecteeTab.Items);
            this.lstBoxSelecteeTab.Items.Clear();
        }

        //添加选中
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (lstBoxTab.SelectedItems.Count == 0)
            {
                return;
            }
            // First copies each selected item across. Then each Remove drops the item from
            // SelectedItems, so index 0 is always the next one. With [A,B,C] and A and C selected,
            // the right list gains A and C and the left becomes [B].
            for (int i = 0 ; i < this.lstBoxTab.SelectedItems.Count ; i++)
            {
                this.lstBoxSelecteeTab.Items.Add(lstBoxTab.SelectedItems[i]);
            }
            while (this.lstBoxTab.SelectedItems.Count > 0)
            {
                this.lstBoxTab.Items.Remove(lstBoxTab.SelectedItems[0]);
                if (this.lstBoxTab.SelectedItems.Count == 0)
                {
                    return;
                }
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstBoxSelecteeTab.SelectedItems.Count == 0)
            {
                return;
            }
            // Same two-phase move as btnAdd_Click, in the opposite direction.
            for (int i = 0 ; i < this.lstBoxSelecteeTab.SelectedItems.Count ; i++)
            {
                this.lstBoxTab.Items.Add(lstBoxSelecteeTab.SelectedItems[i]);
            }
            while (this.lstBoxSelecteeTab.SelectedItems.Count > 0)
            {
                this.lstBoxSelecteeTab.Items.Remove(lstBoxSelecteeTab.SelectedItems[0]);
                if (this.lstBoxSelecteeTab.SelectedItems.Count == 0)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 换行
        /// </summary>
        string Rel(int count)
        {
            // Returns count CRLF pairs. Rel(1) is "\r\n", and a count of 0 or less gives an empty
            // string.
            string textrun = "";
            for (int i = 0; i < count; i++)
            {
                textrun = textrun + "\r\n";

            }
            return textrun;
        }

        #region radioButton选中改变事件
        private void rdoVS2005_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by both radio buttons. It copies the sender's Tag whatever its Checked state.
            // The default proVersion "9.0" equals the Tag of rdoVS2005, which starts checked.
            RadioButton rdo = sender as RadioButton;
            this.proVersion = rdo.Tag.ToString();
        }
        #endregion
      
        }
}
