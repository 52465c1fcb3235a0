/*
 * Maps a lecture topic to the parameters of one stored procedure, uspLectureTopic, and reads its
 * rows back as DataTables. Every method builds a new Hashtable of parameter names, sets @OpType to
 * pick the procedure's branch, and passes it to BeanHelper.DBHelper. ExecuteData takes its values
 * from the objLectureTopic property, so that property must be set first. The readers take their
 * inputs as arguments. The dropdown methods put placeholder rows in front of the fetched table
 * before returning it.
 */
using System;
using System.Collections;
using System.Data;
using Zenritix.CommonEnums;
using Zenritix.Entities;
using Zenritix.Interfaces;

namespace Zenritix.BusinessAccess.Bean
{
    public class LectureTopicBean : ICommonOperations, ILectureTopic
    {
        #region 0] Properties
        /// <summary>
        /// Holds every value ExecuteData sends; if this is null, ExecuteData throws before any
        /// database call.
        /// </summary>
        public LectureTopic objLectureTopic { get; set; }
        #endregion

        #region 2] Methods
        /// <summary>
        /// Returns the Int32 from DBHelper.ExecuteStoredProcedure. Each key is added once, because
        /// Hashtable.Add throws ArgumentException on a repeated name.
        /// </summary>
        public Int32 ExecuteData(ZenritixOperations opr)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@LectureTopicId", objLectureTopic.LectureTopicId);
            hashtable.Add("@LectureTopicDescription", objLectureTopic.LectureTopicDescription);
            hashtable.Add("@UnderLectureTopicId", objLectureTopic.UnderLectureTopicId);
            hashtable.Add("@LectureTopicSrNo", objLectureTopic.LectureTopicSrNo);
            hashtable.Add("@IsActive", objLectureTopic.IsActive);
            hashtable.Add("@CreatedBy", objLectureTopic.CreatedBy);
            hashtable.Add("@OpType", opr);
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspLectureTopic", hashtable, true);
        }

        public DataTable GetData(string SearchBy)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "SAll");
            hashtable.Add("@SearchBy", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspLectureTopic", hashtable, false);
        }

        public bool IsLectureTopicExist(int LectureTopicId, string LectureTopicDescription)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "IsExists");
            hashtable.Add("@LectureTopicId", LectureTopicId);
            hashtable.Add("@LectureTopicDescription", LectureTopicDescription);
            DataTable dt = BeanHelper.DBHelper.FillTable("uspLectureTopic", hashtable, false);
            // Only the first cell of the first row is read. A null or empty table gives false;
            // otherwise Convert.ToBoolean decides, so an integer 1 gives true and 0 gives false.
            return dt != null && dt.Rows.Count > 0 && Convert.ToBoolean(dt.Rows[0][0]);
        }

        public DataTable GetData(int LectureTopicId)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "S");
            hashtable.Add("@LectureTopicId", LectureTopicId);
            return BeanHelper.DBHelper.FillTable("uspLectureTopic", hashtable, false);
        }

        #region 5] Methods for DropDownLists

        public DataTable GetDropDown(string search)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "GD");
            // A null search becomes an empty string, so the parameter always carries a value.
            hashtable.Add("@Search", search ?? "");
            DataTable dataTable = BeanHelper.DBHelper.FillTable("uspLectureTopic", hashtable, false);
            // NewRow builds a row with the fetched table's schema, so columns 0 and 1 must exist
            // to hold the id and the display text.
            DataRow dr = dataTable.NewRow();

            dr[0] = "0";
            dr[1] = "--Main Lecture Topic--";
            // Inserting at index 0 puts the placeholder above all fetched rows, so a list bound to
            // this table shows it first with value "0".
            dataTable.Rows.InsertAt(dr, 0);

            return dataTable;
        }
        #endregion

        public DataTable GetDropDownSelectAll(string search)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "GD");
            hashtable.Add("@Search", search ?? "");
            DataTable dataTable = BeanHelper.DBHelper.FillTable("uspLectureTopic", hashtable, false);
            DataRow dr = dataTable.NewRow();
            dr[0] = "0";
            dr[1] = "--Main Lecture Topic--";
            dataTable.Rows.InsertAt(dr, 0);
            dr = dataTable.NewRow();
            dr[0] = "-1";
            dr[1] = "--All Lecture Topic--";
            // The second insert at index 0 pushes the first placeholder down. The order becomes
            // "-1" All, then "0" Main, then the fetched rows, so two fetched topics give four
            // rows.
            dataTable.Rows.InsertAt(dr, 0);
            return dataTable;
        }
        #endregion
    }
}
