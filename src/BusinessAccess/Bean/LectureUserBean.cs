/*
 * Reads and writes lecture users through the uspUserLecture stored procedure, sending a Hashtable
 * of named parameters to BeanHelper.DBHelper with @OpType choosing the branch. ExecuteData takes
 * every field from objLectureUser, which callers must set first; the lookups take their keys as
 * arguments. Two GetData overloads share the name: the string one lists matches, and the int one
 * fetches one user with OpType S.
 */
using System;
using System.Collections;
using System.Data;

using Zenritix.DBAccess;
using Zenritix.CommonEnums;
using Zenritix.Entities;
using Zenritix.Interfaces;

namespace Zenritix.BusinessAccess.Bean
{
    public class LectureUserBean : ICommonOperations, ILectureUser
    {
        public LectureUserBean()
        {
        }

        public LectureUser objLectureUser { get; set; }

        #region ICommonOperations Members

        public int ExecuteData(ZenritixOperations opr)
        {
            Hashtable ht = new Hashtable();

            ht.Add("@UserLectureId", objLectureUser.UserLectureId);
            ht.Add("@UserName", objLectureUser.UserName);
            ht.Add("@EmailId", objLectureUser.EmailId);
            ht.Add("@MobileNo", objLectureUser.MobileNo);
            ht.Add("@CollegeName", objLectureUser.CollegeName);
            ht.Add("@Password", objLectureUser.Password);
            ht.Add("@IsEmailVerified", objLectureUser.IsEmailVerified);
            ht.Add("@IsActive", objLectureUser.IsActive);
            ht.Add("@OpType", opr);

            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspUserLecture", ht, true);
        }

        public DataTable GetData(string SearchBy)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "SAll");
            // Unlike several of the other beans, the search text here goes under @Search, not
            // @SearchBy.
            ht.Add("@Search", SearchBy);

            return BeanHelper.DBHelper.FillTable("uspUserLecture", ht);
        }
        #endregion

        #region ILectureUser Members
        public bool IsLectureUserExist(int UserLectureId, string EmailId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "IsExists");
            ht.Add("@UserLectureId", UserLectureId);
            ht.Add("@EmailId", EmailId ?? string.Empty);

            DataTable dt = BeanHelper.DBHelper.FillTable("uspUserLecture", ht);
            // Reads only the first cell of the first row. An empty result throws
            // IndexOutOfRangeException, and the cell's text must parse as True or False (any case)
            // for Convert.ToBoolean to succeed.
            return Convert.ToBoolean(dt.Rows[0][0].ToString());
        }
        public DataTable GetData(int UserLectureId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "S");
            ht.Add("@UserLectureId", UserLectureId);

            return BeanHelper.DBHelper.FillTable("uspUserLecture", ht);
        }
        #endregion
    }
}
