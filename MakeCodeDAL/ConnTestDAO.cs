/*
 * Tests a connection string by running a query against sysdatabases and returns either a fixed
 * success message or the exception's message.
 */
using System;

namespace MakeCodeDAL
{
    /// <summary>
    /// 用来测试数据库连接的
    /// </summary>
    public static class ConnTestDAO
    {
        
        /// <summary>
        /// 测试连接
        /// </summary>
        /// <param name="connStr"></param>
        /// <returns></returns>
        public static string TestConn(string connStr)
        {
            _DBManager db = new _DBManager();
            db.ConnStr = connStr;
            string sqlStr = "SELECT * FROM sysdatabases";
            string msg = "";
            try
            {
                // Closing the reader right away also closes the connection, because ExecuteQuery
                // opens it with CloseConnection.
                db.ExecuteQuery(sqlStr).Close();
                msg = "连接成功！";
            }
            catch (Exception e)
            {
                msg = e.Message;
            }
            return msg;
        }
    }
}
