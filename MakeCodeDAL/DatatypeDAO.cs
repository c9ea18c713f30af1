/*
 * Reads SQL Server type definitions from systypes over the static DBManager connection, so the
 * types come from whatever database that connection string points at. GetTypeInfo builds the
 * filtered query and returns an open reader. The list methods and GetTypeInfoByTypeid read from
 * that reader and close it. ColumDAO calls GetTypeInfoByTypeid once per column to turn a column's
 * xtype into a type name.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using MakeCodeModel;

namespace MakeCodeDAL
{
    public class DatatypeDAO
    {
        /// <summary>
        /// The where text follows WHERE as it stands; an empty or null filter becomes "1=1" and
        /// selects every type.
        /// </summary>
        public SqlDataReader GetTypeInfo(string where)
        {
            string sqlStr = "SELECT * FROM systypes where ";
            if (string.IsNullOrEmpty(where))
            {
                sqlStr += "1=1";
            }
            else
            {
                sqlStr += where;
            }
            SqlDataReader reader = null;
            try
            {
                reader = DBManager.ExecuteQuery(sqlStr);
            }
            catch (Exception e)
            {
                throw e;
            }
            return reader;
        }
        /// <summary>
        /// 获取所有类型的id
        /// </summary>
        /// <returns></returns>
        public List<string> GetTypeIdList()
        {
            List<string> typeList = new List<string>();
            try
            {
                SqlDataReader reader = GetTypeInfo("");
                while (reader.Read())
                {
                    // Types built on the same base type share its xtype, so this list can hold the
                    // same id more than once.
                    typeList.Add(reader["xtype"].ToString());
                }
                reader.Close();
                return typeList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 获取数据类型信息
        /// </summary>
        /// <returns></returns>
        public List<DataTypeInfo> GetAllTypeInfo()
        {
            List<DataTypeInfo> typeList = new List<DataTypeInfo>();
            try
            {
                SqlDataReader reader = GetTypeInfo("");
                while (reader.Read())
                {
                    DataTypeInfo info = new DataTypeInfo();
                    info.Name = reader["name"].ToString();
                    // The id comes from xtype and not from the user-type id, so it matches the
                    // xtype that ColumDAO reads from syscolumns.
                    info.TypeId = int.Parse(reader["xtype"].ToString());
                    typeList.Add(info);
                }
                reader.Close();
                return typeList;
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// 根据或typeid获取
        /// </summary>
        /// <param name="typId"></param>
        /// <returns></returns>
        public DataTypeInfo GetTypeInfoByTypeid(int typId)
        {
            SqlDataReader reader=null;
            DataTypeInfo info = new DataTypeInfo();
            try
            {
                // If several systypes rows share the xtype, only the row the server returns first
                // is used; if none match, the DataTypeInfo is returned with no fields set.
                reader = GetTypeInfo("xtype = " + typId);
                if (reader.Read())
                {
                    info.Name = reader["name"].ToString();
                    info.TypeId = int.Parse(reader["xtype"].ToString());
                }
                return info;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // reader is still null when GetTypeInfo threw.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }
        
    }
}
