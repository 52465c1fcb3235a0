/*
 * Manages lecture groups, which carry only an id and a name, through the single uspLectureGroup
 * procedure. ExecuteData writes LectureGroupObject with an operation code, and GetData and
 * GetDataLectureGroup read rows back. GetDropDown supplies a prompt-headed list for binding.
 * Unlike the other beans, searching goes to the same procedure instead of a separate search
 * procedure.
 */
using System;
using System.Collections;
using System.Data;
using Zenritix.BusinessAccess;
using Zenritix.Entities;
using Zenritix.Shared.Utilities;
using Zenritix.Interfaces;
using Zenritix.DBAccess;

namespace Zenritix.BusinessAccess.Bean
{
    public class LectureGroupBean : ICommonOperations
    {

        public LectureGroup LectureGroupObject { get; set; }
        /// <summary>
        /// LectureGroupObject must be assigned first; only its id and name are sent, along with the
        /// operation code.
        /// </summary>
        public int ExecuteData(CommonEnums.ZenritixOperations opr)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@LectureGroupId", LectureGroupObject.LectureGroupId);
            ht.Add("@LectureGroupName", LectureGroupObject.LectureGroupName); 
            ht.Add("@OpType", opr);
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspLectureGroup", ht, true);
        }
        public DataTable GetData(string SearchBy)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "SAll");
            ht.Add("@SearchBy", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspLectureGroup", ht);
        }

        #region Lecture Group

        public DataTable GetDataLectureGroup(int LectureGroupId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "S");
            ht.Add("@LectureGroupId", LectureGroupId);
            return BeanHelper.DBHelper.FillTable("uspLectureGroup", ht);
        }

        /// <summary>
        /// A null search becomes empty text, and quotes are doubled before the text is inlined. The
        /// first two columns are taken as value and text, and a prompt row with value "0" is
        /// inserted at index 0.
        /// </summary>
        public DataTable GetDropDown(string search)
        {
            DataTable dt = BeanHelper.DBHelper.FillTable("Exec uspLectureGroup @OpType = 'GD', @Search = '" + (search ?? string.Empty).Replace("'", "''") + "'");
            DataRow dr = dt.NewRow();
            dr[0] = "0";
            dr[1] = "--Select Lecture Group--";
            dt.Rows.InsertAt(dr, 0);
            return dt;
        }
        #endregion

    }
}
