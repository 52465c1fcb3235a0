/*
 * Links subjects to a quiz type through uspQuizType_Subject, storing a serial number and a
 * question count for each link. ExecuteData writes objQuizType_Subject. GetData lists the links
 * for one quiz type, and GetAllData searches across all of them.
 */
using System;
using System.Collections;
using System.Data;
using Zenritix.CommonEnums;
using Zenritix.Entities;
using Zenritix.Interfaces;

namespace Zenritix.BusinessAccess.Bean
{
    public class QuizType_SubjectBean : ICommonOperations
    {
        #region 0] Properties
        public QuizType_Subject objQuizType_Subject { get; set; }
        #endregion

        #region 2] Methods
        /// <summary>
        /// objQuizType_Subject must be set first. The link id, quiz type, serial number, subject
        /// and question count are sent with the operation.
        /// </summary>
        public Int32 ExecuteData(ZenritixOperations opr)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@QuizType_SubjectId", objQuizType_Subject.QuizType_SubjectId);
            hashtable.Add("@QuizTypeId", objQuizType_Subject.QuizTypeId);
            hashtable.Add("@SrNo", objQuizType_Subject.SrNo);
            hashtable.Add("@SubjectId", objQuizType_Subject.SubjectId);
            hashtable.Add("@TotalQuestion", objQuizType_Subject.TotalQuestion);
            hashtable.Add("@OpType", opr);
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspQuizType_Subject", hashtable, true);
        }

        public DataTable GetData(long QuizTypeId)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "S");
            hashtable.Add("@QuizTypeId", QuizTypeId);
            return BeanHelper.DBHelper.FillTable("uspQuizType_Subject", hashtable, false);
        }

        public DataTable GetAllData(string SearchBy)
        {
            // Uses search branch "SAll" with the raw text. Unlike the dropdown searches, a null
            // value is not replaced.
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "SAll");
            hashtable.Add("@SearchBy", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspQuizType_Subject", hashtable, false);
        }
        #endregion
    }    
}
