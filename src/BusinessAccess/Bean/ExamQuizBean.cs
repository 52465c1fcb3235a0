/*
 * Records and reads exam quiz entries, each linking an exam, a subject and a user, through
 * uspExamQuiz. Searches go to the separate uspExamQuizSearch procedure. The caller must set
 * objExamQuiz before ExecuteData, while both GetData overloads work from their arguments alone.
 */
using System.Collections;
using System.Data;
using Zenritix.BusinessAccess;
using Zenritix.Entities;
using Zenritix.Shared.Utilities;
using Zenritix.Interfaces;
using Zenritix.DBAccess;

namespace Zenritix.BusinessAccess.Bean
{
    public class ExamQuizBean : ICommonOperations, IExamQuiz
    {

        public ExamQuiz objExamQuiz { get; set; }
        public int ExecuteData(CommonEnums.ZenritixOperations opr)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", opr);
            ht.Add("@ExamQuizId", objExamQuiz.ExamQuizId);
            ht.Add("@ExamId", objExamQuiz.ExamId);
            ht.Add("@UserId", objExamQuiz.UserId);
            ht.Add("@SubjectId", objExamQuiz.SubjectId);
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspExamQuiz", ht, true);
        }
        /// <summary>
        /// Uses OpType "SAll"; the search text, null included, goes into the parameter table
        /// unchanged.
        /// </summary>
        public DataTable GetData(string SearchBy)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "SAll");
            ht.Add("@SearchBy", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspExamQuizSearch", ht);
        }

        #region Exam Quiz

        /// <summary>
        /// OpType "S" returns the quiz row for the given id.
        /// </summary>
        public DataTable GetData(int ExamQuizId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "S");
            ht.Add("@ExamQuizId", ExamQuizId);
            return BeanHelper.DBHelper.FillTable("uspExamQuiz", ht);
        }
        #endregion



    }
}
