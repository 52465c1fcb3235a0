/*
 * Maps mega quizzes and their contests onto two stored procedures, uspExamMega and
 * uspExamMegaContest. Each method fills a Hashtable of named parameters and hands it to
 * BeanHelper.DBHelper, with @OpType choosing the branch. The quiz and the contest are held in
 * separate properties: ExecuteData reads only MegaQuizObject and ExecuteData_Contest reads only
 * MegaQuizContestObject, so each must be set before its own write. The read methods take ids or
 * search text as arguments and use neither property.
 */
using System.Collections;
using System.Data;
using Zenritix.DBAccess;
using Zenritix.CommonEnums;
using Zenritix.Entities;
using Zenritix.Interfaces;

namespace Zenritix.BusinessAccess.Bean
{
    public class MegaQuizBean : ICommonOperations
    {
        public MegaQuizBean()
        {
        }
        public MegaQuiz MegaQuizObject { get; set; }
        /// <summary>
        /// Read only by ExecuteData_Contest. Setting MegaQuizObject does not fill it, and the
        /// contest names its quiz through its own MegaExamId.
        /// </summary>
        public MegaQuizContest MegaQuizContestObject { get; set; }

        #region ICommonOperations Members

        public int ExecuteData(ZenritixOperations opr)
        {
            Hashtable ht = new Hashtable();
            // Every key below must match a parameter name of uspExamMega, and Hashtable.Add throws
            // ArgumentException if the same key is added twice.
            ht.Add("@MegaExamId", MegaQuizObject.MegaExamId);
            ht.Add("@SubjectId", MegaQuizObject.SubjectId);
            ht.Add("@ExamType", MegaQuizObject.ExamType);
            ht.Add("@ExamDate", MegaQuizObject.ExamDate);
            ht.Add("@FromSrNo", MegaQuizObject.FromSrNo);
            ht.Add("@ToSrNo", MegaQuizObject.ToSrNo);
            ht.Add("@AvailableTo", MegaQuizObject.AvailableTo);
            ht.Add("@MegaQuizGroupId", MegaQuizObject.MegaQuizGroupId);
            ht.Add("@TotalQuestion", MegaQuizObject.TotalQuestion);
            // The seven contest options travel as separate parameters numbered 1 to 7, and nothing
            // here checks which of them are filled.
            ht.Add("@ContestOption1", MegaQuizObject.ContestOption1);
            ht.Add("@ContestOption2", MegaQuizObject.ContestOption2);
            ht.Add("@ContestOption3", MegaQuizObject.ContestOption3);
            ht.Add("@ContestOption4", MegaQuizObject.ContestOption4);
            ht.Add("@ContestOption5", MegaQuizObject.ContestOption5);
            ht.Add("@ContestOption6", MegaQuizObject.ContestOption6);
            ht.Add("@ContestOption7", MegaQuizObject.ContestOption7);
            ht.Add("@IsEveryDay", MegaQuizObject.IsEveryDay);
            ht.Add("@OpType", opr);

            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspExamMega", ht, true);
        }

        public DataTable GetData(string SearchBy)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "SAll");
            ht.Add("@SearchBy", SearchBy);

            return BeanHelper.DBHelper.FillTable("uspExamMega", ht);
        }

        public DataTable GetDataMegaQuiz(int MegaExamId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "S");
            ht.Add("@MegaExamId", MegaExamId);

            return BeanHelper.DBHelper.FillTable("uspExamMega", ht);
        }

        /// <summary>
        /// Returns the procedure's GD rows with a placeholder row inserted first. Column 0 gets 0
        /// and column 1 gets the prompt, so the result needs at least two columns.
        /// </summary>
        public DataTable GetDropDown(string search)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "GD");
            ht.Add("@Search", search ?? string.Empty);
            DataTable dtAll = BeanHelper.DBHelper.FillTable("uspExamMega", ht);
            DataRow drow = dtAll.NewRow();
            drow[0] = "0";
            drow[1] = "--Select Mega Quiz--";
            dtAll.Rows.InsertAt(drow, 0);
            return dtAll;
        }
        #endregion

        #region Mega Quiz Contest
        public int ExecuteData_Contest(ZenritixOperations opr)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@Exam_MegaContestId", MegaQuizContestObject.Exam_MegaContestId);
            ht.Add("@MegaExamId", MegaQuizContestObject.MegaExamId);
            ht.Add("@IsFree", MegaQuizContestObject.IsFree);
            ht.Add("@EntryFee", MegaQuizContestObject.EntryFee);
            ht.Add("@ZenritixFee", MegaQuizContestObject.ZenritixFee);
            ht.Add("@SpotCount", MegaQuizContestObject.SpotCount);
            ht.Add("@SpotMemberCount", MegaQuizContestObject.SpotMemberCount);
            ht.Add("@WinnerCount", MegaQuizContestObject.WinnerCount);
            ht.Add("@WinnerAmount", MegaQuizContestObject.WinnerAmount);
            
            ht.Add("@IsSingleContest", MegaQuizContestObject.IsSingleContest);
            ht.Add("@TotalQuestion", MegaQuizContestObject.TotalQuestion);
            ht.Add("@QuestionTimer", MegaQuizContestObject.QuestionTimer);
            ht.Add("@Rules", MegaQuizContestObject.Rules);
            ht.Add("@RulesHTML", MegaQuizContestObject.RulesHTML);
            
            ht.Add("@OpType", opr);
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspExamMegaContest", ht, true);
        }

        /// <summary>
        /// Entries are added id first here, but a Hashtable keeps no insertion order, so the
        /// parameter order does not follow the Add calls.
        /// </summary>
        public DataTable GetDataMegaQuizContest(int Exam_MegaContestId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@Exam_MegaContestId", Exam_MegaContestId);
            ht.Add("@OpType", "S");

            return BeanHelper.DBHelper.FillTable("uspExamMegaContest", ht);
        }
        #endregion

    }
}
