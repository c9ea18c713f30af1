/*
 * Reads column metadata for one table from SQL Server's syscolumns and sysobjects catalogs, over a
 * connection string built from a ServerInfo and a database name. GetAllColumInfo reads
 * GetColumInfo's reader row by row and turns each row into a MyColum keyed by column name. For
 * every column it also calls isFk, which reruns GetPkColName's primary-key query, and DatatypeDAO,
 * which looks up the type name through the static DBManager connection rather than this
 * per-database one. Each query opens its own connection, which stays open until its reader is
 * closed.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using MakeCodeModel;

namespace MakeCodeDAL
{
    /// <summary>
    /// 列操作对象
    /// </summary>
    public class ColumDAO
    {
        /// <summary>
        /// 按where条件晒选获取
        /// </summary>
        /// <param name="where"></param>
        /// <param name="srvInfo"></param>
        /// <param name="dbname"></param>
        /// <param name="tabName"></param>
        /// <returns></returns>
        public SqlDataReader GetColumInfo(string where, ServerInfo srvInfo, string dbname,string tabName)
        {
            // Max Pool Size lets the pool for this exact connection string grow to 512
            // connections; other DAOs build the string without it and so get a separate pool.
            _DBManager db = new _DBManager() { ConnStr = "server=" + srvInfo.ServerName + ";uid=" + srvInfo.LoginId + ";pwd=" + srvInfo.LoginPwd + ";database=" + dbname +";Max Pool Size = 512"};
            // Single quotes in the table name are doubled, so O'Brien becomes O''Brien inside the
            // literal; a null table name is compared as an empty name.
            string sqlStr = "Select col.name,col.xtype,col.id,col.length from syscolumns as col INNER JOIN sysobjects AS obj ON " +
                "col.id=obj.id where obj.name='" + (tabName ?? "").Replace("'", "''") + "'";
            // The filter is appended after AND as it stands, so it must be a complete predicate
            // over the col and obj aliases, for example "col.length > 10".
            if (!string.IsNullOrEmpty(where))
            {
                sqlStr += " AND "+where;
            }
            try
            {
                // The reader owns the open connection, so the caller must close it to release the
                // connection.
                return db.ExecuteQuery(sqlStr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 获取所有列信息
        /// </summary>
        /// <param name="srvInfo"></param>
        /// <param name="dbname"></param>
        /// <param name="tabName"></param>
        /// <returns></returns>
        public ColumInfo GetAllColumInfo(ServerInfo srvInfo, string dbname, string tabName)
        {
            ColumInfo ci = new ColumInfo();
            SqlDataReader reader = null;
            try
            {
                // An empty filter selects every column of the table.
                reader = GetColumInfo("", srvInfo, dbname, tabName);
                DatatypeDAO typeDAO = new DatatypeDAO();
                // Each row costs two more round trips: the primary-key query inside isFk and the
                // systypes lookup.
                while (reader.Read())
                {
                    MyColum col = new MyColum();
                    col.Name = reader["name"].ToString();
                    // syscolumns.id is the owning table's object id, so every column of one table
                    // gets the same ColId.
                    col.ColId = int.Parse(reader["id"].ToString());
                    col.Xtype = int.Parse(reader["xtype"].ToString());
                    col.Length = int.Parse(reader["length"].ToString());
                    col.IsFk = isFk(srvInfo, dbname, tabName, col.Name);
                    // If no systypes row matches this xtype in the DBManager database, the lookup
                    // returns a fresh DataTypeInfo and Name is whatever that object holds by
                    // default.
                    col.ColumType = typeDAO.GetTypeInfoByTypeid(col.Xtype).Name;
                    ci.Items.Add(col.Name, col);
                }
            }
            catch(Exception)
            {
                throw;
            }
            finally
            {
                // reader is still null when GetColumInfo threw, so there is nothing to close.
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return ci;
        }

        /// <summary>
        /// Joins the table's PK constraint in sysobjects to its same-named index in sysindexes and
        /// that index's key columns, then returns the first column name read, or an empty string
        /// when the table has no primary key; with a composite key only one column is returned.
        /// </summary>
        public string GetPkColName(ServerInfo srvInfo, string dbname, string tabName)
        {
            _DBManager db = new _DBManager() { ConnStr = "server=" + srvInfo.ServerName + ";uid=" + srvInfo.LoginId + ";pwd=" + srvInfo.LoginPwd + ";database=" + dbname };
            string sqlStr = "SELECT syscolumns.name FROM syscolumns,sysobjects,sysindexes,sysindexkeys WHERE syscolumns.id = object_id('" + (tabName ?? "").Replace("'", "''") + "') AND sysobjects.xtype = 'PK' AND sysobjects.parent_obj = syscolumns.id AND sysindexes.id = syscolumns.id AND sysobjects.name = sysindexes.name AND sysindexkeys.id = syscolumns.id AND sysindexkeys.indid = sysindexes.indid AND syscolumns.colid = sysindexkeys.colid";
            string pkName = "";
            // The query runs before the try, so if it throws, finally is never reached with a null
            // reader.
            SqlDataReader reader= db.ExecuteQuery(sqlStr);
            try
            {
                if (reader.Read())
                {
                    pkName = reader["name"].ToString();
                }
                return pkName;
            }
            catch (Exception)
            {
                
                throw;
            }
            finally
            {
                reader.Close();
            }
        }

        /// <summary>
        /// 判断字段是不是主键
        /// </summary>
        /// <param name="srvInfo"></param>
        /// <param name="dbname"></param>
        /// <param name="tabName"></param>
        /// <param name="colName"></param>
        /// <returns></returns>
        public bool isFk(ServerInfo srvInfo,string dbname,string tabName,string colName)
        {
            bool ret = false;
            // The primary-key query runs on every call; the comparison is an exact, case-sensitive
            // match, so a key "ID" against a column "Id" gives false.
            string pkName = GetPkColName(srvInfo,dbname,tabName);
            if (pkName.Equals(colName))
            {
                ret = true;
            }
            return ret;
        }
    }
}
