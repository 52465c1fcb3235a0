/*
 * Runs generic searches and data reads against named views through the usp_DMSSearch, usp_GetData
 * and usp_GetData_Count procedures on BeanHelper.DBHelper. The caller supplies the view and field
 * names, plus optional ordering and a start and end pair. Each method returns the DataTable from
 * FillTable unchanged.
 */
using System.Collections;
using System.Data;
using Zenritix.DBAccess;
using Zenritix.Interfaces;


namespace Zenritix.BusinessAccess.Bean
{
    public class SearchBean : ISearch
    {

        public SearchBean() { }
        public DataTable Search(string WhereBy, string Where)
        {
            Hashtable htParameters = new Hashtable();
            // Null filter parts become empty strings before they reach the procedure.
            htParameters.Add("@sWhereBy", WhereBy ?? string.Empty);
            htParameters.Add("@sWhere", Where ?? string.Empty);
            return BeanHelper.DBHelper.FillTable("usp_DMSSearch", htParameters, false);

        }
        
        public DataTable GetData(string view, string field)
        {
            Hashtable htParameters = new Hashtable();
            // View and field names are passed as they are, without null defaults, unlike Search.
            htParameters.Add("@ViewName", view);
            htParameters.Add("@FieldName", field);
            return BeanHelper.DBHelper.FillTable("usp_GetData", htParameters, false);
        }

        /// <summary>
        /// Same procedure as the two-argument overload, with ordering and a StartFrom and EndTo
        /// pair added. The shorter overload sends none of these four parameters.
        /// </summary>
        public DataTable GetData(string view, string field,string OrderBy,string OrderByField,int StartFrom,int EndTo)
        {
            Hashtable htParameters = new Hashtable();
            htParameters.Add("@ViewName", view);
            htParameters.Add("@FieldName", field);
            htParameters.Add("@StartFrom", StartFrom);
            htParameters.Add("@EndTo", EndTo);
            htParameters.Add("@OrderBy", OrderBy);
            htParameters.Add("@OrderByField", OrderByField);
            return BeanHelper.DBHelper.FillTable("usp_GetData", htParameters, false);
        }
        public DataTable GetDataCount(string view, string field)
        {
            Hashtable htParameters = new Hashtable();
            htParameters.Add("@ViewName", view);
            htParameters.Add("@FieldName", field);
            // The count comes back as a DataTable, not a number, so callers read it from the
            // table's rows.
            return BeanHelper.DBHelper.FillTable("usp_GetData_Count", htParameters, false);
        }

    }

    
}
