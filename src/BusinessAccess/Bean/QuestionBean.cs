/*
 * Saves and reads quiz questions through uspQuestion. ExecuteData sends the whole objQuestion
 * entity, including the four options, the right answer and the creating, updating and deleting
 * user ids. The read methods select a branch with @OpType. The existence check is stricter than in
 * the other beans: it reads a named column and accepts only the value 1.
 */
using System;
using System.Collections;
using System.Data;
using Zenritix.CommonEnums;
using Zenritix.Entities;
using Zenritix.Interfaces;

namespace Zenritix.BusinessAccess.Bean
{
    public class QuestionBean : ICommonOperations, IQuestion
    {
        #region 0] Properties
        public Question objQuestion { get; set; }
        #endregion

        #region 2] Methods
        public Int32 ExecuteData(ZenritixOperations opr)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@QuestionId", objQuestion.QuestionId);
            hashtable.Add("@SubjectId", objQuestion.SubjectId);
            hashtable.Add("@IsImage", objQuestion.IsImage);
            hashtable.Add("@ImageURL", objQuestion.ImageURL);
            hashtable.Add("@TopicId", objQuestion.TopicId);
            hashtable.Add("@Question", objQuestion.QuestionText);
            hashtable.Add("@Option1", objQuestion.Option1);
            hashtable.Add("@Option2", objQuestion.Option2);
            hashtable.Add("@Option3", objQuestion.Option3);
            hashtable.Add("@Option4", objQuestion.Option4);
            hashtable.Add("@RightAnswer", objQuestion.RightAnswer);
            hashtable.Add("@IsFreePaid", objQuestion.IsFreePaid);
            hashtable.Add("@IsUserType", objQuestion.IsUserType);
            hashtable.Add("@IsActive", objQuestion.IsActive);
            hashtable.Add("@CreatedBy", objQuestion.CreatedBy);
            hashtable.Add("@UpdatedBy", objQuestion.UpdatedBy);        
            hashtable.Add("@DeletedBy", objQuestion.DeletedBy);
            hashtable.Add("@OpType", opr);
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspQuestion", hashtable, true);
        }

        public DataTable GetData(string SearchBy)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "SAll");        
            // The search text is sent as @Search, not the @SearchBy key the other beans use in
            // GetData.
            hashtable.Add("@Search", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspQuestion", hashtable, false);
        }

        public bool IsQuestionExist(Int32 QuestionId, Int32 SubjectId, string Question)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "IsExists");
            hashtable.Add("@QuestionId", QuestionId);
            hashtable.Add("@SubjectId", SubjectId);
            // Single quotes are doubled and surrounding spaces trimmed before sending, so " it's "
            // becomes "it''s". Question must not be null, or Replace throws.
            hashtable.Add("@Question", Question.Replace("'", "''").Trim());
            DataTable dt = BeanHelper.DBHelper.FillTable("uspQuestion", hashtable, false);
            if (dt != null && dt.Rows.Count > 0)
            {
                // Reads the column named IsExists instead of position 0. Only 1 counts as a match,
                // so 0 or 2 both give false, and a missing column throws ArgumentException.
                return Convert.ToInt32(dt.Rows[0]["IsExists"]) == 1 ? true : false;
            }
            // No table or no rows means no matching question.
            return false;
        }

        public DataTable GetData(int QuestionId)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "S");
            hashtable.Add("@QuestionId", QuestionId);
            return BeanHelper.DBHelper.FillTable("uspQuestion", hashtable, false);
        }

        #region 5] Methods for DropDownLists

        public DataTable GetDropDown(string search)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "GD");
            hashtable.Add("@Search", search ?? "");
            DataTable dataTable = BeanHelper.DBHelper.FillTable("uspQuestion", hashtable, false);
            DataRow dr = dataTable.NewRow();

            dr[0] = "0";
            dr[1] = "--Select Question--";
            // Places the "0" placeholder before the fetched questions.
            dataTable.Rows.InsertAt(dr, 0);

            return dataTable;
        }
        #endregion
        #endregion
    }
}
