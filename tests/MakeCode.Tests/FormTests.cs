/*
 * Drives the WinForms front end from MainForm, clicking buttons by control name through Ui, whose
 * timer records each message box text and passes new forms to a callback. NewProject walks the
 * main window, NewProjectForm and MakeProjectForm to generate a solution named Shop under a
 * per-test temp folder. The tests then read the written files, or compile the generated Model, DAL
 * and BLL and call them by reflection against the fixture database.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MakeCodeDAL;
using Microsoft.CSharp;
using Xunit;

namespace MakeCode.Tests
{
    /// <summary>
    /// 从主窗口起，按程序连接窗体的方式操作
    /// </summary>
    [Collection("server")]
    public class FormTests
    {
        readonly TestServer server;
        /// <summary>
        /// A fresh folder for each test, since xUnit builds a new class instance per test.
        /// </summary>
        readonly string outDir = Path.Combine(Path.GetTempPath(), "mcout" + Guid.NewGuid().ToString("N"));

        public FormTests(TestServer server)
        {
            this.server = server;
            Directory.CreateDirectory(outDir);
        }

        /// <summary>
        /// With a null pwd the connect click is skipped, leaving the main window unconnected.
        /// </summary>
        static MainForm ShowMain(string pwd)
        {
            MainForm main = new MainForm();
            main.Show();
            if (pwd != null)
            {
                Ui.Find<TextBox>(main, "txtPwd").Text = pwd;
                Ui.Click(main, "btnConnect");
            }
            return main;
        }

        /// <summary>
        /// 主窗口 → 新建项目（解决方案 Shop）→ 项目生成器，由 act 操作
        /// </summary>
        List<string> NewProject(string pwd, string projectType, Action<MakeProjectForm> act)
        {
            // Ui.Run clicks btnNewProject and hands each newly shown top form to this callback, so
            // one callback handles NewProjectForm and then MakeProjectForm; the list returned
            // holds every message box text.
            return Ui.Run(() => Ui.Click(ShowMain(pwd), "btnNewProject"), form =>
            {
                NewProjectForm nProFrm = form as NewProjectForm;
                if (nProFrm != null)
                {
                    nProFrm.txtSolutionName.Text = "Shop";
                    Ui.Find<TextBox>(nProFrm, "txtPath").Text = outDir;
                    // Null leaves the project type unchosen; any value other than "web" picks
                    // winform.
                    if (projectType != null)
                    {
                        Ui.Find<RadioButton>(nProFrm, projectType == "web" ? "rdoWeb" : "rdoWinform").Checked = true;
                    }
                    Ui.Click(nProFrm, "btnOK");
                    nProFrm.Close();
                }
                else if (form is MakeProjectForm)
                {
                    act((MakeProjectForm)form);
                    form.Close();
                }
            });
        }

        void ChooseTables(MakeProjectForm frm)
        {
            Ui.Find<ComboBox>(frm, "cboDataBases").SelectedItem = server.DbName;
            Ui.Click(frm, "btnAddAll");
        }

        string Read(params string[] path)
        {
            return File.ReadAllText(Path.Combine(new[] { outDir, "Shop" }.Concat(path).ToArray()));
        }

        /// <summary>
        /// 编译生成的 Model、DAL、BLL
        /// </summary>
        System.Reflection.Assembly CompileSolution()
        {
            // GetFiles reads only the top folder of each project, so files under Properties are
            // left out; the rest compile into one in-memory assembly referencing System and
            // System.Data, and any compiler errors become the failure message.
            string[] files = new[] { "ShopModel", "ShopDAL", "ShopBLL" }.SelectMany(d => Directory.GetFiles(Path.Combine(outDir, "Shop", d), "*.cs")).ToArray();
            CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromFile(new CompilerParameters(new[] { "System.dll", "System.Data.dll" }), files);
            Assert.False(built.Errors.HasErrors, string.Join("\n", built.Errors.Cast<CompilerError>()));
            return built.CompiledAssembly;
        }

        static dynamic Call(Type type, string method, object arg)
        {
            // Invokes a public static method with one argument; the dynamic result lets the test
            // read properties of generated types it cannot name.
            return type.GetMethod(method).Invoke(null, new[] { arg });
        }

        [Fact]
        public void ConnectMakesTheServerCurrentOnlyWhenTheTestSucceeds()
        {
            List<string> messages = Ui.Run(() =>
            {
                MainForm main = ShowMain("wrong");
                // A failed connect, and then a successful test, each leave no current server; only
                // the connect that follows sets server, user, password and the static
                // DBManager.ConnStr to master.
                Assert.Equal("", main.view.currSrvName);
                Ui.Find<TextBox>(main, "txtPwd").Text = TestServer.Pwd;
                Ui.Click(main, "btnTest");
                Assert.Equal("", main.view.currSrvName);
                Ui.Click(main, "btnConnect");
                Assert.Equal(new[] { "localhost", "sa", TestServer.Pwd }, new[] { main.view.currSrvName, main.view.currUid, main.view.currPwd });
                Assert.Equal(TestServer.ConnStr("master"), DBManager.ConnStr);
            });
            // Across the three clicks exactly two message boxes appear: the login error, then the
            // success text.
            Assert.Equal(2, messages.Count);
            Assert.Contains("Login failed for user 'sa'.", messages[0]);
            Assert.Equal("连接成功！", messages[1]);
        }

        [Fact]
        public void NewWinformProjectWritesTheThreeLayerSolution()
        {
            List<string> messages = NewProject(TestServer.Pwd, "winform", frm =>
            {
                ChooseTables(frm);
                Ui.Click(frm, "button1");
            });
            Assert.Equal(new[] { "项目创建完成！是否打开项目目录？" }, messages);
            // File and class names come from the lower-case table names plus Info, DAL or BLL.
            Assert.Contains("public class goodsInfo", Read("ShopModel", "goodsInfo.cs"));
            // category's key is its second column, a varchar, so the by-id lookup takes a string
            // Catid.
            Assert.Contains("public static categoryInfo GetcategoryInfoById(string Catid)", Read("ShopDAL", "categoryDAL.cs"));
            Assert.Contains("namespace Shop.BLL", Read("ShopBLL", "goodsBLL.cs"));
            Assert.Contains("database=" + server.DbName, Read("ShopDAL", "DBManager.cs"));
            Assert.Contains("<Compile Include=\"DBManager.cs\" />", Read("ShopDAL", "ShopDAL.csproj"));
            Assert.Contains("Guid(\"", Read("ShopBLL", "Properties", "AssemblyInfo.cs"));
            string sln = Read("Shop.sln");
            // Without touching the version radio buttons the header is 9.00; the web test picks
            // rdoVS2008 and gets 10.00.
            Assert.Contains("Format Version 9.00", sln);
            Assert.Contains("\"ShopModel\\ShopModel.csproj\"", sln);
            Assert.Contains("\"ShopBLL\\ShopBLL.csproj\"", sln);
            Assert.Contains("Project(\"{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}\") = \"ShopDAL\"", sln);
            Assert.DoesNotContain("WebsiteProperties", sln);

            // 生成的代码：读出 bit 列与 NULL 的 int 列，按字符串主键读、改、删
            System.Reflection.Assembly built = CompileSolution();
            dynamic goods = Call(built.GetType("Shop.BLL.goodsBLL"), "GetgoodsInfoList", "");
            // Sold was seeded false and true and the generated property reads as a number, so the
            // two rows sum to 1 in either order.
            Assert.Equal(1, goods[0].Sold + goods[1].Sold);
            Type category = built.GetType("Shop.BLL.categoryBLL");
            dynamic cat = Call(category, "GetcategoryInfoById", "c1");
            // Sort is NULL in the seed row and reads as 0; property names are the column names
            // with a capital first letter.
            Assert.Equal(new object[] { "pens", 0 }, new object[] { cat.Cat_name, cat.Sort });
            cat.Cat_name = "inks";
            Assert.True(Call(category, "UpdatecategoryInfo", cat));
            Assert.Equal("inks", Call(category, "GetcategoryInfoById", "c1").Cat_name);
            // This deletes category c1 from the shared database for the rest of the run, so the
            // next lookup returns null.
            Assert.True(Call(category, "DeletecategoryInfo", cat));
            Assert.Null(Call(category, "GetcategoryInfoById", "c1"));
        }

        [Fact]
        public void NewWebProjectAddsTheWebSite()
        {
            NewProject(TestServer.Pwd, "web", frm =>
            {
                ChooseTables(frm);
                Ui.Find<RadioButton>(frm, "rdoVS2008").Checked = true;
                Ui.Click(frm, "button1");
            });
            Assert.Contains("Format Version 10.00", Read("Shop.sln"));
            Assert.Contains("WebsiteProperties", Read("Shop.sln"));
            Assert.Contains("CodeFile=\"Default.aspx.cs\"", Read("Shop", "Default.aspx"));
            Assert.Contains("class _Default", Read("Shop", "Default.aspx.cs"));
            // goods' key is its first column, an int, so this lookup takes int Goodsid.
            Assert.Contains("GetgoodsInfoById(int Goodsid)", Read("ShopDAL", "goodsDAL.cs"));
        }

        [Fact]
        public void MakeProjectFormChecksTablesTypeAndServer()
        {
            Assert.Equal(new[] { "请选择至少一个表……！" }, NewProject(TestServer.Pwd, "winform", frm =>
            {
                Ui.Find<ComboBox>(frm, "cboDataBases").SelectedItem = server.DbName;
                Ui.Click(frm, "button1");
            }));
            Assert.Equal(new[] { "请选择项目类型！" }, NewProject(TestServer.Pwd, null, frm =>
            {
                ChooseTables(frm);
                Ui.Click(frm, "button1");
            }));
            // A null password skips connecting, so generation is refused even with a type and
            // tables chosen.
            Assert.Equal(new[] { "未连接数据库服务器,请先连接到服务器！" }, NewProject(null, "winform", ChooseTables));
            // None of the three refused runs created the solution folder.
            Assert.False(Directory.Exists(Path.Combine(outDir, "Shop")));
        }

        [Fact]
        public void QueryAnalyzerShowsRowsOrRowsAffected()
        {
            Ui.Run(() =>
            {
                Ui.Click(ShowMain(TestServer.Pwd), "btnQueryAnalyzer");
                // The form is found while the body is still running, so the button opened it
                // without blocking the click.
                QueryAnalyzerForm frm = Application.OpenForms.OfType<QueryAnalyzerForm>().Single();
                Ui.Find<ComboBox>(frm, "cboDataBases").SelectedItem = server.DbName;
                Ui.Find<TextBox>(frm, "txtSql").Text = "SELECT * FROM goods";
                Ui.Click(frm, "btnExecute");
                Assert.Equal(2, ((DataTable)Ui.Find<DataGridView>(frm, "dgvResult").DataSource).Rows.Count);
                Ui.Find<TextBox>(frm, "txtSql").Text = "UPDATE goods SET price = price";
                Ui.Click(frm, "btnExecute");
                // A non-query shows the affected count in the label.
                Assert.Equal("(2 行受影响)", Ui.Find<Label>(frm, "lblMsg").Text);
            });
        }
    }
}
