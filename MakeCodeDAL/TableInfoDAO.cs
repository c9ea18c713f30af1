/*
 * Lists the user tables in a chosen database over a connection built from ServerInfo. GetTableInfo
 * returns an open reader that owns its connection. GetAllTablesInfo drains that reader into
 * TableInfo objects and closes it in finally, whether or not the reading succeeded.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using MakeCodeModel;

namespace MakeCodeDAL
{
    /// <summary>
    /// 表信息获取工具类
    /// </summary>
    public class TableInfoDAO
    {
        /// <summary>
        /// 根据where条件晒选获取表信息
        /// </summary>
        /// <param name="where"></param>
        /// <param name="srvInfo"></param>
        /// <param name="dbname"></param>
        /// <returns></returns>
        public SqlDataReader GetTableInfo(string where,ServerInfo srvInfo,string dbname)
        {
            _DBManager db = new _DBManager() { ConnStr = "server=" + srvInfo.ServerName + ";uid=" + srvInfo.LoginId + ";pwd=" + srvInfo.LoginPwd + ";database=" + dbname };
            // xtype 'U' keeps only user tables; an extra filter is appended after AND and must be
            // a predicate on sysobjects columns, for example "name LIKE 'T%'".
            string sqlStr = "SELECT * FROM sysobjects where xtype='U'";
            if (!string.IsNullOrEmpty(where))
            {
                sqlStr += " AND " + where;
            }
            try
            {
                // The returned reader keeps the connection open until the caller closes it.
                return db.ExecuteQuery(sqlStr);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// 获取所有表信息
        /// </summary>
        /// <param name="srvInfo"></param>
        /// <param name="dbName"></param>
        /// <returns></returns>
        public List<TableInfo> GetAllTablesInfo(ServerInfo srvInfo, string dbName)
        {
            // The list is created before any row is read, so a normal return always gives a list,
            // which is empty when the database has no user tables.
            List<TableInfo> tabInfos = null;
            SqlDataReader reader = null;
            try
            {
                reader = GetTableInfo("",srvInfo,dbName);
                tabInfos = new List<TableInfo>();
                while (reader.Read())
                {
                    TableInfo tableInfo = new TableInfo();
                    tableInfo.Name = reader["name"].ToString();
                    // The object id is parsed as long, while crdate and refdate are stored as
                    // culture-formatted text.
                    tableInfo.Id = long.Parse(reader["id"].ToString());
                    tableInfo.CreateTime = reader["crdate"].ToString();
                    tableInfo.RefDateTime = reader["refdate"].ToString();
                    tableInfo.Xtype = reader["xtype"].ToString();
                    tabInfos.Add(tableInfo);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // reader is still null when GetTableInfo threw before returning.
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return tabInfos;
        }
    }
}
