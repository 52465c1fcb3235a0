/*
 * Sends SMTP mail settings to the uspEmailSettings and uspEmailSettingsSearch procedures through
 * BeanHelper.DBHelper. ExecuteData reads every value from the EmailSetting property, which must be
 * assigned before the call. The remaining methods build their own parameters. GetDropDown is the
 * one method that queries tblLogin directly instead of a procedure. Each reader returns the filled
 * DataTable or the converted scalar unchanged, except GetDropDown, which adds a prompt row first.
 */
using System;
using System.Linq;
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
    public class EmailSettingsBean : ICommonOperations, IEmailSettings
    {
        /// <summary>
        /// The settings record that ExecuteData sends. If it is null, the first property read
        /// throws.
        /// </summary>
        public EmailSetting EmailSetting { get; set; }

        public int ExecuteData(ZenritixOperations opr)
        {
            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", opr);
            // The record's id, company id, SMTP server details, SSL flag and login id all go in as
            // named parameters. Hashtable.Add would throw on a repeated key, so each name appears
            // once.
            htParameters.Add("@EmailSettingsId", EmailSetting.EmailSettingsId);
            htParameters.Add("@EmailId", EmailSetting.EmailId);
            htParameters.Add("@CmpId", EmailSetting.CmpId);
            htParameters.Add("@SMTPServer", EmailSetting.SMTPServer);
            htParameters.Add("@SMTPUserName", EmailSetting.SMTPUserName);
            htParameters.Add("@SMTPPassword", EmailSetting.SMTPPassword);
            htParameters.Add("@SMTPPort", EmailSetting.SMTPPort);
            htParameters.Add("@EnableSSL", EmailSetting.EnableSSL);
            htParameters.Add("@LoginId", EmailSetting.LoginId);

            // Returns the helper's int result without checking it.
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspEmailSettings", htParameters, true);
        }

        public DataTable GetData(string SearchBy)
        {

            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "SAll");
            htParameters.Add("@SearchBy", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspEmailSettingsSearch", htParameters, false);
        }
        public bool IsEmailSettingsExist(int EmailSettingsId, string YourName)
        {
            // The id is written into the Exec text as digits. For example, 4 gives
            // "@EmailSettingsId =4". The scalar must be non-null, and its text must read as True
            // or False.
            return Convert.ToBoolean(BeanHelper.DBHelper.ExecuteScalar("Exec uspEmailSettings @OpType='IsExists', @EmailSettingsId =" + EmailSettingsId).ToString());
        }
        public DataTable GetEmailSettings(int EmailSettingsId)
        {
            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "S");
            htParameters.Add("@EmailSettingsId", EmailSettingsId);
            return BeanHelper.DBHelper.FillTable("uspEmailSettings", htParameters, false);
        }
        public DataTable GetEmailSettingsForm(string SearchBy)
        {

            Hashtable htParameters = new Hashtable();
            // Uses the code "RoleForm" on the same search procedure that GetData calls with
            // "SAll".
            htParameters.Add("@OpType", "RoleForm");

            htParameters.Add("@SearchBy", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspEmailSettingsSearch", htParameters, false);
        }
        public DataTable GetDropDown()
        {
            // Selects every column of tblLogin with no filter, so the prompt below overwrites
            // whatever the table's first two columns hold.
            DataTable mydt = BeanHelper.DBHelper.FillTable("Select * from tblLogin");
            DataRow dr = mydt.NewRow();
            dr[0] = "0";
            dr[1] = "--Select User Name--";
            // The prompt row goes in at index 0 after the fill. For example, five logins give six
            // rows, and the placeholder value is "0".
            mydt.Rows.InsertAt(dr, 0);
            return mydt;
        }
    }
}
