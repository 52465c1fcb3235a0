/*
 * Sends email template records to two procedures through BeanHelper.DBHelper. Writes and lookups
 * by template id or type go to uspEmailTemplate. Search, listing, existence checks and the
 * drop-down list go to uspEmailTemplateSettings. ExecuteData reads from
 * EmailTemplateSettingsObject, which must be set first. Each other method builds a Hashtable whose
 * @OpType code, together with the key parameter that is present, picks the branch. GetDropDown
 * adds a placeholder row at the top of the list.
 */
using System;
using System.Collections;
using System.Data;
using Zenritix.CommonEnums;
using Zenritix.DBAccess;
using Zenritix.Entities;
using Zenritix.Interfaces;

namespace Zenritix.BusinessAccess.Bean
{
    public class EmailTemplateSettingsBean : ICommonOperations, IEmailTemplateSettings
    {

        public EmailTemplateSettingsBean()
        {

        }

        /// <summary>
        /// The template that ExecuteData sends. A null value throws before the procedure runs.
        /// </summary>
        public EmailTemplateSettings EmailTemplateSettingsObject { get; set; }

        public int ExecuteData(ZenritixOperations opr)
        {
            Hashtable htParameters = new Hashtable();
            htParameters.Add("@EmailTemplateId", EmailTemplateSettingsObject.EmailTemplateId);
            htParameters.Add("@EmailTemplateType", EmailTemplateSettingsObject.EmailTemplateType);
            htParameters.Add("@ViewName", EmailTemplateSettingsObject.ViewName);
            htParameters.Add("@EmailTemplate", EmailTemplateSettingsObject.EmailTemplate);
            htParameters.Add("@CreatedBy", EmailTemplateSettingsObject.CreatedBy);
            htParameters.Add("@OpType", opr);

            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspEmailTemplate", htParameters, true);
        }

        public DataTable GetData(string SearchBy)
        {

            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "S");
            // The search text goes in as @Search, not @SearchBy as in the other beans, with the
            // code "S" on the settings procedure.
            htParameters.Add("@Search", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspEmailTemplateSettings", htParameters, false);
        }

        public bool IsEmailTemplateSettingsExist(int EmailTemplateSettingsId, string EmailTemplateType)
        {
            // The procedure name is bracketed. A null type becomes an empty string, and its quotes
            // are doubled. The scalar goes to Convert.ToBoolean(object) without a ToString call,
            // so a null result gives false.
            return Convert.ToBoolean(BeanHelper.DBHelper.ExecuteScalar("Exec [uspEmailTemplateSettings] " + "@OpType = 'IsExists', @EmailTemplateSettingsId = " +
                EmailTemplateSettingsId + ", @EmailTemplateType = '" + (EmailTemplateType ?? string.Empty).Replace("'", "''") + "'"));
        }

        public DataTable GetDataEmailTemplateSettings(int EmailTemplateType)
        {

            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "S");
            // Only @EmailTemplateType is sent with "S". The next method sends the same code with
            // @EmailTemplateId instead.
            htParameters.Add("@EmailTemplateType", EmailTemplateType);

            return BeanHelper.DBHelper.FillTable("uspEmailTemplate", htParameters, false);
        }

        public DataTable GetDataEmailTemplateSettingsSelect(int EmailTemplateId)
        {

            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "S");
            // Identical to the previous method except for the key. The procedure sees the same "S"
            // code with a template id rather than a type.
            htParameters.Add("@EmailTemplateId", EmailTemplateId);

            return BeanHelper.DBHelper.FillTable("uspEmailTemplate", htParameters, false);
        }

        public DataTable GetAllDataEmailTemplateSettings()
        {

            Hashtable htParameters = new Hashtable();
            // Sends only the code "SAll", with no search parameter.
            htParameters.Add("@OpType", "SAll");

            return BeanHelper.DBHelper.FillTable("uspEmailTemplateSettings", htParameters, false);
        }

        public DataTable GetDropDown(string search)
        {
            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "GD");
            // A null search becomes an empty string.
            htParameters.Add("@Search", search ?? string.Empty);
            DataTable mydt = BeanHelper.DBHelper.FillTable("uspEmailTemplateSettings", htParameters, false);
            DataRow dr = mydt.NewRow();
            dr[0] = "0";
            dr[1] = "--Select Email Template Type--";
            // The prompt row is added after the fill at index 0. For example, two template types
            // give three rows. Column 0 must accept "0", and the table needs a second column for
            // the prompt text.
            mydt.Rows.InsertAt(dr, 0);
            return mydt;
        }
    }
}
