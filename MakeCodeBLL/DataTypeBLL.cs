/*
 * Reads data type records through DatatypeDAO as a full list, as one record by numeric id, or as
 * names in the order of the DAO's id list; each method builds its own DAO.
 */
using MakeCodeDAL;
using MakeCodeModel;
using System;
using System.Collections.Generic;

namespace MakeCodeBLL
{
   public class DataTypeBLL
    {
       public List< DataTypeInfo> GetTypeList() {
           DatatypeDAO dao = new DatatypeDAO();
           try
           {
               return dao.GetAllTypeInfo();
           }
           catch (Exception)
           {
               throw;
           }
        
       }
       public List<string> GetTypeNameList()
       {
           DatatypeDAO dao = new DatatypeDAO();
           List<string> list = new List<string>();
          List<string > idList=dao.GetTypeIdList();
          foreach (var id in idList)
          {
              // Each id string goes through int.Parse, so a non-numeric id throws; the ids "3" and
              // "7" give the names of types 3 then 7, with one lookup each.
              list.Add(GetTypeInfoById(int.Parse(id)).Name);
          }
          return list;
       }

       public DataTypeInfo GetTypeInfoById(int typId)
       {
           DatatypeDAO dao = new DatatypeDAO();
           try
           {
               return dao.GetTypeInfoByTypeid(typId);
           }
           catch (Exception)
           {
               throw;
           }
       }
    }
}
