/*
 * Holds one process-wide connection string, first read from the connString key of the
 * CodeMaker_ConnectionInfo section in ServerInfo.ini beside the application, plus helpers that run
 * SQL text against it. Setting ConnStr changes the target for every later call from any caller.
 * Each helper gets a new SqlConnection from Conn and opens it. ExecutUpdate closes the connection
 * itself, while the two query helpers hand the open connection to the returned reader.
 */
using System.Data.SqlClient;
using System;
using Common;
using System.Data;

namespace MakeCodeDAL
{
    /// <summary>
    /// 数据库连接管理器
    /// </summary>
    public static class DBManager
    {
        #region 私有字段
        /// <summary>
        /// A static initializer runs once, so later edits to the ini file are not seen unless
        /// ConnStr is set.
        /// </summary>
        private static string connStr = Setting.GetIniValue("CodeMaker_ConnectionInfo", "connString", "", AppDomain.CurrentDomain.BaseDirectory + "\\ServerInfo.ini");
        #endregion

        #region 属性
        public static string ConnStr { get { return connStr; } set { connStr = value; } }

        public static SqlConnection Conn
        {
            get
            {
                // Each read returns a new, unopened connection, so a helper must work through
                // cmd.Connection to open and close the same instance.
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
        public static int ExecutUpdate(string sqlStr)
        {
            SqlCommand cmd = new SqlCommand(sqlStr, Conn);
            int ret = 0;
            try
            {
                cmd.Connection.Open();
                // ExecuteNonQuery returns the number of rows affected, or -1 for statements such
                // as SELECT or DDL.
                ret = cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs on success and on failure, so the connection is never left open by this
                // method.
                cmd.Connection.Close();
            }
            return ret;
        }
        /// <summary>
        /// 执行查询返回sqldatareader
        /// </summary>
        /// <param name="sqlStr"></param>
        /// <returns></returns>
        public static SqlDataReader ExecuteQuery(string sqlStr)
        {
            SqlCommand cmd = new SqlCommand(sqlStr, Conn);
            try
            {
                cmd.Connection.Open();
                // With CloseConnection, closing the reader closes the connection; if opening or
                // executing throws there is no reader yet, so the catch closes the connection
                // itself.
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception)
            {
                cmd.Connection.Close();
                throw;
            }
        }
        /// <summary>
        /// 执行存储过程按参数
        /// </summary>
        /// <param name="sqlStr"></param>
        /// <param name="paramts"></param>
        /// <returns></returns>
        public static SqlDataReader ExecuteQueryByParam(string sqlStr, params object[] paramts)
        {
            SqlCommand cmd = new SqlCommand(sqlStr, Conn);
            // A null params array adds no parameters.
            if (paramts != null)
            {
                foreach (var item in paramts)
                {
                    // SqlParameterCollection.Add(object) accepts only SqlParameter instances and
                    // throws for anything else.
                    cmd.Parameters.Add(item);
                }
            }
            try
            {
                cmd.Connection.Open();
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception)
            {
                cmd.Connection.Close();
                throw;
            }
        }
        #endregion




    }

}
