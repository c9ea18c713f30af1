/*
 * Runs any SQL string against a chosen server and database through QueryAnalyzerDAO, and passes
 * back the DataSet with a row count and a message.
 */
using MakeCodeDAL;
using MakeCodeModel;
using System;
using System.Data;

namespace MakeCodeBLL
{
   public  class QueryAnalyzerBLL
    {
       public DataSet ExecuteAnySqlString(string sqlStr,ServerInfo srvInfo, string dbName, out int rows,out string msg)
       {
           QueryAnalyzerDAO _dao = new QueryAnalyzerDAO();
           // These defaults are overwritten by the DAO call through its own out parameters.
           rows = 0;
           msg = "";
           try
           {
               return _dao.ExecuteAndSqlcommand(sqlStr,srvInfo,dbName, out rows,out msg);
           }
           catch (Exception)
           {
               throw;
           }
       }
    }
}
