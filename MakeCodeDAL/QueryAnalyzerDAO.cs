/*
 * Runs SQL text entered by a user against a chosen server and database, routing it either to a
 * row-count path or to a result-returning path by a regex test on the text. Both methods build a
 * per-call connection string from ServerInfo and set rows and msg to 0 and empty before they run.
 */
using System;
using System.Data.SqlClient;
using MakeCodeModel;
using System.Data;
using System.Text.RegularExpressions;
namespace MakeCodeDAL
{
    /// <summary>
    /// 查询分析器的DAO
    /// </summary>
    public class QueryAnalyzerDAO
    {
        public SqlDataReader ExecuteAnySql(string sqlStr, ServerInfo srvInfo, string dbName, out int rows, out string msg)
        {
            SqlDataReader reader = null;
            rows = 0;
            msg = "";
            _DBManager db = new _DBManager() { ConnStr = "server=" + srvInfo.ServerName + ";uid=" + srvInfo.LoginId + ";pwd=" + srvInfo.LoginPwd + ";database=" + dbName };
            // The match is whole-word and case-insensitive anywhere in the text, so UPDATE, DELETE
            // or INSERT even inside a string literal sends the text to ExecutUpdate; the method
            // then returns a null reader with rows set.
            if (Regex.IsMatch(sqlStr, @"\b(UPDATE|DELETE|INSERT)\b", RegexOptions.IgnoreCase))
            {
                rows = db.ExecutUpdate(sqlStr);
            }
            else
            {
                reader = db.ExecuteQuery(sqlStr);
            }
            return reader;
        }


        public DataSet ExecuteAndSqlcommand(string sqlStr, ServerInfo srvInfo, string dbName, out int rows, out string msg)
        {
            DataSet ds = null;
            rows = 0;
            msg = "";
            _DBManager db = new _DBManager() { ConnStr = "server=" + srvInfo.ServerName + ";uid=" + srvInfo.LoginId + ";pwd=" + srvInfo.LoginPwd + ";database=" + dbName };
            // The test here is reversed: only text containing the word SELECT is filled into a
            // DataSet, so "INSERT INTO t SELECT ..." is run through ExecuteGetTable; anything else
            // goes to ExecutUpdate, fills rows and returns null.
            if (Regex.IsMatch(sqlStr, @"\bSELECT\b", RegexOptions.IgnoreCase))
            {
                try
                {
                    ds = db.ExecuteGetTable(sqlStr);
                }
                catch (Exception)
                {
                    
                    throw;
                }
            }
            else
            {
                rows = db.ExecutUpdate(sqlStr);
            }
            return ds;
        }

    }
}
