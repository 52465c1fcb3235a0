/*
 * Handles mega-quiz questions through the uspQuestionMega stored procedure, building a Hashtable
 * of named parameters for BeanHelper.DBHelper with @OpType choosing the branch. ExecuteData pulls
 * the question text, serial number, image flag and URL, four options, right answer, active flag
 * and audit ids from objQuestionMega, which must be set beforehand. IsQuestionExist, the two
 * GetData overloads and GetDropDown only read, and they take their inputs as arguments.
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
    public class QuestionMegaBean : ICommonOperations, IQuestionMega
    {
        public QuestionMegaBean()
        {
        }

        public QuestionMega objQuestionMega { get; set; }

        #region ICommonOperations Members

        public int ExecuteData(ZenritixOperations opr)
        {
            Hashtable ht = new Hashtable();

            ht.Add("@QuestionId", objQuestionMega.QuestionId);
            ht.Add("@SubjectId", objQuestionMega.SubjectId);
            // QuestionText on the entity maps to the @Question parameter, the same name
            // IsQuestionExist uses.
            ht.Add("@Question", objQuestionMega.QuestionText);
            ht.Add("@SrNo", objQuestionMega.SrNo);
            ht.Add("@IsImage", objQuestionMega.IsImage);
            ht.Add("@ImageURL", objQuestionMega.ImageURL);
            ht.Add("@Option1", objQuestionMega.Option1);
            ht.Add("@Option2", objQuestionMega.Option2);
            ht.Add("@Option3", objQuestionMega.Option3);
            ht.Add("@Option4", objQuestionMega.Option4);
            ht.Add("@RightAnswer", objQuestionMega.RightAnswer);
            ht.Add("@IsActive", objQuestionMega.IsActive);
            ht.Add("@CreatedBy", objQuestionMega.CreatedBy);
            ht.Add("@UpdatedBy", objQuestionMega.UpdatedBy);
            ht.Add("@DeletedBy", objQuestionMega.DeletedBy);
            ht.Add("@OpType", opr);

            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspQuestionMega", ht, true);
        }

        public DataTable GetData(string SearchBy)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "SAll");
            // Search text goes under @Search. This string overload lists matches with SAll, while
            // GetData(int) fetches one question with S.
            ht.Add("@Search", SearchBy);

            return BeanHelper.DBHelper.FillTable("uspQuestionMega", ht);
        }

        #endregion

        #region IQuestionMega Members

        public bool IsQuestionExist(int QuestionId, int SubjectId, string Question)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "IsExists");
            ht.Add("@QuestionId", QuestionId);
            ht.Add("@SubjectId", SubjectId);
            // Quotes are doubled and then the ends trimmed, so " A'B " becomes "A''B". Passing
            // null throws NullReferenceException here.
            ht.Add("@Question", Question.Replace("'", "''").Trim());

            DataTable dt = BeanHelper.DBHelper.FillTable("uspQuestionMega", ht);
            if (dt != null && dt.Rows.Count > 0)
            {
                // Convert.ToInt32 reads the IsExists column by name, so the result must carry that
                // column; a value of 1 gives true, and 0 or any other number gives false.
                return Convert.ToInt32(dt.Rows[0]["IsExists"]) == 1 ? true : false;
            }

            return false;
        }

        public DataTable GetData(int QuestionId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "S");
            ht.Add("@QuestionId", QuestionId);            

            return BeanHelper.DBHelper.FillTable("uspQuestionMega", ht);
        }

        public DataTable GetDropDown(string search)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "GD");
            ht.Add("@Search", search ?? string.Empty);
            DataTable dtAll = BeanHelper.DBHelper.FillTable("uspQuestionMega", ht);
            DataRow drow = dtAll.NewRow();
            drow[0] = "0";
            drow[1] = "--Select Question--";
            dtAll.Rows.InsertAt(drow, 0);
            return dtAll;
        }

        #endregion
    }
}
