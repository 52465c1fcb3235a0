/*
 * Sends notes-group writes and reads to the uspNotesGroup stored procedure, each as a Hashtable of
 * named parameters passed to BeanHelper.DBHelper with @OpType selecting the branch. ExecuteData
 * needs NotesGroupObject set beforehand, since it reads the id and name from it; the read methods
 * work from their arguments alone.
 */
using System.Collections;
using System.Data;

using Zenritix.DBAccess;
using Zenritix.CommonEnums;
using Zenritix.Entities;
using Zenritix.Interfaces;

namespace Zenritix.BusinessAccess.Bean
{
    public class NotesGroupBean : ICommonOperations
    {
        public NotesGroupBean()
        {
        }

        public NotesGroup NotesGroupObject { get; set; }

        #region ICommonOperations Members

        public int ExecuteData(ZenritixOperations opr)
        {
            Hashtable ht = new Hashtable();

            ht.Add("@NotesGroupId", NotesGroupObject.NotesGroupId);
            ht.Add("@NotesGroupName", NotesGroupObject.NotesGroupName);
            ht.Add("@OpType", opr);

            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspNotesGroup", ht, true);
        }

        /// <summary>
        /// Lists groups with OpType SAll and passes the search text as given, null included, unlike
        /// GetDropDown, which swaps null for an empty string.
        /// </summary>
        public DataTable GetData(string SearchBy)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "SAll");
            ht.Add("@SearchBy", SearchBy);

            return BeanHelper.DBHelper.FillTable("uspNotesGroup", ht);
        }

        public DataTable GetDataNotesGroup(int NotesGroupId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "S");
            ht.Add("@NotesGroupId", NotesGroupId);

            return BeanHelper.DBHelper.FillTable("uspNotesGroup", ht);
        }

        public DataTable GetDropDown(string search)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "GD");
            ht.Add("@Search", search ?? string.Empty);
            DataTable dtAll = BeanHelper.DBHelper.FillTable("uspNotesGroup", ht);
            // The new row is not part of the table until InsertAt adds it at the top.
            DataRow drow = dtAll.NewRow();
            drow[0] = "0";
            drow[1] = "--Select Notes Group--";
            dtAll.Rows.InsertAt(drow, 0);
            return dtAll;
        }

        #endregion
    }
}
