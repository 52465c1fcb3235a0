/*
 * Writes and reads FAQ question-and-answer records through uspFAQ, and searches through
 * uspFAQSearch. It follows the same pattern as the other beans but implements no interface. ObjFAQ
 * must be set before ExecuteData is called.
 */
using System;
using System.Collections;
using System.Data;
using Zenritix.BusinessAccess;
using Zenritix.Entities;
using Zenritix.Shared.Utilities;
using Zenritix.DBAccess;

namespace Zenritix.BusinessAccess.Bean
{
    public class FAQBean
    {
        public FAQ ObjFAQ { get; set; }

        public int ExecuteData(CommonEnums.ZenritixOperations opr)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", opr);
            ht.Add("@FAQId", ObjFAQ.FAQId);
            ht.Add("@Question", ObjFAQ.Question);
            ht.Add("@Answer", ObjFAQ.Answer);
            ht.Add("@CreatedBy", ObjFAQ.CreatedBy);
            ht.Add("@UpdatedBy", ObjFAQ.UpdatedBy);
            ht.Add("@DeletedBy", ObjFAQ.DeletedBy);
            // IsActive is sent as 1 for every operation, whatever the entity holds.
            ht.Add("@IsActive", 1);
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspFAQ", ht, true);
        }

        public DataTable GetData(string SearchBy)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "SAll");
            ht.Add("@SearchBy", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspFAQSearch", ht);
        }

        /// <summary>
        /// Named GetDataFAQ rather than being a GetData(int) overload; it fetches one record with
        /// OpType "S".
        /// </summary>
        public DataTable GetDataFAQ(int FAQId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "S");
            ht.Add("@FAQId", FAQId);
            return BeanHelper.DBHelper.FillTable("uspFAQ", ht);
        }
    }
}
