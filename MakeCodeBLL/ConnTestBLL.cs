/*
 * Forwards a connection string to ConnTestDAO and returns its text result unchanged.
 */
using MakeCodeDAL;

namespace MakeCodeBLL
{
    public static class ConnTestBLL
    {
        public static string TestConn(string connStr)
        {
            return ConnTestDAO.TestConn(connStr);
        }
    }
}
