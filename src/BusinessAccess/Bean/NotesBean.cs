/*
 * Handles notes the same way, through uspNotes: ExecuteData writes the objNotes property, with the
 * operation in @OpType. The id lookup and the dropdown also read from uspNotes. Only the text
 * search uses a separate procedure, uspNotesSearch.
 */
using System;
using System.Collections;
using System.Data;
using Zenritix.CommonEnums;
using Zenritix.Entities;
using Zenritix.Interfaces;

namespace Zenritix.BusinessAccess.Bean
{
    public class NotesBean : ICommonOperations, INotes
    {
        #region 0] Properties
        public Notes objNotes { get; set; }
        #endregion

        #region 2] Methods
        /// <summary>
        /// objNotes must be set before this call. Its nine fields plus the operation become the
        /// parameters, and the procedure's Int32 result is returned unchanged.
        /// </summary>
        public Int32 ExecuteData(ZenritixOperations opr)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@NotesId", objNotes.NotesId);
            hashtable.Add("@NotesDescription", objNotes.NotesDescription);
            hashtable.Add("@Category", objNotes.Category);
            hashtable.Add("@TopicId", objNotes.TopicId);
            hashtable.Add("@SrNo", objNotes.SrNo);
            hashtable.Add("@IsActive", objNotes.IsActive);
            hashtable.Add("@CreatedBy", objNotes.CreatedBy);
            hashtable.Add("@AvailableTo", objNotes.AvailableTo);
            hashtable.Add("@NotesGroupId", objNotes.NotesGroupId);
            hashtable.Add("@OpType", opr);
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspNotes", hashtable, true);
        }

        public DataTable GetData(string SearchBy)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "SAll");
            hashtable.Add("@SearchBy", SearchBy);
            // Still sends @OpType "SAll", even though this procedure is not the one the other
            // methods use.
            return BeanHelper.DBHelper.FillTable("uspNotesSearch", hashtable, false);
        }

        public DataTable GetData(int NotesId)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "S");
            hashtable.Add("@NotesId", NotesId);
            return BeanHelper.DBHelper.FillTable("uspNotes", hashtable, false);
        }

        #region 5] Methods for DropDownLists

        public DataTable GetDropDown(string search)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "GD");
            // A null search is replaced by an empty string.
            hashtable.Add("@Search", search ?? "");
            DataTable dataTable = BeanHelper.DBHelper.FillTable("uspNotes", hashtable, false);
            DataRow dr = dataTable.NewRow();

            dr[0] = "0";
            dr[1] = "--Select Notes--";
            // Adds a "0" placeholder at the top. The fetched table must have at least two columns
            // for dr[0] and dr[1].
            dataTable.Rows.InsertAt(dr, 0);

            return dataTable;
        }
        #endregion
        #endregion
    }
}
