/*
 * Maps topics to the stored procedure uspTopic. Every call builds a new Hashtable, sets @OpType,
 * and passes it to BeanHelper.DBHelper. ExecuteData reads objTopic, so it must be set before
 * writing. The two dropdown methods add placeholder rows on top of what the "GD" branch returns.
 */
using System;
using System.Collections;
using System.Data;
using Zenritix.CommonEnums;
using Zenritix.Entities;
using Zenritix.Interfaces;

namespace Zenritix.BusinessAccess.Bean
{
    public class TopicBean : ICommonOperations, ITopic
    {
        #region 0] Properties
        public Topic objTopic { get; set; }
        #endregion

        #region 2] Methods
        /// <summary>
        /// Returns the Int32 from ExecuteStoredProcedure directly. UnderTopicId and TopicSrNo are
        /// passed on without any check here.
        /// </summary>
        public Int32 ExecuteData(ZenritixOperations opr)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@TopicId", objTopic.TopicId);
            hashtable.Add("@TopicDescription", objTopic.TopicDescription);
            hashtable.Add("@UnderTopicId", objTopic.UnderTopicId);
            hashtable.Add("@TopicSrNo", objTopic.TopicSrNo);
            hashtable.Add("@IsActive", objTopic.IsActive);
            hashtable.Add("@CreatedBy", objTopic.CreatedBy);
            hashtable.Add("@OpType", opr);
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspTopic", hashtable, true);
        }

        public DataTable GetData(string SearchBy)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "SAll");
            hashtable.Add("@SearchBy", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspTopic", hashtable, false);
        }

        public bool IsTopicExist(int TopicId, string TopicDescription)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "IsExists");
            hashtable.Add("@TopicId", TopicId);
            // Both the id and the description go to the "IsExists" branch.
            hashtable.Add("@TopicDescription", TopicDescription);
            DataTable dt = BeanHelper.DBHelper.FillTable("uspTopic", hashtable, false);
            // Gives false for a null or empty table; otherwise Convert.ToBoolean decides, so an
            // integer 1 is true and 0 is false.
            return dt != null && dt.Rows.Count > 0 && Convert.ToBoolean(dt.Rows[0][0]);
        }

        public DataTable GetData(int TopicId)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "S");
            hashtable.Add("@TopicId", TopicId);
            return BeanHelper.DBHelper.FillTable("uspTopic", hashtable, false);
        }

        #region 5] Methods for DropDownLists

        public DataTable GetDropDown(string search)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "GD");
            // A null search is sent as an empty string.
            hashtable.Add("@Search", search ?? "");
            DataTable dataTable = BeanHelper.DBHelper.FillTable("uspTopic", hashtable, false);
            DataRow dr = dataTable.NewRow();

            dr[0] = "0";
            dr[1] = "--Main Topic--";
            // The "0" row goes above the fetched topics.
            dataTable.Rows.InsertAt(dr, 0);

            return dataTable;
        }
        #endregion

        public DataTable GetDropDownSelectAll(string search)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "GD");
            hashtable.Add("@Search", search ?? "");
            DataTable dataTable = BeanHelper.DBHelper.FillTable("uspTopic", hashtable, false);
            DataRow dr = dataTable.NewRow();
            dr[0] = "0";
            dr[1] = "--Main Topic--";
            dataTable.Rows.InsertAt(dr, 0);
            dr = dataTable.NewRow();
            dr[0] = "-1";
            dr[1] = "--All Topic--";
            // After this second insert the order is "-1" All Topic, then "0" Main Topic, then the
            // fetched rows, so three topics give five rows.
            dataTable.Rows.InsertAt(dr, 0);
            return dataTable;
        }
        #endregion
    }
}
