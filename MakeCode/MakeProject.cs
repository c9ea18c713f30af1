/*
 * Generates C# source text for a four-layer data-access scaffold and the solution file that ties
 * the projects together. The Model, DAL and BLL generators each read the same column DataTable,
 * where each row gives a field name, type, property name, display text and a "是" primary-key flag.
 * The generated layers call each other only by naming convention: DAL code refers to a class
 * called TabName + "Info" and a class called DBManager, and BLL code refers to TabName + "DAL". So
 * the caller must pass a CodeType whose CalssName matches those names when generating each layer.
 * MakeSolution writes a .sln listing Model, BLL and DAL projects by the given GUIDs, and for web
 * projects first copies page templates into a new site folder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MakeCodeModel;
using System.Data;

namespace MakeCode
{
    /// <summary>
    /// Every member is static and no field is shared, so each generator call builds its output from
    /// its own arguments. Only MakeSolution and CreateUIProject touch the file system; the others
    /// just return a StringBuilder for the caller to save.
    /// </summary>
    static class MakeProject
    {
        #region 生成 Model的代码
        /// <summary>
        /// 生成 Model的代码
        /// </summary>
        /// <param name="srvInfo">服务器信息</param>
        /// <param name="type">代码类型</param>
        /// <param name="table">列信息</param>
        public static StringBuilder MakeModelSourceCode(ServerInfo srvInfo, CodeType type, DataTable table)
        {
            #region 获取各种数据
            // The using block ends with two newlines so the namespace line starts after a blank
            // line.
            StringBuilder code = new StringBuilder();
            code.Append(
                "using System;" + Rel(1) +
                "using System.Collections.Generic;" + Rel(1) +
                "using System.Text;" + Rel(2));

            // An empty or null Firstnamespace drops the prefix, so the namespace becomes just
            // Snamespace; otherwise the two parts are joined with a dot, for example "Shop" and
            // "Model" give "namespace Shop.Model".
            if (!string.IsNullOrEmpty(type.Firstnamespace))
                code.Append("namespace " + type.Firstnamespace + "." + type.Snamespace + Rel(1) + "{" + Rel(1));
            else
                code.Append("namespace " + type.Snamespace + Rel(1) + "{" + Rel(2));

            // The header stamps the current local time, so two runs on the same columns produce
            // different text even when nothing else changed.
            code.Append(
                 "\t/// <summary>" + Rel(1) +
                 "\t/// " + type.CalssName + " 实体类" + Rel(1) +
                 "\t/// BY：代码生成器 V1.0" + Rel(1) +
                 "\t/// 作者：示例作者" + Rel(1) +
                 "\t/// 日期：" + DateTime.Now.ToString("yyyy年MM月dd日 hh:mm:ss") + Rel(1) +
                 "\t/// </summary>" + Rel(1));

            // The generated DAL builds instances of TabName + "Info", so for the layers to compile
            // together CalssName here must equal that name.
            code.Append(Tab(1) + "public class " + type.CalssName + Rel(1) + Tab(1) + "{" + Rel(1));


            #endregion

            #region 属性片断
            string fieldName = "";
            string codeName = "";
            string fieldType = "";
            string chaName = "";
            // Each row makes one backing field and one property: column 0 becomes the private
            // field name, column 1 the type, column 2 the public property name and column 3 the
            // summary text. Zero rows give an empty class body.
            for (int i = 0; i < table.Rows.Count; i++)
            {
                fieldName = table.Rows[i].ItemArray[0].ToString();
                codeName = table.Rows[i].ItemArray[2].ToString();
                fieldType = table.Rows[i].ItemArray[1].ToString();
                chaName = table.Rows[i].ItemArray[3].ToString();
                // No newline is written before the field, so it follows straight after the
                // indentation; the next Append starts with Rel(1) to put the summary on its own
                // line.
                code.Append(Tab(2) + "private " + fieldType + " " + fieldName + ";");//添加图标 创建变量

                //属性部分

                code.Append(
                    Rel(1) + Tab(2) + "/// <summary>" +
                    Rel(1) + Tab(2) + "/// " + chaName +
                    Rel(1) + Tab(2) + "/// </summary>" +
                    Rel(1) + Tab(2) + "public " + fieldType + " " + codeName +
                    Rel(1) + Tab(2) + "{" +
                        Rel(1) + Tab(3) + "get { return " + fieldName + "; }" +
                        Rel(1) + Tab(3) + "set { " + fieldName + " = value; }" +
                    Rel(1) + Tab(2) + "}");

                #endregion

                // Two newlines after each property leave a blank line between members; the last
                // one also sits before the class's closing brace.
                code.Append(Rel(2));
            }
            // The class brace and then the namespace brace close both blocks opened above,
            // whichever namespace branch was taken.
            code.Append(Tab(1) + "}" + Rel(1));
            code.Append("}" + Rel(1));
            return code;
        }
        #endregion

        #region 生成 DAL的代码
        /// <summary>
        /// 生成 DAL的代码
        /// </summary>
        /// <param name="srvInfo">服务器信息</param>
        /// <param name="type">代码类型</param>
        /// <param name="tables">列信息</param>
        public static StringBuilder MakeDALSourceCode(ServerInfo srvInfo, CodeType type, DataTable tables)
        {
            // The DAL text depends on the Model namespace through "using Firstnamespace.Model" and
            // on a DBManager class with ExecuteQuery and ExecuteUpdate, which
            // MakeDBManagerSourceCode produces.
            StringBuilder code = new StringBuilder();
            //命名空间
            code.Append(
                    "using System;" + Rel(1) +
                    "using System.Collections.Generic;" + Rel(1) +
                    "using System.Text;" + Rel(1) +
                    "using " + type.Firstnamespace + ".Model;" + Rel(1) +
                    "using System.Data.SqlClient;" + Rel(2));

            // Unlike the Model generator this test reads Length directly, so Firstnamespace must
            // not be null here; an empty value still drops the prefix.
            if (type.Firstnamespace.Length > 0)
                code.Append("namespace " + type.Firstnamespace + "." + type.Snamespace + Rel(1) + "{" + Rel(1));
            else
                code.Append("namespace " + type.Snamespace + Rel(1) + "{" + Rel(2));

            code.Append(
                    "\t/// <summary>" + Rel(1) +
                    "\t/// " + type.CalssName + "类" + Rel(1) +
                    "\t/// BY：代码生成器 V1.0" + Rel(1) +
                    "\t/// 作者：示例作者" + Rel(1) +
                    "\t/// 日期：" + DateTime.Now.ToString("yyyy年MM月dd日 hh:mm:ss") + Rel(1) +
                    "\t/// </summary>" + Rel(1));

            // The class is named CalssName, while the BLL generator calls it as TabName + "DAL",
            // so those two must agree.
            code.Append(Tab(1) + "public class " + type.CalssName + Rel(1) + Tab(1) + "{" + "\r\n");


            #region 属性片断
            // The five parallel arrays are indexed by row, so fieldName[i], fieldType[i],
            // codeName[i], chaName[i] and isPk[i] always describe the same column.
            string[] fieldName = new string[tables.Rows.Count];
            string[] isPk = new string[tables.Rows.Count];
            string[] codeName = new string[tables.Rows.Count];
            string[] fieldType = new string[tables.Rows.Count];
            string[] chaName = new string[tables.Rows.Count];

            // Column 4 is read in addition to the four used by the Model generator; a DataTable
            // with fewer than five columns throws here.
            for (int i = 0; i < tables.Rows.Count; i++)
            {
                fieldName[i] = tables.Rows[i].ItemArray[0].ToString();
                fieldType[i] = tables.Rows[i].ItemArray[1].ToString();
                codeName[i] = tables.Rows[i].ItemArray[2].ToString();
                chaName[i] = tables.Rows[i].ItemArray[3].ToString();
                isPk[i] = tables.Rows[i].ItemArray[4].ToString();
            }

            #endregion

            #region 获取主键
            //主键
            int mainIndex = 0;
            // The key is the first row whose flag is exactly "是"; if no row matches, mainIndex
            // stays 0 and the first column is treated as the key. The key's database column name
            // is fieldName[mainIndex] with its first character removed, for example "_id" gives
            // "id", so every field name must have at least one character.
            for (int i = 0; i < isPk.Length; i++)
            {
                if (isPk[i].Equals("是"))
                {
                    mainIndex = i;
                    // Stopping at the first match means any later rows marked as keys are handled
                    // as ordinary columns in the insert and update code.
                    break;
                }
            }
            //主键的列名
            string keyName = fieldName[mainIndex].Substring(1);
            #endregion

            #region 取得指定数据
            // The generated query appends the caller's where text after "where", and an empty
            // where becomes "1=1", so the table name "Goods" with no filter gives "SELECT * FROM
            // Goods where 1=1". Any extra param objects are passed through to
            // DBManager.ExecuteQuery as command parameters.
            code.Append(
                Rel(1) + Tab(2) + "/// <summary>" +
                Rel(1) + Tab(2) + "/// 获取所有信息" +
                Rel(1) + Tab(2) + "/// </summary>" +
                Rel(1) + Tab(2) + "/// <param name=\"where\">条件</param>" +
                Rel(1) + Tab(2) + "/// <returns>结果集</returns>" +

                Rel(1) + Tab(2) + "public static SqlDataReader Get" + type.TabName + "Info(string where, params object[] param)" +
                Rel(1) + Tab(2) + "{" +

                 Rel(1) + Tab(3) + "string sqlStr = \"SELECT * FROM " + type.TabName + " where \";" +
                    Rel(1) + Tab(3) + "if (String.IsNullOrEmpty(where))" +
                    Rel(1) + Tab(3) + "{" +
                    Rel(1) + Tab(4) + "sqlStr += \"1=1\";" +
                    Rel(1) + Tab(3) + "}" +
                    Rel(1) + Tab(3) + "else" +
                    Rel(1) + Tab(3) + "{" +
                    Rel(1) + Tab(4) + "sqlStr += where;" +
                    Rel(1) + Tab(3) + "}" +

                    Rel(1) + Tab(3) + "SqlDataReader reader = null;" +
                    Rel(1) + Tab(3) + "try" +
                    Rel(1) + Tab(3) + "{" +
                    Rel(1) + Tab(4) + "reader = DBManager.ExecuteQuery(sqlStr, param);" +
                    Rel(1) + Tab(3) + "}" +
                    Rel(1) + Tab(3) + "catch(Exception ex)" +
                    Rel(1) + Tab(3) + "{" +
                    Rel(1) + Tab(4) + "throw ex;" +
                    Rel(1) + Tab(3) + "}" +
                    Rel(1) + Tab(3) + "return reader;" +

                Rel(1) + Tab(2) + "}"
                );
            #endregion

            //遍历列集合 获取实体集合
            code.Append(
                Rel(2) + Tab(2) + "/// <summary>" +
                Rel(1) + Tab(2) + "/// 获取所有信息集合" +
                Rel(1) + Tab(2) + "/// </summary>" +
                Rel(1) + Tab(2) + "/// <returns>List集合</returns>" +
                Rel(1) + Tab(2) + "public static List<" + type.TabName + "Info> Get" + type.TabName + "InfoList(string where, params object[] param)" +
                Rel(1) + Tab(2) + "{" +
                Rel(1) + Tab(3) + "List<" + type.TabName + "Info> infoList = new List<" + type.TabName + "Info>();" +
                Rel(2) + Tab(3) + "SqlDataReader reader = null;" +
                Rel(1) + Tab(3) + "try" +
                Rel(1) + Tab(3) + "{" +
                Rel(1) + Tab(4) + "reader = Get" + type.TabName + "Info(where, param);" +
                Rel(1) + Tab(3) + "}" +
                Rel(1) + Tab(3) + "catch (Exception)" +
                Rel(1) + Tab(3) + "{" +
                Rel(1) + Tab(4) + "throw;" +
                Rel(1) + Tab(3) + "}" +

                Rel(2) + Tab(3) + "try" + Rel(1) + Tab(3) + "{" + Rel(1) + Tab(3) + "while (reader.Read())" +
                Rel(1) + Tab(3) + "{" +
                Rel(1) + Tab(4) + type.TabName + "Info info = new " + type.TabName + "Info();");
            #region 属性片断
            // One assignment is emitted per column, reading the reader by the property name in
            // column 2 rather than the field name in column 0, so the result set's column names
            // must match the property names.
            for (int i = 0; i < chaName.Length; i++)
            {
                // Only the exact type strings "int", "double" and "float" get a numeric
                // conversion, and for those a database NULL becomes 0.
                if (fieldType[i].Equals("int"))
                {
                    code.Append(Rel(1) + Tab(4) + "info." + codeName[i] + "=reader[\"" + codeName[i] + "\"] is DBNull ? 0 : Convert.ToInt32(reader[\"" + codeName[i] + "\"]);");
                }
                else if (fieldType[i].Equals("double"))
                {
                    code.Append(Rel(1) + Tab(4) + "info." + codeName[i] + "=reader[\"" + codeName[i] + "\"] is DBNull ? 0 : Convert.ToDouble(reader[\"" + codeName[i] + "\"]);");
                }
                else if (fieldType[i].Equals("float"))
                {
                    code.Append(Rel(1) + Tab(4) + "info." + codeName[i] + "=reader[\"" + codeName[i] + "\"] is DBNull ? 0 : Convert.ToSingle(reader[\"" + codeName[i] + "\"]);");
                }
                else
                {
                    // Every other type gets the column's string form, so a NULL arrives as an
                    // empty string and the property must accept a string.
                    code.Append(Rel(1) + Tab(4) + "info." + codeName[i] + "=reader[\"" + codeName[i] + "\"].ToString();");
                }
            }

            #endregion
            // The reader is closed in the generated finally even if a row fails to convert;
            // because ExecuteQuery opens it with CommandBehavior.CloseConnection, closing the
            // reader also releases the connection.
            code.Append(
                Rel(1) + Tab(4) + "infoList.Add(info);" +
                Rel(1) + Tab(3) + "}" +
                Rel(1) + Tab(3) + "}" + Rel(1) + Tab(3) + "finally" + Rel(1) + Tab(3) + "{" + Rel(1) + Tab(4) + "reader.Close();" + Rel(1) + Tab(3) + "}" +
                Rel(1) + Tab(3) + "return infoList;" +
                Rel(1) + Tab(2) + "}"
                );


            #region 根据主键取得某一实体
            // The by-key lookup reuses the list method with the filter "key =@key" and a single
            // SqlParameter, then returns the first row or null. With key field "_id" and property
            // "Id" the filter is "id =@id" and the method takes an argument named Id.
            code.Append(
                   Rel(2) + Tab(2) + "/// <summary>" +
                   Rel(1) + Tab(2) + "/// 根据 主键 获取一个实体对象" +
                   Rel(1) + Tab(2) + "/// <param name=\"" + codeName[mainIndex] + "\">主键</param>" +
                   Rel(1) + Tab(2) + "/// </summary>" +

                   Rel(1) + Tab(2) + "public static " + type.TabName + "Info Get" + type.TabName + "InfoById(" + fieldType[mainIndex] + " " + codeName[mainIndex] + ")" +
                   Rel(1) + Tab(2) + "{" +
                   Rel(1) + Tab(3) + "string strWhere = \"" + keyName + " =@" + keyName + "\";" +
                   Rel(1) + Tab(3) + "List<" + type.TabName + "Info> list = Get" + type.TabName + "InfoList(strWhere, new SqlParameter(\"@" + keyName + "\", " + codeName[mainIndex] + "));" +
                   Rel(1) + Tab(3) + "if (list.Count > 0)" +
                   Rel(1) + Tab(3) + "return list[0];" +
                   Rel(1) + Tab(3) + "return null;" +
                   Rel(1) + Tab(2) + "}"
                   );
            #endregion

            #region 增加
            // The generated Add first copies every non-key property into a local named after its
            // field, so each SqlParameter below can refer to that local by field name.
            code.Append(Rel(2) + Tab(2) + "/// 添加数据" +
                Rel(1) + Tab(2) + "/// </summary>" +
                Rel(1) + Tab(2) + "/// <param name=\"info\">数据表实体对象</param>" +
                Rel(1) + Tab(2) + "public static bool Add" + type.TabName + "(" + type.TabName + "Info info)" +
                Rel(1) + Tab(2) + "{");
            // The key column is skipped here and in both loops below, so the insert never supplies
            // a value for it.
            for (int i = 0; i < fieldName.Length; i++)
            {
                if (i != mainIndex)
                {
                    code.Append(Rel(1) +
                                Tab(3) + fieldType[i] + " " + fieldName[i] + " = info." + codeName[i] + ";");
                }
            }
            #region 拼接SQL语句
            // No column list is written, so the VALUES entries must line up with the table's
            // non-key columns in the DataTable's row order.
            String sqlstr = "INSERT INTO " + type.TabName + " VALUES (";
            int valCount = 0;

            // valCount only decides whether a comma goes first: the first non-key field is written
            // bare and each later one gets a leading comma. With fields _id (key), _name and _age
            // the result is "INSERT INTO Goods VALUES (@_name,@_age)".
            for (int i = 0; i < fieldName.Length; i++)
            {
                if (valCount == 0 && i != mainIndex)
                {
                    sqlstr += "@" + fieldName[i];
                    valCount++;
                }
                else if (valCount > 0 && i != mainIndex)
                {
                    sqlstr += ",@" + fieldName[i];
                    valCount++;
                }
            }
            // Closing the list after the loop keeps the parentheses balanced even when the key is
            // the only column, giving "VALUES ()".
            sqlstr += ")";
            // The generated literal wraps sqlstr in quotes here because sqlstr itself contains no
            // quote characters.
            code.Append(Rel(2) +
                  Tab(3) + "string sql=\"" + sqlstr + "\";");
            // The counter is reset so the parameter list uses the same first-without-comma rule
            // and the same order as the placeholders, giving "new
            // SqlParameter(\"@_name\",_name),new SqlParameter(\"@_age\",_age)".
            string vals = "";
            valCount = 0;
            for (int i = 0; i < fieldName.Length; i++)
            {
                if (valCount == 0 && i != mainIndex)
                {
                    vals += "new SqlParameter(\"@" + fieldName[i] + "\"," + fieldName[i] + ")";
                    valCount++;
                }
                else if (valCount > 0 && i != mainIndex)
                {
                    vals += ",new SqlParameter(\"@" + fieldName[i] + "\"," + fieldName[i] + ")";
                    valCount++;
                }
            }
            #endregion
            // The parameters are passed as one object array, which fills ExecuteUpdate's params
            // argument directly rather than being wrapped a second time.
            code.Append(Rel(1) + Tab(3) + "int rst = DBManager.ExecuteUpdate(sql, new object[] { " + vals + " });");
            // The generated method reports success only when at least one row was affected.
            code.Append(
                Rel(1) + Tab(3) + "if(rst>0)" +
                Rel(1) + Tab(3) + "{ " +
                Rel(1) + Tab(4) + "return true;" +
                Rel(1) + Tab(3) + "}" +
                Rel(1) + Tab(3) + "else" +
                Rel(1) + Tab(3) + "{ " +
                Rel(1) + Tab(4) + "return false;" +
                Rel(1) + Tab(3) + "}"
                );
            code.Append(Rel(1) + Tab(2) + "}");
            #endregion

            #region 删除
            // The generated Delete takes a whole entity but only uses its key property, binding it
            // to "@key" in a "WHERE key=@key" clause.
            code.Append(Rel(1) + Tab(2) + "/// <summary>" +
                Rel(1) + Tab(2) + "/// 删除一个对象" +
                Rel(1) + Tab(2) + "/// </summary>" +
                Rel(1) + Tab(2) + "/// <param name=\"" + codeName[mainIndex] + "\">主键</param>" +
                Rel(1) + Tab(2) + "/// <returns></returns>" +
                Rel(1) + Tab(2) + "public static bool " + "Delete" + type.TabName + "Info(" + type.TabName + "Info info)" +

                Rel(1) + Tab(2) + "{" +

                                    Rel(1) + Tab(3) + "bool rst = false;" +
                                    Rel(1) + Tab(3) + "string sqlStr = \"DELETE FROM " + type.TabName + " WHERE " + keyName + "=@" + keyName + "\";");
            // A single SqlParameter is passed straight into ExecuteUpdate's params array.
            code.Append(Rel(1) + Tab(3) + "int rows = DBManager.ExecuteUpdate(sqlStr, new SqlParameter(\"@" + keyName + "\", info." + codeName[mainIndex] + "));");
            code.Append(Rel(1) + Tab(3) + "if (rows>0)" +
                                    Rel(1) + Tab(3) + "{" +
                                        Rel(1) + Tab(4) + "rst = true;" +
                                    Rel(1) + Tab(3) + "}" +
                                    Rel(1) + Tab(3) + "return rst;");



            code.Append(Rel(1) + Tab(2) + "}");
            #endregion

            #region 更新
            // As with Add, the non-key properties are first copied into locals named after their
            // fields for the parameter list below.
            code.Append(Rel(2) + Tab(2) + "/// 更新数据" +
                Rel(1) + Tab(2) + "/// </summary>" +
                Rel(1) + Tab(2) + "/// <param name=\"info\">数据表实体</param>" +
                Rel(1) + Tab(2) + "public static bool " + "Update" + type.TabName + "Info(" + type.TabName + "Info info)" +
                Rel(1) + Tab(2) + "{");
            for (int i = 0; i < fieldName.Length; i++)
            {
                if (i != mainIndex)
                {
                    code.Append(Rel(1) +
                                Tab(3) + fieldType[i] + " " + fieldName[i] + " = info." + codeName[i] + ";");
                }
            }
            #region 拼接SQL语句
            // The SET list uses the same comma rule as the insert: the first non-key column is
            // written without a comma and later ones with ", ".
            String sqlstr1 = "UPDATE " + type.TabName + " SET ";
            int valCount1 = 0;

            for (int i = 0; i < fieldName.Length; i++)
            {
                if (valCount1 == 0 && i != mainIndex)
                {
                    // The column name is the field name without its first character while the
                    // placeholder keeps the full field name, so "_name" becomes "name=@_name".
                    sqlstr1 += fieldName[i].Substring(1) + "=@" + fieldName[i];
                    valCount1++;
                }
                else if (valCount1 > 0 && i != mainIndex)
                {
                    sqlstr1 += ", " + fieldName[i].Substring(1) + "=@" + fieldName[i];
                    valCount1++;
                }
            }
            sqlstr1 += "  WHERE " + keyName + "=@" + keyName + "\"";
            // The generated declaration opens its quote here and relies on the quote already
            // appended to sqlstr1 to close it.
            code.Append(Rel(1) +
                  Tab(3) + "string sql=\"" + sqlstr1 + ";");
            string vals1 = "";
            valCount1 = 0;
            for (int i = 0; i < fieldName.Length; i++)
            {
                if (valCount1 == 0 && i != mainIndex)
                {
                    vals1 += "new SqlParameter(\"@" + fieldName[i] + "\"," + fieldName[i] + ")";
                    valCount1++;
                }
                else if (valCount1 > 0 && i != mainIndex)
                {
                    vals1 += ",new SqlParameter(\"@" + fieldName[i] + "\"," + fieldName[i] + ")";
                    valCount1++;
                }
            }
            #endregion
            // The key parameter is appended after the SET parameters and is named from keyName, so
            // it matches the "@key" placeholder in the WHERE clause built above.
            code.Append(Rel(1) + Tab(3) + "int rst = DBManager.ExecuteUpdate(sql, new object[] { " + vals1 + ",new SqlParameter(\"@" + keyName + "\",info." + codeName[mainIndex] + ") });");
            // As in Add, true means the statement changed at least one row.
            code.Append(
                        Rel(1) + Tab(3) + "if(rst>0)" +
                        Rel(1) + Tab(3) + "{ " +
                        Rel(1) + Tab(4) + "return true;" +
                        Rel(1) + Tab(3) + "}" +
                        Rel(1) + Tab(3) + "else" +
                        Rel(1) + Tab(3) + "{ " +
                        Rel(1) + Tab(4) + "return false;" +
                        Rel(1) + Tab(3) + "}"
                    );
            code.Append(Rel(1) + Tab(2) + "}");
            #endregion

            // The first brace closes the generated class and the second the namespace opened near
            // the top.
            code.Append(Rel(1) + Tab(1) + "}" + Rel(1));
            code.Append("}" + Rel(1));
            return code;
        }
        #endregion

        #region 生成 BLL的代码
        /// <summary>
        /// 生成 BLL的代码
        /// </summary>
        /// <param name="srvInfo">服务器信息</param>
        /// <param name="type">代码类型</param>
        /// <param name="tables">列信息</param>
        public static StringBuilder MakeBLLSourceCode(ServerInfo srvInfo, CodeType type, DataTable tables)
        {
            // The BLL text imports both the Model and DAL namespaces built from Firstnamespace and
            // forwards every call to the static TabName + "DAL" class.
            StringBuilder code = new StringBuilder();
            code.Append(
                    "using System;" + Rel(1) +
                    "using System.Collections.Generic;" + Rel(1) +
                    "using System.Text;" + Rel(1) +
                    "using " + type.Firstnamespace + ".Model;" + Rel(1) +
                    "using  " + type.Firstnamespace + ".DAL;" + Rel(2));

            // As in the DAL generator, Firstnamespace must be non-null for this Length test.
            if (type.Firstnamespace.Length > 0)
                code.Append("namespace " + type.Firstnamespace + "." + type.Snamespace + Rel(1) + "{" + Rel(1));
            else
                code.Append("namespace " + type.Snamespace + Rel(1) + "{" + Rel(2));


            code.Append("\t/// <summary>" + Rel(1) +
                       "\t/// " + type.CalssName + "类" + Rel(1) +
                       "\t/// BY：代码生成器 V1.0" + Rel(1) +
                       "\t/// 作者：示例作者" + Rel(1) +
                       "\t/// 日期：" + DateTime.Now.ToString("yyyy年MM月dd日 hh:mm:ss") + Rel(1) +
                       "\t/// </summary>" + Rel(1));

            // Only three of the five column fields are needed here because the BLL only forwards
            // calls and needs just the key's name and type.
            code.Append(Tab(1) + "public class " + type.CalssName + Rel(1) + Tab(1) + "{" + Rel(1));
            #region 属性片断
            // The three arrays share the row index, as in the DAL generator.
            string[] fieldName = new string[tables.Rows.Count];
            string[] isPk = new string[tables.Rows.Count];
            string[] fieldType = new string[tables.Rows.Count];

            for (int i = 0; i < tables.Rows.Count; i++)
            {
                fieldName[i] = tables.Rows[i].ItemArray[0].ToString();
                fieldType[i] = tables.Rows[i].ItemArray[1].ToString();
                isPk[i] = tables.Rows[i].ItemArray[4].ToString();
            }

            #endregion

            #region 获取主键
            //主键
            int mainIndex = 0;
            // The key is chosen with the same rule as the DAL generator, the first "是" row or else
            // row 0, so both layers agree on which column is the key.
            for (int i = 0; i < isPk.Length; i++)
            {
                if (isPk[i].Equals("是"))
                {
                    mainIndex = i;
                    break;
                }
            }
            #endregion

            #region 取得指定数据
            // The generated list wrapper passes only the filter text, so it relies on the DAL
            // method's params argument being empty when no extra parameters are given.
            code.Append(Rel(2) + Tab(2) + "/// <summary>" +
                   Rel(1) + Tab(2) + "/// 获取所有信息集合" +
                   Rel(1) + Tab(2) + "/// </summary>" +
                   Rel(1) + Tab(2) + "/// <returns>List集合</returns>" +
                   Rel(1) + Tab(2) + "public static List<" + type.TabName + "Info> Get" + type.TabName + "InfoList(string where)" +
                   Rel(1) + Tab(2) + "{" +
                   Rel(1) + Tab(3) + "try" +
                   Rel(1) + Tab(3) + "{" +
                   Rel(1) + Tab(4) + "return " + type.TabName + "DAL.Get" + type.TabName + "InfoList(where);" +
                   Rel(1) + Tab(3) + "}" +
                   Rel(1) + Tab(3) + "catch" +
                   Rel(1) + Tab(3) + "{" +
                   Rel(1) + Tab(4) + "throw;" +
                   Rel(1) + Tab(3) + "}" +
                   Rel(1) + Tab(2) + "}"
                   );
            #endregion

            #region 根据主键取得某一实体
            // The parameter name is the key's field name with every underscore removed, for
            // example "_goods_id" becomes "goodsid", and that same name is passed on to the DAL
            // lookup.
            code.Append(Rel(2) + Tab(2) + "/// <summary>" +
           Rel(1) + Tab(2) + "/// 根据 主键 获取一个实体对象" +
           Rel(1) + Tab(2) + "/// <param name=\"" + fieldName[mainIndex].Replace("_", "") + "\">主键</param>" +
           Rel(1) + Tab(2) + "/// </summary>" +


            Rel(1) + Tab(2) + "public static " + type.TabName + "Info Get" + type.TabName + "InfoById(" + fieldType[mainIndex] + " " + fieldName[mainIndex].Replace("_", "") + ")" +
            Rel(1) + Tab(2) + "{" +
            Rel(1) + Tab(3) + "try" +
            Rel(1) + Tab(3) + "{" +
            Rel(1) + Tab(4) + "return " + type.TabName + "DAL.Get" + type.TabName + "InfoById(" + fieldName[mainIndex].Replace("_", "") + ");" +
            Rel(1) + Tab(3) + "}" +
            Rel(1) + Tab(3) + "catch" +
            Rel(1) + Tab(3) + "{" +
            Rel(1) + Tab(4) + "throw;" +
            Rel(1) + Tab(3) + "}" +
            Rel(1) + Tab(2) + "}"
           );
            #endregion

            #region 增加

            // Add, Delete and Update below all pass the whole entity to the matching DAL method
            // and rethrow any exception unchanged.
            code.Append(Rel(2) + Tab(2) + "/// 添加数据" +
                Rel(1) + Tab(2) + "/// </summary>" +
                Rel(1) + Tab(2) + "/// <param name=\"info\">数据表实体对象</param>" +
                Rel(1) + Tab(2) + "public static bool Add" + type.TabName + "(" + type.TabName + "Info info)" +
                Rel(1) + Tab(2) + "{" +
                Rel(1) + Tab(3) + "try" +
                Rel(1) + Tab(3) + "{" +
                Rel(1) + Tab(4) + "return " + type.TabName + "DAL.Add" + type.TabName + "(info);" +
                Rel(1) + Tab(3) + "}" +
                Rel(1) + Tab(3) + "catch" +
                Rel(1) + Tab(3) + "{" +
                Rel(1) + Tab(4) + "throw;" +
                Rel(1) + Tab(3) + "}" +
                Rel(1) + Tab(2) + "}");
            #endregion

            #region 删除
            //删除方法
            code.Append(Rel(2) + Tab(2) + "/// <summary>" +
               Rel(1) + Tab(2) + "/// 根据主键删除一个对象" +
               Rel(1) + Tab(2) + "/// </summary>" +
               Rel(1) + Tab(2) + "/// <param name=\"" + fieldName[mainIndex] + "\">主键</param>" +
               Rel(1) + Tab(2) + "/// <returns></returns>" +

               Rel(1) + Tab(2) + "public static bool " + "Delete" + type.TabName + "Info(" + type.TabName + "Info info)" +
               Rel(1) + Tab(2) + "{" +
               Rel(1) + Tab(3) + "try" +
               Rel(1) + Tab(3) + "{" +
               Rel(1) + Tab(4) + "return " + type.TabName + "DAL.Delete" + type.TabName + "Info(info);" +
               Rel(1) + Tab(3) + "}" +
               Rel(1) + Tab(3) + "catch" +
               Rel(1) + Tab(3) + "{" +
               Rel(1) + Tab(4) + "throw;" +
               Rel(1) + Tab(3) + "}" +
               Rel(1) + Tab(2) + "}");
            #endregion

            #region 更新
            // The generated Update forwards to the DAL method of the same name, whose WHERE clause
            // uses the entity's key property.
            code.Append(Rel(2) + Tab(2) + "/// 更新数据" +
                Rel(1) + Tab(2) + "/// </summary>" +
                Rel(1) + Tab(2) + "/// <param name=\"info\">数据表实体</param>" +
                Rel(1) + Tab(2) + "public static bool Update" + type.TabName + "Info(" + type.TabName + "Info info)" +
                Rel(1) + Tab(2) + "{" +
                Rel(1) + Tab(3) + "try" +
                Rel(1) + Tab(3) + "{" +
                Rel(1) + Tab(4) + "return " + type.TabName + "DAL.Update" + type.TabName + "Info(info);" +
                Rel(1) + Tab(3) + "}" +
                Rel(1) + Tab(3) + "catch" +
                Rel(1) + Tab(3) + "{" +
                Rel(1) + Tab(4) + "throw;" +
                Rel(1) + Tab(3) + "}" +
                Rel(1) + Tab(2) + "}");
            #endregion

            // Both closing braces end the generated class and namespace.
            code.Append(Rel(1) + Tab(1) + "}" + Rel(1));
            code.Append("}" + Rel(1));
            return code;
        }
        #endregion

        #region 添加工具类
        /// <summary>
        /// 添加工具类
        /// </summary>
        /// <param name="srvInfo">服务器信息</param>
        /// <param name="type">代码类型</param>
        /// <param name="dbName">数据库名称</param>
        public static StringBuilder MakeDBManagerSourceCode(ServerInfo srvInfo, CodeType type, string dbName)
        {
            // The DAL code calls this class's ExecuteQuery and ExecuteUpdate by the name
            // DBManager, so CalssName should be "DBManager" when generating it.
            StringBuilder code = new StringBuilder();

            code.Append(
                            "using System;" + Rel(1) +
                            "using System.Collections.Generic;" + Rel(1) +
                            "using System.Text;" + Rel(1) +
                            "using System.Data.SqlClient;" + Rel(1) +
                            "using System.Data;" + Rel(2));

            // Unlike the other generators the namespace here is always written as Firstnamespace
            // dot Snamespace, with no branch for an empty prefix.
            code.Append("namespace " + type.Firstnamespace + "." + type.Snamespace + Rel(1) + "{" + Rel(1));


            code.Append(
                        "\t/// <summary>" + Rel(1) +
                        "\t/// " + type.CalssName + "类" + Rel(1) +
                        "\t/// BY：代码生成器 V1.0" + Rel(1) +
                        "\t/// 作者：示例作者" + Rel(1) +
                        "\t/// 日期：" + DateTime.Now.ToString("yyyy年MM月dd日 hh:mm:ss") + Rel(1) +
                        "\t/// </summary>" + Rel(1));

            // The class is generated as static, which matches the DAL calling its members without
            // an instance.
            code.Append(Tab(1) + "public static class " + type.CalssName + Rel(1) + Tab(1) + "{" + Rel(1));


            code.Append(Rel(1) + Tab(2) + "/// <summary>" +
                       Rel(1) + Tab(2) + "/// 连接字符串" +
                       Rel(1) + Tab(2) + "/// </summary>");

            string dataSource = srvInfo.ServerName;
            string userId = srvInfo.LoginId;
            string password = srvInfo.LoginPwd;
            // Server name, login, password and database name are written into a verbatim literal
            // inside the generated source, so the connection settings are fixed when the code is
            // generated.
            code.Append(Rel(1) + Tab(2) + "private static string connStr=@\"Server=" + dataSource + ";uid=" + userId + ";pwd=" + password + ";database=" + dbName + "\";");

            // The generated Conn property creates a new SqlConnection on every read, so each
            // command below reads it once and then works only through cmd.Connection.
            code.Append(Rel(2) + Tab(2) + "/// <summary>" +
                Rel(1) + Tab(2) + "/// 获取一个新的连接" +
                Rel(1) + Tab(2) + "/// </summary>" +
                Rel(1) + Tab(2) + "/// <param name=\"connStr\">连接字符串</param>" +
                Rel(1) + Tab(2) + "/// <returns></returns>" +
                Rel(1) + Tab(2) + "public static SqlConnection Conn" +
                Rel(1) + Tab(2) + "{" +
                Rel(1) + Tab(3) + "get" +
                Rel(1) + Tab(3) + "{" +
                Rel(1) + Tab(4) + "return new SqlConnection(connStr);" +
                Rel(1) + Tab(3) + "}" +
                Rel(1) + Tab(2) + "}");

            // The generated ExecuteUpdate opens the connection before its try block and closes it
            // in finally, so the connection is released whether the statement succeeds or throws;
            // it returns the affected row count.
            code.Append(Rel(2) + Tab(2) + "/// <summary>" +
                Rel(1) + Tab(2) + "/// 执行增、删、改 SQL语句" +
                Rel(1) + Tab(2) + "/// </summary>" +
                Rel(1) + Tab(2) + "/// <param name=\"sqlStr\">SQL语句</param>" +
                Rel(1) + Tab(2) + "/// <param name=\"param\">参数列表</param>" +
                Rel(1) + Tab(2) + "/// <returns>影响的行数</returns>" +
                Rel(1) + Tab(2) + "public static int ExecuteUpdate(string sqlStr,params object[] param)" +
                Rel(1) + Tab(2) + "{" +

                Rel(1) + Tab(3) + "SqlCommand cmd = new SqlCommand(sqlStr, Conn);" +
                Rel(1) + Tab(3) + "cmd.Parameters.AddRange(param);" +
                Rel(1) + Tab(3) + "cmd.Connection.Open();" +
                Rel(1) + Tab(3) + "int rows = 0;" +

                Rel(1) + Tab(3) + "try" +
                Rel(1) + Tab(3) + "{" +
                Rel(1) + Tab(4) + "rows = cmd.ExecuteNonQuery();" +
                Rel(1) + Tab(3) + "}" +
                Rel(1) + Tab(3) + "catch (Exception)" +
                Rel(1) + Tab(3) + "{" +
                Rel(1) + Tab(4) + "throw;" +
                Rel(1) + Tab(3) + "}" +
                Rel(1) + Tab(3) + "finally" +
                Rel(1) + Tab(3) + "{" +
                Rel(1) + Tab(4) + "cmd.Connection.Close();" +
                Rel(1) + Tab(3) + "}" +
                Rel(1) + Tab(3) + "return rows;" +
                Rel(1) + Tab(2) + "}");

            // The generated ExecuteQuery closes the connection itself only on failure; on success
            // the reader owns it through CloseConnection, so the caller must close the reader, as
            // the generated list method does.
            code.Append(Rel(2) + Tab(2) + "/// <summary>" +
                  Rel(1) + Tab(2) + "/// 执行查询SQL语句" +
                  Rel(1) + Tab(2) + "/// </summary>" +
                  Rel(1) + Tab(2) + "/// <param name=\"sqlStr\">SQL语句</param>" +
                  Rel(1) + Tab(2) + "/// <param name=\"param\">参数列表</param>" +
                  Rel(1) + Tab(2) + "/// <returns></returns>" +
                  Rel(1) + Tab(2) + "public static SqlDataReader ExecuteQuery(string sqlStr,params object[] param)" +
                  Rel(1) + Tab(2) + "{" +

                  Rel(1) + Tab(3) + "SqlCommand cmd = new SqlCommand(sqlStr, Conn);" +
                  Rel(1) + Tab(3) + "cmd.Parameters.AddRange(param);" +
                  Rel(1) + Tab(3) + "cmd.Connection.Open();" +
                  Rel(1) + Tab(3) + "try" +
                  Rel(1) + Tab(3) + "{" +
                  Rel(1) + Tab(4) + "return cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection) ;" +
                  Rel(1) + Tab(3) + "}" +
                  Rel(1) + Tab(3) + "catch (Exception)" +
                  Rel(1) + Tab(3) + "{" +
                  Rel(1) + Tab(4) + "cmd.Connection.Close();" +
                  Rel(1) + Tab(4) + "throw;" +
                  Rel(1) + Tab(3) + "}" +
                  Rel(1) + Tab(2) + "}");


            // The stored-procedure variant sets CommandType.StoredProcedure and otherwise follows
            // ExecuteUpdate, closing the connection in finally after returning the affected row
            // count.
            code.Append(Rel(1) + Tab(2) + "/// <summary>" +
                    Rel(1) + Tab(2) + "/// 执行存储过程 - 无结果集" +
                    Rel(1) + Tab(2) + "/// </summary>" +
                    Rel(1) + Tab(2) + "/// <param name=\"paroName\">存储过程名称</param>" +
                    Rel(1) + Tab(2) + "/// <param name=\"param\">参数列表</param>" +
                    Rel(1) + Tab(2) + "/// <returns></returns>" +
                    Rel(1) + Tab(2) + "public static int ExecuteProc(string procName, params object[] param)" +
                    Rel(1) + Tab(2) + "{" +

                    Rel(1) + Tab(3) + "SqlCommand cmd = new SqlCommand(procName, Conn);" +
                    Rel(1) + Tab(3) + "cmd.CommandType = System.Data.CommandType.StoredProcedure;" +
                    Rel(1) + Tab(3) + "cmd.Parameters.AddRange(param);" +
                    Rel(1) + Tab(3) + "cmd.Connection.Open();" +
                    Rel(1) + Tab(3) + "try" +
                    Rel(1) + Tab(3) + "{" +
                    Rel(1) + Tab(4) + "return cmd.ExecuteNonQuery();" +
                    Rel(1) + Tab(3) + "}" +
                    Rel(1) + Tab(3) + "finally" +
                    Rel(1) + Tab(3) + "{" +
                    Rel(1) + Tab(4) + "cmd.Connection.Close();" +
                    Rel(1) + Tab(3) + "}" +
                    Rel(1) + Tab(2) + "}");

            // As with ExecuteQuery, the connection stays open until the returned reader is closed
            // and is closed here only if execution throws.
            code.Append(Rel(1) + Tab(2) + "/// <summary>" +
                       Rel(1) + Tab(2) + "/// 执行存储过程 - 有结果集" +
                       Rel(1) + Tab(2) + "/// </summary>" +
                       Rel(1) + Tab(2) + "/// <param name=\"paroName\">存储过程名称</param>" +
                       Rel(1) + Tab(2) + "/// <param name=\"param\">参数列表</param>" +
                       Rel(1) + Tab(2) + "/// <returns></returns>" +
                       Rel(1) + Tab(2) + "public static SqlDataReader ExecuteProcByReader(string procName, params object[] param)" +
                       Rel(1) + Tab(2) + "{" +

                       Rel(1) + Tab(3) + "SqlCommand cmd = new SqlCommand(procName, Conn);" +
                       Rel(1) + Tab(3) + "cmd.CommandType = System.Data.CommandType.StoredProcedure;" +
                       Rel(1) + Tab(3) + "cmd.Parameters.AddRange(param);" +
                       Rel(1) + Tab(3) + "cmd.Connection.Open();" +
                       Rel(1) + Tab(3) + "try" +
                       Rel(1) + Tab(3) + "{" +
                       Rel(1) + Tab(4) + "return cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);" +
                       Rel(1) + Tab(3) + "}" +
                       Rel(1) + Tab(3) + "catch" +
                       Rel(1) + Tab(3) + "{" +
                       Rel(1) + Tab(4) + "cmd.Connection.Close();" +
                       Rel(1) + Tab(4) + "throw;" +
                       Rel(1) + Tab(3) + "}" +
                       Rel(1) + Tab(2) + "}");

            // The first brace closes the generated class and the second the namespace.
            code.Append(Rel(1) + Tab(1) + "}" + Rel(1));
            code.Append("}" + Rel(1));
            return code;
        }

        #endregion

        #region 生成解决方案
        /// <summary>
        /// 生成解决方案
        /// </summary>
        /// <param name="SolutionName">解决方案名称（带地址）</param>
        /// <param name="Version">解决方案类型 10.0,9.0</param>
        /// <param name="projType">项目类型</param>
        /// <param name="projectName">项目名称</param>
        /// <param name="modelGuid">Model项目标识</param>
        /// <param name="dalGuid">DAL项目标识</param>
        /// <param name="bllGuid">BLL项目标识</param>
        public static void MakeSolution(string SolutionName/*解决方案名称 带地址*/, string Version,/*解决方案类型*/string projType/*项目类型*/, string projectName, Guid modelGuid, Guid dalGuid, Guid bllGuid)
        {
            // Any Version other than exactly "10.0" keeps this header.
            string slnStr = "Microsoft Visual Studio Solution File, Format Version 9.00" + Rel(1) + "# Visual Studio 2005";
            // Only the exact string "10.0" selects the alternate header; the comparison is case-
            // and format-sensitive, so "10" keeps the default.
            if (Version.Equals("10.0"))
            {
                slnStr = "Microsoft Visual Studio Solution File, Format Version 10.00" + Rel(1) + "# Visual Studio 2008";
            }
            // The web site folder and its pages are created before the .sln is written, so a
            // failure here leaves no solution file behind.
            CreateUIProject(SolutionName, projType, projectName);//创建web项目 并拷贝文件； 
            // The same project-type GUID is written for all three class-library entries.
            Guid type = new Guid("FAE04EC0-301F-11D3-BF4B-00C04F79EFBC");//C# 项目
            // Entries are written in the order Model, BLL, DAL, each with a path relative to the
            // solution folder such as "ShopModel\\ShopModel.csproj" and its caller-supplied GUID
            // in upper case. The .csproj files themselves are not created here.
            string projsStr =
                Rel(1) + "Project(\"{" + type.ToString().ToUpper() + "}\") = \"" + projectName + "Model\", \"" + projectName + "Model\\" + projectName + "Model.csproj\", \"{" + modelGuid.ToString().ToUpper() + "}\""
                    + Rel(1) + "EndProject"
                    + Rel(1) + "Project(\"{" + type.ToString().ToUpper() + "}\") = \"" + projectName + "BLL\", \"" + projectName + "BLL\\" + projectName + "BLL.csproj\", \"{" + bllGuid.ToString().ToUpper() + "}\""
                    + Rel(1) + "EndProject"
                    + Rel(1) + "Project(\"{" + type.ToString().ToUpper() + "}\") = \"" + projectName + "DAL\", \"" + projectName + "DAL\\" + projectName + "DAL.csproj\", \"{" + dalGuid.ToString().ToUpper() + "}\""
                    + Rel(1) + "EndProject";

            // A fresh GUID is made on every call, so regenerating the solution gives the web entry
            // a new identifier each time.
            Guid projectGuid = Guid.NewGuid();

            string extProjStr = "";
            string builderStr = "";
            // Only the exact string "web" adds the site entry and its build configuration lines;
            // every other value writes just the three class-library projects.
            if (projType == "web")
            {
                // The web entry's name is the full SolutionName with ".sln" removed, so
                // "Out\\Shop.sln" gives "Out\\Shop", and its reference points to the BLL project
                // by bllGuid.
                extProjStr = projsStr + Rel(1)
                                + "Project(\"{E24C65DC-7377-472B-9ABA-BC803B73C61A}\") = \"" + SolutionName.Replace(".sln", "") + "\", \"" + projectName + "\", \"{" + projectGuid.ToString().ToUpper() + "}\"" + Rel(1)
                                + "ProjectSection(WebsiteProperties) = preProject" + Rel(1)
                                + "ProjectReferences = \"{" + bllGuid.ToString().ToUpper() + "}|" + projectName + "BLL.dll;\"" + Rel(1)
                                + "    Debug.AspNetCompiler.VirtualPath = \"/" + projectName + "\"" + Rel(1)
                                + "    Debug.AspNetCompiler.PhysicalPath = \"" + projectName + "\\\"" + Rel(1)
                                + "    Debug.AspNetCompiler.TargetPath = \"PrecompiledWeb\\" + projectName + "\\\"" + Rel(1)
                                + "    Debug.AspNetCompiler.Updateable = \"true\"" + Rel(1)
                                + "    Debug.AspNetCompiler.ForceOverwrite = \"true\"" + Rel(1)
                                + "    Debug.AspNetCompiler.FixedNames = \"false\"" + Rel(1)
                                + "    Debug.AspNetCompiler.Debug = \"True\"" + Rel(1)
                                + "    Release.AspNetCompiler.VirtualPath = \"/" + projectName + "\"" + Rel(1)
                                + "    Release.AspNetCompiler.PhysicalPath = \"" + projectName + "\\\"" + Rel(1)
                                + "    Release.AspNetCompiler.TargetPath = \"PrecompiledWeb\\" + projectName + "\\\"" + Rel(1)
                                + "    Release.AspNetCompiler.Updateable = \"true\"" + Rel(1)
                                + "    Release.AspNetCompiler.ForceOverwrite = \"true\"" + Rel(1)
                                + "    Release.AspNetCompiler.FixedNames = \"false\"" + Rel(1)
                                + "    Release.AspNetCompiler.Debug = \"False\"" + Rel(1)
                                + "    VWDPort = \"2807\"" + Rel(1)
                                + "    DefaultWebSiteLanguage = \"Visual C#\"" + Rel(1)
                                + "EndProjectSection" + Rel(1)
                                + "EndProject";//.NetWeb

                // Every configuration, including the Release ones, is mapped to Debug|.NET for the
                // web entry.
                builderStr = Rel(1) + "{" + projectGuid.ToString().ToUpper() + "}.Debug|.NET.ActiveCfg = Debug|.NET" + Rel(1)
                                   + "{" + projectGuid.ToString().ToUpper() + "}.Debug|.NET.Build.0 = Debug|.NET" + Rel(1)
                                   + "{" + projectGuid.ToString().ToUpper() + "}.Debug|Any CPU.ActiveCfg = Debug|.NET" + Rel(1)
                                   + "{" + projectGuid.ToString().ToUpper() + "}.Debug|Mixed Platforms.ActiveCfg = Debug|.NET" + Rel(1)
                                   + "{" + projectGuid.ToString().ToUpper() + "}.Debug|Mixed Platforms.Build.0 = Debug|.NET" + Rel(1)
                                   + "{" + projectGuid.ToString().ToUpper() + "}.Release|.NET.ActiveCfg = Debug|.NET" + Rel(1)
                                   + "{" + projectGuid.ToString().ToUpper() + "}.Release|.NET.Build.0 = Debug|.NET" + Rel(1)
                                   + "{" + projectGuid.ToString().ToUpper() + "}.Release|Any CPU.ActiveCfg = Debug|.NET" + Rel(1)
                                   + "{" + projectGuid.ToString().ToUpper() + "}.Release|Mixed Platforms.ActiveCfg = Debug|.NET" + Rel(1)
                                   + "{" + projectGuid.ToString().ToUpper() + "}.Release|Mixed Platforms.Build.0 = Debug|.NET";
            }
            else
            {
                // For non-web solutions builderStr stays empty, so the
                // ProjectConfigurationPlatforms section is written with no entries.
                extProjStr = projsStr;//.NetWinForm 或者单个类项目
            }
            // builderStr is placed right after the ProjectConfigurationPlatforms header, so the
            // web entries fall inside that section.
            string footStr = Rel(1) + "Global" + Rel(1)
                             + "GlobalSection(SolutionConfigurationPlatforms) = preSolution" + Rel(1)
                             + "Debug|Any CPU = Debug|Any CPU" + Rel(1)
                             + "    Release|Any CPU = Release|Any CPU" + Rel(1)
                             + "EndGlobalSection" + Rel(1)
                             + "GlobalSection(ProjectConfigurationPlatforms) = postSolution" + builderStr + Rel(1)
                             + "EndGlobalSection" + Rel(1)
                             + "GlobalSection(SolutionProperties) = preSolution" + Rel(1)
                             + "    HideSolutionNode = FALSE" + Rel(1)
                             + "EndGlobalSection" + Rel(1)
                             + "EndGlobal";
            //创建解决方案 并添加项目路径
            System.IO.StreamWriter sw = new System.IO.StreamWriter(SolutionName, false, Encoding.Default);
            // The header, project entries and Global block are written in that order; the
            // StreamWriter was opened with append set to false, so any existing file at
            // SolutionName is replaced.
            sw.Write(slnStr + extProjStr + footStr);
            sw.Close();
        }
        /// <summary>
        /// 创建项目（目前为web项目）
        /// </summary>
        /// <param name="SolutionName">解决方案名称</param>
        /// <param name="projType">项目类型</param>
        /// <param name="projectName">项目名称</param>
        private static void CreateUIProject(string SolutionName, string projType, string projectName)
        {
            // Only the exact string "web" creates anything; other project types leave the file
            // system untouched here.
            if (projType == "web")
            {
                // SolutionName must contain a backslash; without one LastIndexOf returns -1 and
                // Substring throws before any folder is made.
                string projectPath = SolutionName.Substring(0, SolutionName.LastIndexOf("\\"));
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(projectPath + "\\" + projectName);
                if (!dir.Exists)
                    dir.Create();
                // CreateSubdirectory also succeeds when App_Data already exists, so reruns over an
                // existing site folder do not fail here.
                dir.CreateSubdirectory("App_Data");
                // Both templates are read from an AsInfo folder under the running program's base
                // directory, and CopyTo throws if either file is missing.
                System.IO.FileInfo ui = new System.IO.FileInfo(AppDomain.CurrentDomain.BaseDirectory + "\\AsInfo\\df.tmplates");
                System.IO.FileInfo uics = new System.IO.FileInfo(AppDomain.CurrentDomain.BaseDirectory + "\\AsInfo\\df.cs.tmplates");
                // Passing true overwrites any Default.aspx and Default.aspx.cs already in the site
                // folder.
                ui.CopyTo(dir.FullName + "\\Default.aspx", true);
                uics.CopyTo(dir.FullName + "\\Default.aspx.cs", true);
            }
        }
        #endregion

        #region 私有

        /// <summary>
        /// 返回指定数量回车换行字符串
        /// </summary>
        /// <param name="lineNum">行数</param>
        /// <returns></returns>
        private static string Rel(int lineNum)
        {
            // Builds the newline string one "\r\n" at a time; zero or a negative count returns an
            // empty string, and Rel(2) gives a blank line.
            string rel = "";
            for (int i = 0; i < lineNum; i++)
            {
                rel += "\r\n";
            }
            return rel;
        }

        /// <summary>
        /// 返回指定制表位 count:个数
        /// </summary>
        /// <param name="count">个数</param>
        /// <returns></returns>
        private static string Tab(int count)
        {
            // Works like Rel with tab characters, so Tab(3) gives three tabs and zero or a
            // negative count gives no indentation.
            string tab = "";
            for (int i = 0; i < count; i++)
            {
                tab += "\t";
            }
            return tab;
        }
        #endregion
    }

}
