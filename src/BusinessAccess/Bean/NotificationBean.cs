/*
 * Stores and reads notification records through the single procedure uspNotification, choosing its
 * branch with @OpType. ExecuteData copies every field of NotificationObject, which must be set
 * first. The other methods take ids or search text and return the procedure's rows, or a boolean
 * for the existence check. No dropdown is built here.
 */
using System;
using System.Collections;
using System.Data;
using Zenritix.CommonEnums;
using Zenritix.Entities;
using Zenritix.Interfaces;

namespace Zenritix.BusinessAccess.Bean
{
    public class NotificationBean : ICommonOperations, INotification
    {
        #region 0] Properties
        public Notification NotificationObject { get; set; }
        #endregion

        #region 2] Methods
        public Int32 ExecuteData(ZenritixOperations opr)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", opr);
            hashtable.Add("@NotificationId", NotificationObject.NotificationId);
            hashtable.Add("@UserId", NotificationObject.UserId);
            hashtable.Add("@AppHeading", NotificationObject.AppHeading);
            hashtable.Add("@Title", NotificationObject.Title);
            hashtable.Add("@Remarks", NotificationObject.Remarks);
            hashtable.Add("@AppIconPath", NotificationObject.AppIconPath);
            hashtable.Add("@ImagePath", NotificationObject.ImagePath);
            hashtable.Add("@NotificationType", NotificationObject.NotificationType);
            hashtable.Add("@IsSent", NotificationObject.IsSent);
            hashtable.Add("@SendDate", NotificationObject.SendDate);
            hashtable.Add("@KeyParameter", NotificationObject.KeyParameter);
            hashtable.Add("@IsEveryDay", NotificationObject.IsEveryDay);
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspNotification", hashtable, true);
        }

        public DataTable GetData(string SearchBy)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "SAll");
            hashtable.Add("@SearchBy", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspNotification", hashtable, false);
        }

        /// <summary>
        /// AppHeading must not be null, because calling ToString on it throws
        /// NullReferenceException before any query runs.
        /// </summary>
        public bool IsNotificationExist(Int32 NotificationId, Int32 UserId, string AppHeading)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "IsExists");
            hashtable.Add("@NotificationId", NotificationId);
            hashtable.Add("@UserId", UserId);
            hashtable.Add("@AppHeading", AppHeading.ToString());
            DataTable dt = BeanHelper.DBHelper.FillTable("uspNotification", hashtable, false);
            // The first cell of the first row decides the result. A missing table or an empty one
            // gives false.
            return dt != null && dt.Rows.Count > 0 && Convert.ToBoolean(dt.Rows[0][0]);
        }

        /// <summary>
        /// Fetches a single notification by id through branch "S", under a separate name rather
        /// than as a GetData overload.
        /// </summary>
        public DataTable GetDataNotification(Int32 NotificationId)
        {
            Hashtable hashtable = new Hashtable();

            hashtable.Add("@OpType", "S");
            hashtable.Add("@NotificationId", NotificationId);

            return BeanHelper.DBHelper.FillTable("uspNotification", hashtable, false);
        }


        #endregion
    }
}
