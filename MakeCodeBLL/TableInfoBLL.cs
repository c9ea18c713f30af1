/*
 * Lists the tables of one database on a given server by handing the call to a new TableInfoDAO
 * each time.
 */
using MakeCodeDAL;
using MakeCodeModel;
using System.Collections.Generic;

namespace MakeCodeBLL
{
   public class TableInfoBLL
    {
       public List<TableInfo> GetTableList(ServerInfo srvInfo, string dbName)
       {
           TableInfoDAO _dao = new TableInfoDAO();
           return _dao.GetAllTablesInfo(srvInfo, dbName);
       }
    }
}
