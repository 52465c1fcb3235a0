/*
 * Writes quiz records through uspQuiz and runs three read-only searches. Each search uses its own
 * procedure and takes only @SearchBy, with no @OpType. ExecuteData reads objQuiz, which must be
 * set first.
 */
using System;
using System.Collections;
using System.Data;
using Zenritix.CommonEnums;
using Zenritix.Entities;
using Zenritix.Interfaces;

namespace Zenritix.BusinessAccess.Bean
{
    public class QuizBean : ICommonOperations
    {
        #region 0] Properties
        public Quiz objQuiz { get; set; }
        #endregion

        #region 2] Methods
        /// <summary>
        /// Only the id, the quiz type, FinishedOn and the operation are sent; no other Quiz fields
        /// are passed.
        /// </summary>
        public Int32 ExecuteData(ZenritixOperations opr)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@QuizId", objQuiz.QuizId);
            hashtable.Add("@QuizTypeId", objQuiz.QuizTypeId);
            hashtable.Add("@FinishedOn", objQuiz.FinishedOn);
            hashtable.Add("@OpType", opr);
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspQuiz", hashtable, true);
        }

        public DataTable GetData(string SearchBy)
        {
            Hashtable hashtable = new Hashtable();        
            hashtable.Add("@SearchBy", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspQuizSearch", hashtable, false);
        }

        public DataTable GetQuizUser(string SearchBy)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@SearchBy", SearchBy);
            // Same single-parameter shape as GetData, but against uspQuizUserSearch.
            return BeanHelper.DBHelper.FillTable("uspQuizUserSearch", hashtable, false);
        }

        public DataTable GetQuizResult(string SearchBy)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@SearchBy", SearchBy);
            // Returns whatever rows uspQuizResultSearch gives for the search text; null is passed
            // on unchanged.
            return BeanHelper.DBHelper.FillTable("uspQuizResultSearch", hashtable, false);
        }
        #endregion
    }
}
