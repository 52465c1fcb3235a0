/*
 * Sends content records to the uspCMS stored procedure and reads them back through the shared
 * database helper. The caller assigns objCMS, then ExecuteData passes its fields with the chosen
 * operation code. The two GetData overloads need no entity and select rows either by search text
 * or by a single id.
 */
using System.Collections;
using System.Data;
using Zenritix.BusinessAccess;
using Zenritix.Entities;
using Zenritix.Shared.Utilities;
using Zenritix.Interfaces;
using Zenritix.DBAccess;

namespace Zenritix.BusinessAccess.Bean
{
    public class CMSBean : ICommonOperations
    {

        public CMS objCMS { get; set; }
        /// <summary>
        /// Throws NullReferenceException if objCMS was not assigned first; the integer returned is
        /// whatever the helper reports for the procedure call.
        /// </summary>
        public int ExecuteData(CommonEnums.ZenritixOperations opr)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", opr);
            ht.Add("@CMSId", objCMS.CMSId);
            ht.Add("@CMSName", objCMS.CMSName);
            ht.Add("@CMSContent", objCMS.CMSContent);
            ht.Add("@CreatedBy", objCMS.CreatedBy);
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspCMS", ht, true);
        }
        public DataTable GetData(string SearchBy)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "SAll");
            ht.Add("@SearchBy", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspCMS", ht);
        }


        #region CMS

        /// <summary>
        /// OpType "S" fetches one record by id, while the string overload above uses "SAll" with
        /// the search text.
        /// </summary>
        public DataTable GetData(int CMSId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "S");
            ht.Add("@CMSId", CMSId);
            return BeanHelper.DBHelper.FillTable("uspCMS", ht);
        }
        #endregion

    }
}
