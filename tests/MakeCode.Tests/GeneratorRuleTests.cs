/*
 * Calls the static MakeProject generators directly, with no database or forms, on column tables
 * shaped like those MakeProjectForm builds, and checks the emitted text: which column becomes the
 * key, how each C# type is read back, how the namespace is formed and what MakeSolution writes to
 * disk. Model and DAL results are read with ToString, while MakeSolution writes files beside the
 * given .sln path.
 */
using System;
using System.Data;
using System.IO;
using MakeCodeModel;
using Xunit;

namespace MakeCode.Tests
{
    /// <summary>
    /// 生成器的规则：主键、类型读取、命名空间、解决方案
    /// </summary>
    public class GeneratorRuleTests
    {
        /// <summary>
        /// 按 MakeProjectForm 的方式建列表：字段名、类型、属性名、说明、是否主键
        /// </summary>
        static DataTable Columns(params string[][] rows)
        {
            DataTable table = new DataTable("goods");
            foreach (string col in new[] { "name", "type", "property", "reMark", "isPk" })
            {
                table.Columns.Add(col);
            }
            foreach (string[] row in rows)
            {
                // Every row gets the same remark; row[3] feeds the isPk column.
                table.Rows.Add(row[0], row[1], row[2], "获取或设置", row[3]);
            }
            return table;
        }

        static string Dal(string firstNamespace, DataTable table)
        {
            CodeType type = new CodeType("DAL") { Firstnamespace = firstNamespace, Snamespace = "DAL", CalssName = "goodsDAL", TabName = "goods" };
            return MakeProject.MakeDALSourceCode(null, type, table).ToString();
        }

        [Fact]
        public void PrimaryKeyIsTheMarkedColumnElseTheFirst()
        {
            string marked = Dal("Shop", Columns(new[] { "_name", "string", "Name", "否" }, new[] { "_id", "int", "Id", "是" }));
            // The 是 row becomes the key even though it comes second, so the lookup takes its
            // property Id as an int.
            Assert.Contains("GetgoodsInfoById(int Id)", marked);
            // The WHERE clause names the key as id, not by its field name _id.
            Assert.Contains("DELETE FROM goods WHERE id=@id\";", marked);
            // The key column is left out of INSERT; only @_name remains.
            Assert.Contains("INSERT INTO goods VALUES (@_name)", marked);

            string unmarked = Dal("Shop", Columns(new[] { "_name", "string", "Name", "否" }, new[] { "_id", "int", "Id", "否" }));
            // With no 是 row the first row is the key, and the parameter takes its property name
            // and C# type: string Name.
            Assert.Contains("GetgoodsInfoById(string Name)", unmarked);
        }

        [Fact]
        public void DalReadsEachCSharpType()
        {
            string code = Dal("Shop", Columns(new[] { "_a", "int", "A", "是" }, new[] { "_b", "double", "B", "否" },
                new[] { "_c", "float", "C", "否" }, new[] { "_d", "string", "D", "否" }));
            Assert.Contains("info.A=reader[\"A\"] is DBNull ? 0 : Convert.ToInt32(reader[\"A\"]);", code);
            Assert.Contains("info.B=reader[\"B\"] is DBNull ? 0 : Convert.ToDouble(reader[\"B\"]);", code);
            Assert.Contains("info.C=reader[\"C\"] is DBNull ? 0 : Convert.ToSingle(reader[\"C\"]);", code);
            // Strings are read with ToString and no DBNull check.
            Assert.Contains("info.D=reader[\"D\"].ToString();", code);
        }

        [Fact]
        public void NamespaceWithAndWithoutFirstNamespace()
        {
            DataTable table = Columns(new[] { "_id", "int", "Id", "是" });
            CodeType model = new CodeType("Model") { Firstnamespace = "Shop", Snamespace = "Model", CalssName = "goodsInfo" };
            string code = MakeProject.MakeModelSourceCode(null, model, table).ToString();
            // The namespace line ends with CRLF.
            Assert.Contains("namespace Shop.Model\r\n", code);
            Assert.Contains("public int Id", code);

            // With an empty Firstnamespace the namespace is only Snamespace, with no leading dot;
            // the DAL generator follows the same rule.
            model.Firstnamespace = "";
            Assert.Contains("namespace Model\r\n", MakeProject.MakeModelSourceCode(null, model, table).ToString());
            Assert.Contains("namespace DAL\r\n", Dal("", table));
        }

        [Fact]
        public void SolutionHeaderFollowsVersionAndWebAddsTheSite()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mcsln" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string sln = dir + "\\Shop.sln";

            // Version "9.0" with winform writes the 2005 header and no site folder.
            MakeProject.MakeSolution(sln, "9.0", "winform", "Shop", Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid());
            string text = File.ReadAllText(Path.Combine(dir, "Shop.sln"));
            // TrimStart drops a byte-order mark if the writer emitted one.
            Assert.StartsWith("Microsoft Visual Studio Solution File, Format Version 9.00\r\n# Visual Studio 2005", text.TrimStart('\uFEFF'));
            Assert.Contains("\"ShopDAL\", \"ShopDAL\\ShopDAL.csproj\"", text);
            Assert.DoesNotContain("WebsiteProperties", text);
            Assert.False(Directory.Exists(Path.Combine(dir, "Shop")));

            Guid bll = Guid.NewGuid();
            MakeProject.MakeSolution(sln, "10.0", "web", "Shop", Guid.NewGuid(), Guid.NewGuid(), bll);
            text = File.ReadAllText(Path.Combine(dir, "Shop.sln"));
            Assert.StartsWith("Microsoft Visual Studio Solution File, Format Version 10.00\r\n# Visual Studio 2008", text.TrimStart('\uFEFF'));
            Assert.Contains("ProjectSection(WebsiteProperties) = preProject", text);
            // The site references the BLL project by its GUID, upper-case in braces, followed by
            // |ShopBLL.dll;.
            Assert.Contains("ProjectReferences = \"{" + bll.ToString().ToUpper() + "}|ShopBLL.dll;\"", text);
            // The web site files go to a folder named after the solution, next to the .sln.
            Assert.Contains("Inherits=\"_Default\"", File.ReadAllText(Path.Combine(dir, "Shop", "Default.aspx")));
            Assert.True(File.Exists(Path.Combine(dir, "Shop", "Default.aspx.cs")));
            Assert.True(Directory.Exists(Path.Combine(dir, "Shop", "App_Data")));
        }
    }
}
