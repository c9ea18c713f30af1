/*
 * Returns the database list from a new DatabaseInfoDAO, and any exception it raises reaches the
 * caller unchanged.
 */
using MakeCodeDAL;
using MakeCodeModel;
using System.Collections.Generic;

namespace MakeCodeBLL
{
    public class DatabaseInfoBLL
    {
        public List<DataBaseInfo> GetDatabaseList()
        {
            DatabaseInfoDAO _dao = new DatabaseInfoDAO();
            try
            {
                return _dao.GetAllDatabaseInfo();
            }
            catch
            {
                throw;
            }
        }
    }
}
