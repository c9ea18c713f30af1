/*
 * Lists the server's databases from sysdatabases over the static DBManager connection.
 * GetDatabaseinfo builds the query and returns an open reader, and GetAllDatabaseInfo drains it
 * into DataBaseInfo objects and closes it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using MakeCodeModel;

namespace MakeCodeDAL
{
    /// <summary>
    /// 数据库数据访问类
    /// </summary>
    public class DatabaseInfoDAO
    {
        /// <summary>
        /// 获取数据库
        /// </summary>
        /// <param name="where">数据查询条件</param>
        /// <returns></returns>
        public SqlDataReader GetDatabaseinfo(string where)
        {
            // Appending "1=1" keeps the WHERE clause valid when no filter is given; otherwise
            // where must be a whole predicate on sysdatabases columns, for example "name =
            // 'master'".
            string sqlStr = "SELECT * FROM sysdatabases where ";
            if (string.IsNullOrEmpty(where))
            {
                sqlStr += "1=1";
            }
            else
            {
                sqlStr += where;
            }
            SqlDataReader reader = null;
            try
            {
                reader = DBManager.ExecuteQuery(sqlStr);
            }
            catch (Exception e)
            {
                throw e;
            }
            // The reader is returned open and owns its connection; the caller must close it.
            return reader;
        }

        /// <summary>
        /// 获取所有可用数据库信息
        /// </summary>
        /// <returns></returns>
        public List<DataBaseInfo> GetAllDatabaseInfo()
        {
            List<DataBaseInfo> items;
            SqlDataReader reader = null;
            try
            {
                reader = GetDatabaseinfo("");
            }
            catch (Exception)
            {
                throw;
            }
            items = new List<DataBaseInfo>();
            // crdate and version are kept as text; a datetime value's ToString follows the current
            // culture, so CreateTime's format depends on the machine.
            while (reader.Read())
            {
                DataBaseInfo item = new DataBaseInfo();
                item.Name = reader["name"].ToString();
                item.DbId = int.Parse(reader["dbid"].ToString());
                item.CreateTime = reader["crdate"].ToString();
                item.FileName = reader["filename"].ToString();
                item.Version = reader["version"].ToString();
                items.Add(item);
            }
            // Closing the reader also closes its connection because of CloseConnection.
            reader.Close();
            return items;
            
        }

    }
}
