/*
 * Instance form of DBManager: each object carries its own connection string, which starts as the
 * ini value and which the DAOs replace with one built for a specific server and database. Each
 * Conn access makes a new SqlConnection. ExecutUpdate opens and closes that connection itself, and
 * ExecuteQuery hands it, open, to the returned reader. ExecuteGetTable leaves opening and closing
 * to SqlDataAdapter.
 */
using System.Data.SqlClient;
using System;
using System.Data;
using System.Configuration;
using Common;

namespace MakeCodeDAL
{
    /// <summary>
    /// 数据库连接管理器
    /// </summary>
    public class _DBManager
    {
        #region 私有字段
        /// <summary>
        /// The ini file is read on every construction, even when an object initializer overwrites
        /// ConnStr right away.
        /// </summary>
        private string connStr = Setting.GetIniValue("CodeMaker_ConnectionInfo", "connString", "", AppDomain.CurrentDomain.BaseDirectory + "\\ServerInfo.ini");
        #endregion

        #region 属性
        public string ConnStr { get { return connStr; } set { connStr = value; } }

        public SqlConnection Conn
        {
            get
            {
                return new SqlConnection(ConnStr);
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 执行sql语句返回受影响行数
        /// </summary>
        /// <param name="sqlStr"></param>
        /// <returns></returns>
        public int ExecutUpdate(string sqlStr)
        {
            SqlCommand cmd = new SqlCommand(sqlStr, Conn);
            int ret = 0;
            try
            {
                cmd.Connection.Open();
                // Returns the rows affected, or -1 for statements other than INSERT, UPDATE and
                // DELETE.
                ret = cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                cmd.Connection.Close();
            }
            return ret;
        }
        /// <summary>
        /// 执行查询返回sqldatareader
        /// </summary>
        /// <param name="sqlStr"></param>
        /// <returns></returns>
        public SqlDataReader ExecuteQuery(string sqlStr)
        {
            SqlCommand cmd = new SqlCommand(sqlStr, Conn);
            SqlDataReader reader = null;
            try
            {
                cmd.Connection.Open();
                // With CloseConnection, closing the returned reader releases the connection; if
                // opening or executing fails, the catch closes it since no reader exists.
                reader= cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception)
            {
                cmd.Connection.Close();
                throw;
            }
            return reader;
        }
        /// <summary>
        /// 执行查询返回数据表
        /// </summary>
        /// <param name="sqlStr">执行的sql语句</param>
        /// <returns></returns>
        public DataSet ExecuteGetTable(string sqlStr)
        {
            SqlCommand cmd = new SqlCommand(sqlStr, Conn);
            DataSet ds = new DataSet();
            try
            {
                SqlDataAdapter ada = new SqlDataAdapter(cmd);
                // Fill opens the closed connection itself, closes it when done, and adds one
                // DataTable per result set, so a batch of two SELECTs yields two tables.
                ada.Fill(ds);
            }
            catch (Exception)
            {
                
                cmd.Connection.Close();
                throw;
            }
            return ds;
        }

        #endregion
    }
}
