/*
 * Exercises the user-side beans against the same database: logins, roles with their menu rights,
 * registered and web users, lecture users, notifications and versions. Most tests pass Check.Cycle
 * a drop-down method with its placeholder text and an exists predicate. Role rights are tested in
 * the role cycle's extra callback, so they attach to a role id that exists at that point.
 * UserRegistersAndIsFound and UserWeb run insert, lookup, update and delete themselves. The first
 * also writes education, experience and transaction rows with raw SQL to check the readers.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using Zenritix.BusinessAccess;
using Zenritix.CommonEnums;
using Zenritix.Entities;

namespace Zenritix.BusinessAccess.Tests
{
    /// <summary>
    /// Sharing the "db" collection with SiteTests keeps these tests from running in parallel with
    /// it.
    /// </summary>
    [Collection("db")]
    public class UserTests
    {
        [Fact]
        public void Login()
        {
            var bean = BeanHelper.LoginBean;
            bean.LoginObject = new Login { EmailId = Check.Fresh("l") + "@mail.example", LoginPassword = "p", UserRoleId = 1 };
            // The exists predicate keys on the email, not the login name the cycle varies.
            Check.Cycle(bean.ExecuteData, id => bean.LoginObject.LoginId = id, n => bean.LoginObject.LoginName = n,
                bean.GetDataUser, "LoginName", bean.GetData, bean.GetDropDown, "--Select User--",
                (id, name) => bean.IsUserExist(id, bean.LoginObject.EmailId));
        }

        [Fact]
        public void UserRoleAndRights()
        {
            var bean = BeanHelper.UserRoleBean;
            bean.UserRole = new UserRole { UserRoleDesc = "d" };
            Check.Cycle(bean.ExecuteData, id => bean.UserRole.UserRoleId = id, n => bean.UserRole.UserRoleName = n,
                bean.GetDataRole, "UserRoleName", bean.GetData, bean.GetDropDown, "--Select User Role--", bean.IsUserRoleExist,
                (roleId, name) =>
                {
                    var rights = BeanHelper.UserRightsBean;
                    // The menu name holds an apostrophe, so every lookup by it below passes text
                    // containing a quote.
                    rights.UserRights = new UserRights { UserRoleId = roleId, MenuName = "Exam's", IsSave = true, IsPrint = true, IsDownload = true };
                    int id = rights.ExecuteData(ZenritixOperations.Insert);
                    // The rights lookup by role expects the new row first, which holds because the
                    // role was just created.
                    Assert.Equal(id, rights.GetDataRoleRights(roleId).Rows[0]["UserRightsId"]);
                    Assert.True(Check.Has(rights.GetData(name), "UserRightsId", id));
                    // GetDataRoleForm looks up by role name and returns the menu name of this
                    // rights row.
                    Assert.Equal("Exam's", bean.GetDataRoleForm(name).Rows[0]["MenuName"]);
                    // GetUserRights is asked for indexes 0 to 4, each giving 1 or 0; with IsSave,
                    // IsPrint and IsDownload set the expected result is 1, 0, 0, 1, 1.
                    Assert.Equal(new[] { 1, 0, 0, 1, 1 }, new[] { 0, 1, 2, 3, 4 }.Select(r => rights.GetUserRights("Exam's", roleId, r)));

                    rights.UserRights.IsPrint = false;
                    rights.UserRights.IsUpdate = true;
                    Assert.Equal(id, rights.ExecuteData(ZenritixOperations.Update));
                    // Turning IsPrint off and IsUpdate on flips index 3 to 0 and index 1 to 1,
                    // which ties index 1 to IsUpdate and index 3 to IsPrint.
                    Assert.Equal(new[] { 1, 1, 0, 0, 1 }, new[] { 0, 1, 2, 3, 4 }.Select(r => rights.GetUserRights("Exam's", roleId, r)));
                    Assert.Equal(id, rights.ExecuteData(ZenritixOperations.Delete));
                    Assert.Equal(0, rights.GetDataRoleRights(roleId).Rows.Count);
                });
        }

        [Fact]
        public void UserRegistersAndIsFound()
        {
            var bean = BeanHelper.UserBean;
            string email = Check.Fresh("u") + "@mail.example";
            string name = Check.Fresh("Web User ");
            // RegisteredBy "Web" is what lets GetDataWeb find this user; changing it to "App"
            // later removes the user from that result.
            bean.objUser = new User { UserName = name, EmailId = email, MobileNo = "9000000000", RegisteredBy = "Web", IsActive = true };
            int id = bean.ExecuteDataWeb(ZenritixOperations.Insert);
            Assert.Equal(email, bean.GetDataById(id).Rows[0]["EmailId"]);
            Assert.True(Check.Has(bean.GetData(name), "UserId", id));
            Assert.True(Check.Has(bean.GetDataWeb(email), "UserId", id));
            // After the placeholder row, both drop-downs return the id followed by the name or the
            // email.
            Assert.Equal(new object[] { id, name }, bean.GetDropDown(name).Rows[1].ItemArray);
            Assert.Equal(new object[] { id, email }, bean.GetDropDown_Email(email).Rows[1].ItemArray);
            Assert.Equal("--Select User--", bean.GetDropDown_Email(email).Rows[0][1]);
            Assert.True(bean.IsUserExist(0, email));
            // Passing the user's own id leaves that row out, so the email no longer counts as
            // taken.
            Assert.False(bean.IsUserExist(id, email));
            Assert.True(bean.IsUserExist_Web(0, email));

            // Child rows are written with raw SQL using the new user id so the education,
            // experience and transaction readers have data.
            foreach (string sql in new[] {
                "Insert Into tblUserEducation (UserId, Degree) Values ({0}, 'BSc')",
                "Insert Into tblUserExperience (UserId, Company) Values ({0}, 'Acme')",
                "Insert Into tblUserTransaction (UserId, Amount) Values ({0}, 150)" })
                BeanHelper.DBHelper.FillTable(string.Format(sql, id));
            Assert.Equal("BSc", bean.GetEducation(id).Rows[0]["Degree"]);
            Assert.Equal("Acme", bean.GetExperience(id).Rows[0]["Company"]);
            // Amount is compared as the decimal 150m, the type it is expected to come back as.
            Assert.Equal(150m, bean.GetTransactions(email).Rows[0]["Amount"]);

            bean.objUser.RegisteredBy = "App";
            Assert.Equal(id, bean.ExecuteDataWeb(ZenritixOperations.Update));
            // After RegisteredBy becomes "App", GetDataWeb no longer returns the user.
            Assert.False(Check.Has(bean.GetDataWeb(email), "UserId", id));
            Assert.Equal(id, bean.ExecuteDataWeb(ZenritixOperations.Delete));
            Assert.Equal(0, bean.GetDataById(id).Rows.Count);
        }

        [Fact]
        public void UserWeb()
        {
            var bean = BeanHelper.UserWebBean;
            string email = Check.Fresh("w") + "@mail.example";
            bean.objUser = new User { UserName = Check.Fresh("W"), EmailId = email, CollegeName = "C", AcademicYear = "2026" };
            int id = bean.ExecuteData(ZenritixOperations.Insert);
            Assert.Equal("2026", bean.GetData(email).Rows[0]["AcademicYear"]);
            Assert.True(bean.IsUserExist_Web(0, email));
            Assert.False(bean.IsUserExist_Web(id, email));
            DataTable dropDown = bean.GetDropDown();
            Assert.Equal("--Select User--", dropDown.Rows[0][1]);
            // The drop-down's UserName column combines the user name and email with " - " between
            // them.
            Assert.True(Check.Has(dropDown, "UserName", bean.objUser.UserName + " - " + email));

            // The id is copied onto the entity so Update and Delete target this user.
            bean.objUser.UserId = id;
            bean.objUser.CollegeName = "D";
            Assert.Equal(id, bean.ExecuteData(ZenritixOperations.Update));
            Assert.Equal("D", bean.GetData(email).Rows[0]["CollegeName"]);
            bean.ExecuteData(ZenritixOperations.Delete);
            Assert.Equal(0, bean.GetData(email).Rows.Count);
        }

        [Fact]
        public void LectureUser()
        {
            var bean = BeanHelper.LectureUserBean;
            bean.objLectureUser = new LectureUser { EmailId = Check.Fresh("lu") + "@mail.example", IsEmailVerified = true };
            Check.Cycle(bean.ExecuteData, id => bean.objLectureUser.UserLectureId = id, n => bean.objLectureUser.UserName = n,
                bean.GetData, "UserName", bean.GetData, exists: (id, n) => bean.IsLectureUserExist(id, bean.objLectureUser.EmailId));
        }

        [Fact]
        public void Notification()
        {
            var bean = BeanHelper.NotificationBean;
            // UserId 4 is fixed because the exists check looks up notifications for user 4.
            bean.NotificationObject = new Notification { UserId = 4, Title = "t", SendDate = new DateTime(2027, 3, 1) };
            Check.Cycle(bean.ExecuteData, id => bean.NotificationObject.NotificationId = id, n => bean.NotificationObject.AppHeading = n,
                bean.GetDataNotification, "AppHeading", bean.GetData, exists: (id, n) => bean.IsNotificationExist(id, 4, n),
                more: (id, name) => Assert.False(bean.IsNotificationExist(0, 5, name)));
        }

        [Fact]
        public void Version()
        {
            var bean = BeanHelper.VersionBean;
            bean.objVersion = new ZenriTixVersion { VersionName = "Release", VersionDate = new DateTime(2026, 12, 11) };
            Check.Cycle(bean.ExecuteData, id => bean.objVersion.VersionId = id, n => bean.objVersion.VersionNo = n,
                bean.GetData, "VersionNo", bean.GetData, bean.GetDropDown, "--Select Version--", bean.IsVersionExist,
                (id, name) =>
                {
                    // GetDataByVersion looks up by version number and expects this version's id
                    // first.
                    Assert.Equal(id, bean.GetDataByVersion(name).Rows[0]["VersionId"]);
                    Assert.True(Check.Has(bean.GetAllData(), "VersionId", id));
                });
        }
    }
}
