/*
 * Exercises the beans for site content, error logging, email settings, templates, schedules, saved
 * connections and table search against a live database. Most tests set an entity on a bean from
 * BeanHelper. They then hand Check.Cycle the bean's ExecuteData, setters for the id and one name
 * field, a single-row lookup, the column holding that name and a list lookup. The other tests
 * drive insert, query, update and delete themselves and assert on the returned DataTables. Each
 * bean reads the entity it acts on from a property, so that property is filled before ExecuteData
 * runs.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using Zenritix.BusinessAccess;
using Zenritix.BusinessAccess.Bean;
using Zenritix.CommonEnums;
using Zenritix.Entities;

namespace Zenritix.BusinessAccess.Tests
{
    /// <summary>
    /// Being in the xUnit collection "db" with UserTests means tests from both classes run one at a
    /// time, not in parallel, against the shared tables.
    /// </summary>
    [Collection("db")]
    public class SiteTests
    {
        [Fact]
        public void Terms()
        {
            var bean = BeanHelper.TermsBean;
            // Only TermsId and Remarks are left to the setter lambdas passed below; the entity
            // itself must exist first.
            bean.objTerms = new TermsCondition();
            Check.Cycle(bean.ExecuteData, id => bean.objTerms.TermsId = id, n => bean.objTerms.Remarks = n,
                bean.GetData, "Remarks", bean.GetData);
        }

        [Fact]
        public void CMS()
        {
            var bean = BeanHelper.CMSBean;
            // CMSContent stays fixed while CMSName is the field handed to the cycle and checked
            // through the "CMSName" column.
            bean.objCMS = new CMS { CMSContent = "<p>About</p>" };
            Check.Cycle(bean.ExecuteData, id => bean.objCMS.CMSId = id, n => bean.objCMS.CMSName = n,
                bean.GetData, "CMSName", bean.GetData);
        }

        [Fact]
        public void FAQ()
        {
            var bean = BeanHelper.FAQBean;
            // GetDataFAQ is the single-row lookup here and GetData the list lookup, unlike Terms
            // and CMS, which pass GetData for both.
            bean.ObjFAQ = new FAQ { Answer = "a", DeletedBy = 2 };
            Check.Cycle(bean.ExecuteData, id => bean.ObjFAQ.FAQId = id, n => bean.ObjFAQ.Question = n,
                bean.GetDataFAQ, "Question", bean.GetData);
        }

        [Fact]
        public void Help()
        {
            var bean = new HelpBean { HelpObject = new Help { HelpAnswer = "Use the menu" } };
            // The exists predicate asserts both ways: true for the stored answer "Use the menu"
            // and false for "Other answer", so a match depends on the answer as well as id and
            // question.
            Check.Cycle(bean.ExecuteData, id => bean.HelpObject.HelpId = id, n => bean.HelpObject.HelpQuestion = n,
                bean.GetDataHelp, "HelpQuestion", bean.GetData,
                exists: (id, n) => bean.IsHelpExist(id, n, "Use the menu") && !bean.IsHelpExist(id, n, "Other answer"));
        }

        [Fact]
        public void ErrorsAreLoggedAndFound()
        {
            var bean = BeanHelper.ZenritixErrorsBean;
            // ErrorStack is the key IsExists searches by, so it is built fresh; the assert before
            // the insert relies on no earlier row holding this stack.
            string stack = Check.Fresh("at Page.Load() in 'Default.aspx' ");
            bean.ZenritixErrors = new ZenritixErrors { FormName = "Default", ErrorStack = stack, ErrorDate = DateTime.Now };
            Assert.False(bean.IsExists(stack));
            // The id returned by Insert is stored back on the entity so Update and Delete below
            // address this row.
            bean.ZenritixErrors.ErrorId = bean.ExecuteData("Insert");
            Assert.True(bean.IsExists(stack));
            bean.ZenritixErrors.IsSent = true;
            Assert.Equal(bean.ZenritixErrors.ErrorId, bean.ExecuteData("Update"));
            // Reads IsSent straight from tblprjErrors to confirm the update reached the table;
            // Convert.ToInt32 makes true and 1 both compare equal to 1.
            Assert.Equal(1, Convert.ToInt32(BeanHelper.DBHelper.ExecuteScalar("Select IsSent From tblprjErrors Where ErrorId = " + bean.ZenritixErrors.ErrorId)));
            bean.ExecuteData("Delete");
            Assert.False(bean.IsExists(stack));
        }

        [Fact]
        public void EmailSettings()
        {
            // Emptying tblEmailSettings first lets the lookup by login name below expect this
            // test's row at Rows[0].
            BeanHelper.DBHelper.FillTable("Delete From tblEmailSettings");
            BeanHelper.LoginBean.LoginObject = new Login { LoginName = Check.Fresh("Login") };
            // A real login is inserted so the settings row carries an existing LoginId and the
            // login name can drive GetEmailSettingsForm.
            int loginId = BeanHelper.LoginBean.ExecuteData(ZenritixOperations.Insert);
            var bean = BeanHelper.EmailSettingsBean;
            bean.EmailSetting = new EmailSetting { SMTPServer = "localhost", SMTPPort = 25, LoginId = loginId };
            Check.Cycle(bean.ExecuteData, id => bean.EmailSetting.EmailSettingsId = id, n => bean.EmailSetting.EmailId = n,
                bean.GetEmailSettings, "EmailId", bean.GetData, exists: bean.IsEmailSettingsExist,
                more: (id, name) => Assert.Equal(id, bean.GetEmailSettingsForm(BeanHelper.LoginBean.LoginObject.LoginName).Rows[0]["EmailSettingsId"]));

            DataTable users = bean.GetDropDown();
            // The drop-down's first row is a placeholder whose text sits in the second column.
            Assert.Equal("--Select User Name--", users.Rows[0][1]);
            Assert.True(Check.Has(users, "LoginId", loginId));
        }

        [Fact]
        public void EmailTemplateSettings()
        {
            var bean = BeanHelper.EmailTemplateSettingsBean;
            // Random.Next excludes its upper bound, so the type falls between 1000 and
            // int.MaxValue - 1.
            int type = new Random().Next(1000, int.MaxValue);
            string view = Check.Fresh("Welcome");
            bean.EmailTemplateSettingsObject = new EmailTemplateSettings { EmailTemplateType = type, ViewName = view, EmailTemplate = "<b>Hi</b>" };
            int id = bean.ExecuteData(ZenritixOperations.Insert);
            Assert.Equal(view, bean.GetDataEmailTemplateSettingsSelect(id).Rows[0]["ViewName"]);
            Assert.Equal(id, bean.GetDataEmailTemplateSettings(type).Rows[0]["EmailTemplateId"]);
            Assert.True(Check.Has(bean.GetData(""), "EmailTemplateId", id));
            Assert.True(Check.Has(bean.GetAllDataEmailTemplateSettings(), "EmailTemplateId", id));
            DataTable types = bean.GetDropDown(view);
            Assert.Equal("--Select Email Template Type--", types.Rows[0][1]);
            // Filtering the drop-down by the fresh view name leaves exactly one real row after the
            // placeholder, holding the type and view name in that order.
            Assert.Equal(new object[] { type, view }, types.Rows[1].ItemArray);
            // The first argument is an id to leave out: 0 leaves out nothing so the new row is
            // found, its own id excludes it, and a null type matches nothing.
            Assert.True(bean.IsEmailTemplateSettingsExist(0, type.ToString()));
            Assert.False(bean.IsEmailTemplateSettingsExist(id, type.ToString()));
            Assert.False(bean.IsEmailTemplateSettingsExist(0, null));

            // The id from Insert is put on the entity so Update and Delete act on this template.
            bean.EmailTemplateSettingsObject.EmailTemplateId = id;
            bean.EmailTemplateSettingsObject.EmailTemplate = "<b>Hello</b>";
            Assert.Equal(id, bean.ExecuteData(ZenritixOperations.Update));
            Assert.Equal("<b>Hello</b>", bean.GetDataEmailTemplateSettingsSelect(id).Rows[0]["EmailTemplate"]);
            bean.ExecuteData(ZenritixOperations.Delete);
            // After Delete the lookup by the random type returns no rows.
            Assert.Equal(0, bean.GetDataEmailTemplateSettings(type).Rows.Count);
        }

        [Fact]
        public void EmailSchedule()
        {
            var bean = BeanHelper.EmailScheduleBean;
            // Recipient and sender are fresh because the exists check keys on the recipient and
            // the form lookup on the sender.
            string to = Check.Fresh("to") + "@mail.example";
            string sender = Check.Fresh("Sender");
            bean.EmailSchedule = new EmailSchedule { EmailId = to, EmailSendBy = sender, ScheduleDate = new DateTime(2027, 1, 1) };
            // IsEmailScheduleExist is checked against the recipient address, not the subject the
            // cycle varies.
            Check.Cycle(bean.ExecuteData, id => bean.EmailSchedule.EmailScheduleID = id, n => bean.EmailSchedule.EmailSubject = n,
                bean.GetEmailSchedule, "EmailSubject", bean.GetData, exists: (id, n) => bean.IsEmailScheduleExist(id, to),
                more: (id, name) => Assert.Equal(id, bean.GetEmailScheduleForm(sender).Rows[0]["EmailScheduleID"]));
        }

        [Fact]
        public void DBConnections()
        {
            var bean = BeanHelper.DBConnectionsBean;
            bean.objDBConn = new DBConnections { ServerName = "localhost", DatabaseName = "docs", UserID = "reader" };
            // GetData takes no argument, so it is wrapped to ignore the name; ConnNameExists takes
            // name before id, the reverse of the predicate's order.
            Check.Cycle(bean.ExecuteData, id => bean.objDBConn.ID = id, n => bean.objDBConn.Name = n,
                bean.GetConnectionDets, "Name", n => bean.GetData(), exists: (id, n) => bean.ConnNameExists(n, id),
                more: (id, name) => Assert.Equal(1, bean.GetConnectionDets(id).Rows.Count));
        }

        [Fact]
        public void SearchReadsATableWithAndWithoutPaging()
        {
            // The scratch table is created here and dropped in the finally block even when an
            // assert fails.
            string table = Check.Fresh("tmpSearch");
            BeanHelper.DBHelper.FillTable("Create Table " + table + " (Id Int, Name Varchar(20))");
            // Name order a, b, c differs from Id order 1, 2, 3, so the paged query below shows
            // whether sorting was by Name.
            BeanHelper.DBHelper.FillTable("Insert Into " + table + " Values (1, 'b'), (2, 'c'), (3, 'a')");
            var bean = BeanHelper.SearchBean;
            try
            {
                // The filter is passed as raw SQL text; only Id 2 has Name 'c'.
                Assert.Equal(new object[] { 2 }, bean.Search(table, "Name = 'c'").Rows.Cast<DataRow>().Select(r => r["Id"]));
                // An empty filter returns all three rows.
                Assert.Equal(3, bean.Search(table, "").Rows.Count);
                DataTable names = bean.GetData(table, "Name");
                Assert.Equal(new[] { "Name" }, names.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                Assert.Equal(3, names.Rows.Count);
                // Sorted by Name descending the rows are c, b, a; the result b, a matches
                // positions 2 to 3 of that order.
                DataTable page = bean.GetData(table, "Id, Name", "Desc", "Name", 2, 3);
                Assert.Equal(new object[] { "b", "a" }, page.Rows.Cast<DataRow>().Select(r => r["Name"]));
                // The count comes back as a 64-bit value, so the expected 3 is written as 3L for
                // Assert.Equal to match.
                Assert.Equal(3L, bean.GetDataCount(table, "Id").Rows[0][0]);
            }
            finally
            {
                BeanHelper.DBHelper.FillTable("Drop Table " + table);
            }
        }
    }
}
