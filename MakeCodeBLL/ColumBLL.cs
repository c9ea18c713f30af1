/*
 * Passes column lookups for one table on a given server and database to a new ColumDAO on each
 * call, so no state is kept between calls.
 */
using MakeCodeDAL;
using MakeCodeModel;
using System;

namespace MakeCodeBLL
{
    public class ColumBLL
    {
        public ColumInfo GetColum(ServerInfo srvInfo, string dbname, string tabName)
        {
            ColumDAO dao = new ColumDAO();
            try
            {
               return dao.GetAllColumInfo(srvInfo, dbname, tabName);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reports whether the named column is a foreign key, as the DAO decides it.
        /// </summary>
        public bool isFk(ServerInfo srvInfo, string dbname, string tabName, string colName)
        {
            ColumDAO dao = new ColumDAO();
            return dao.isFk(srvInfo, dbname, tabName,colName);
        }
    }
}
