/*
 * Stores and looks up exam questions through the uspQuestionExam stored procedure. Each method
 * packs named parameters into a Hashtable for BeanHelper.DBHelper, and @OpType selects the branch.
 * ExecuteData copies every column from objQuestionExam, including the image, options, right answer
 * and audit user ids, so that property must be set first. IsQuestionExist asks the procedure
 * whether a matching question exists for a subject, while the GetData overloads and GetDropDown
 * only read.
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
    public class QuestionExamBean : ICommonOperations, IQuestionExam
    {
        public QuestionExamBean()
        {
        }

        public QuestionExam objQuestionExam { get; set; }

        #region ICommonOperations Members

        public int ExecuteData(ZenritixOperations opr)
        {
            Hashtable ht = new Hashtable();

            ht.Add("@QuestionId", objQuestionExam.QuestionId);
            ht.Add("@SubjectId", objQuestionExam.SubjectId);
            ht.Add("@IsImage", objQuestionExam.IsImage);
            ht.Add("@ImageURL", objQuestionExam.ImageURL);
            // The entity property is QuestionText, but the parameter is named @Question.
            ht.Add("@Question", objQuestionExam.QuestionText);
            ht.Add("@SrNo", objQuestionExam.SrNo);
            ht.Add("@Option1", objQuestionExam.Option1);
            ht.Add("@Option2", objQuestionExam.Option2);
            ht.Add("@Option3", objQuestionExam.Option3);
            ht.Add("@Option4", objQuestionExam.Option4);
            ht.Add("@RightAnswer", objQuestionExam.RightAnswer);
            ht.Add("@IsActive", objQuestionExam.IsActive);
            ht.Add("@CreatedBy", objQuestionExam.CreatedBy);
            ht.Add("@UpdatedBy", objQuestionExam.UpdatedBy);
            ht.Add("@DeletedBy", objQuestionExam.DeletedBy);
            ht.Add("@OpType", opr);

            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspQuestionExam", ht, true);
        }

        public DataTable GetData(string SearchBy)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "SAll");
            ht.Add("@Search", SearchBy);

            return BeanHelper.DBHelper.FillTable("uspQuestionExam", ht);
        }

        #endregion

        #region IQuestionExam Members
        public bool IsQuestionExist(int QuestionId, int SubjectId, string Question)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "IsExists");
            ht.Add("@QuestionId", QuestionId);
            ht.Add("@SubjectId", SubjectId);
            // Single quotes are doubled before trimming, so "It's here " is sent as "It''s here".
            // A null Question throws NullReferenceException at Replace.
            ht.Add("@Question", Question.Replace("'", "''").Trim());

            DataTable dt = BeanHelper.DBHelper.FillTable("uspQuestionExam", ht);
            // A null or empty result counts as not existing. Otherwise only the IsExists column of
            // the first row is read, where 1 means true and any other number means false.
            if (dt != null && dt.Rows.Count > 0)
            {
                return Convert.ToInt32(dt.Rows[0]["IsExists"]) == 1 ? true : false;
            }

            return false;
        }

        public DataTable GetData(int QuestionId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "S");
            ht.Add("@QuestionId", QuestionId);            

            return BeanHelper.DBHelper.FillTable("uspQuestionExam", ht);
        }

        /// <summary>
        /// As with the other dropdowns, the prompt row goes first with value 0 in column 0 and its
        /// text in column 1.
        /// </summary>
        public DataTable GetDropDown(string search)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "GD");
            ht.Add("@Search", search ?? string.Empty);
            DataTable dtAll = BeanHelper.DBHelper.FillTable("uspQuestionExam", ht);
            DataRow drow = dtAll.NewRow();
            drow[0] = "0";
            drow[1] = "--Select Question--";
            dtAll.Rows.InsertAt(drow, 0);
            return dtAll;
        }

        #endregion
    }
}
