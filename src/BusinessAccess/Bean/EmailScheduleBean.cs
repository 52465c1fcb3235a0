/*
 * Sends scheduled email records to the uspEmailSchedule and uspEmailScheduleSearch procedures
 * through BeanHelper.DBHelper. ExecuteData takes every value from the EmailSchedule property,
 * which must be set first. The read methods build their own parameters from their arguments. An
 * @OpType value picks the action: the operation enum for writes, and "SAll", "RoleForm", "S" or
 * "IsExists" for reads.
 */
using System;
using Zenritix.Interfaces;
using Zenritix.Entities;
using Zenritix.CommonEnums;
using Zenritix.DBAccess;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using System.Windows;

namespace Zenritix.BusinessAccess.Bean
{
    public class EmailScheduleBean : ICommonOperations, IEmailSchedule
    {
        /// <summary>
        /// The property has the same name as its type, EmailSchedule. Inside this class, the
        /// unqualified name EmailSchedule refers to this instance property.
        /// </summary>
        public EmailSchedule EmailSchedule { get; set; }

        /// <summary>
        /// Sends all eleven fields under their own names and returns the helper's int result. Null
        /// strings are passed into the table as they are.
        /// </summary>
        public int ExecuteData(ZenritixOperations opr)
        {
            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", opr);
            htParameters.Add("@EmailScheduleID", EmailSchedule.EmailScheduleID);
            htParameters.Add("@ScheduleDate", EmailSchedule.ScheduleDate);
            htParameters.Add("@EmailId", EmailSchedule.EmailId);
            htParameters.Add("@EmailSubject", EmailSchedule.EmailSubject);
            htParameters.Add("@EmailMessage", EmailSchedule.EmailMessage);
            htParameters.Add("@EmailFile", EmailSchedule.EmailFile);
            htParameters.Add("@EmailStatus", EmailSchedule.EmailStatus);
            htParameters.Add("@EmailType", EmailSchedule.EmailType);
            htParameters.Add("@EmailSendBy", EmailSchedule.EmailSendBy);
            htParameters.Add("@CreatedBy", EmailSchedule.CreatedBy);

            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspEmailSchedule", htParameters, true);
        }

        public DataTable GetData(string SearchBy)
        {

            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "SAll");
            htParameters.Add("@SearchBy", SearchBy);
            // The caller's text goes to the search procedure unchanged with the code "SAll".
            return BeanHelper.DBHelper.FillTable("uspEmailScheduleSearch", htParameters, false);
        }
        public bool IsEmailScheduleExist(int EmailScheduleID, string dataTable)
        {
            // The id is written as digits, and dataTable has its quotes doubled and is sent as
            // @DataTable. A null dataTable throws NullReferenceException. The scalar's text must
            // parse as a Boolean.
            return Convert.ToBoolean(BeanHelper.DBHelper.ExecuteScalar("Exec uspEmailSchedule  @OpType='IsExists', @EmailScheduleID =" + EmailScheduleID + ", @DataTable ='" + dataTable.Replace("'", "''") + "'").ToString());
        }
        public DataTable GetEmailSchedule(int EmailScheduleID)
        {
            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "S");
            htParameters.Add("@EmailScheduleID", EmailScheduleID);
            // Fetches one schedule through the main procedure with code "S", keyed only by
            // EmailScheduleID.
            return BeanHelper.DBHelper.FillTable("uspEmailSchedule", htParameters, false);
        }
        public DataTable GetEmailScheduleForm(string SearchBy)
        {

            Hashtable htParameters = new Hashtable();
            // Uses the same search procedure as GetData but with the code "RoleForm", so only the
            // @OpType value tells the two calls apart.
            htParameters.Add("@OpType", "RoleForm");

            htParameters.Add("@SearchBy", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspEmailScheduleSearch", htParameters, false);
        }
    }
}
