/*
 * Stores and reads videos through stored procedures, each call a Hashtable of named parameters
 * passed to BeanHelper.DBHelper with @OpType selecting the branch. ExecuteData writes from
 * objVideo, which must be set first. Searching runs against uspVideoSearch, while writes, single
 * fetches and the dropdown use uspVideo.
 */
using System.Collections;
using System.Data;

using Zenritix.DBAccess;
using Zenritix.CommonEnums;
using Zenritix.Entities;
using Zenritix.Interfaces;

namespace Zenritix.BusinessAccess.Bean
{
    public class VideoBean : ICommonOperations, IVideo
    {
        public VideoBean()
        {
        }

        public Video objVideo { get; set; }

        #region ICommonOperations Members

        public int ExecuteData(ZenritixOperations opr)
        {
            Hashtable ht = new Hashtable();

            ht.Add("@VideoId", objVideo.VideoId);
            ht.Add("@SrNo", objVideo.SrNo);
            ht.Add("@LectureTopicId", objVideo.LectureTopicId);
            // The attach type, URL, description and AvailableTo go as separate parameters; this
            // write sends CreatedBy but no updated or deleted user.
            ht.Add("@AttachType", objVideo.AttachType);
            ht.Add("@VideoURL", objVideo.VideoURL);
            ht.Add("@VideoDescription", objVideo.VideoDescription);            
            ht.Add("@IsActive", objVideo.IsActive);
            ht.Add("@CreatedBy", objVideo.CreatedBy);
            ht.Add("@AvailableTo", objVideo.AvailableTo);
            ht.Add("@OpType", opr);

            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspVideo", ht, true);
        }

        public DataTable GetData(string SearchBy)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "SAll");
            ht.Add("@SearchBy", SearchBy);

            // The search list is the only call in this class sent to uspVideoSearch rather than
            // uspVideo.
            return BeanHelper.DBHelper.FillTable("uspVideoSearch", ht);
        }
        #endregion

        #region IVideo Members

        public DataTable GetData(int VideoId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "S");
            ht.Add("@VideoId", VideoId);

            return BeanHelper.DBHelper.FillTable("uspVideo", ht);
        }

        public DataTable GetDropDown(string search)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "GD");
            ht.Add("@Search", search ?? string.Empty);
            DataTable dtAll = BeanHelper.DBHelper.FillTable("uspVideo", ht);
            // The prompt row is built from the table's own columns and inserted at index 0 with
            // value 0.
            DataRow drow = dtAll.NewRow();
            drow[0] = "0";
            drow[1] = "--Select Video--";
            dtAll.Rows.InsertAt(drow, 0);
            return dtAll;
        }
        #endregion
    }
}
