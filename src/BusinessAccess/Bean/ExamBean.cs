/*
 * Stores and reads exams, the subjects attached to each exam and the question sections inside a
 * subject, each through its own stored procedure. The caller first assigns the matching entity
 * property, then calls the corresponding Execute method with an operation code. The Get methods
 * take plain ids or search text and need no entity. Two dropdown methods return lookup tables with
 * a prompt row added at the top for list binding.
 */
using System;
using System.Collections;
using System.Data;
using Zenritix.BusinessAccess;
using Zenritix.Entities;
using Zenritix.Shared.Utilities;
using Zenritix.Interfaces;
using Zenritix.DBAccess;

namespace Zenritix.BusinessAccess.Bean
{
   public class ExamBean : ICommonOperations, IExam
    {
    

        #region Exam Code
        /// <summary>
        /// Each Execute method reads only its own entity, so the three properties can be set
        /// independently; calling a method whose entity is still null throws
        /// NullReferenceException.
        /// </summary>
        public Exam objExam { get; set; }
        public ExamSubject objExamSubject { get; set; }
        public ExamSubjectSection objExamSubjectSection { get; set; }

        public int ExecuteData(CommonEnums.ZenritixOperations opr)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", opr);
            ht.Add("@ExamId", objExam.ExamId);
            ht.Add("@ExamName", objExam.ExamName);
            ht.Add("@Description", objExam.Description);
            ht.Add("@SrNo", objExam.SrNo);
            ht.Add("@ExamAmount", objExam.ExamAmount);
            ht.Add("@Instruction", objExam.Instruction);
            ht.Add("@CreatedBy", objExam.CreatedBy);
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspExam", ht, true);
        }

        /// <summary>
        /// Sends every field of objExamSubject, including the scoring values, timing, question
        /// count and availability settings, to uspExamSubject in a single call.
        /// </summary>
        public int ExecuteDataExamSubject(CommonEnums.ZenritixOperations opr)
        {
            Hashtable ht = new Hashtable();

            ht.Add("@ExamSubjectId", objExamSubject.ExamSubjectId);
            ht.Add("@ExamId", objExamSubject.ExamId);
            ht.Add("@SubjectId", objExamSubject.SubjectId);
            ht.Add("@TotalAttempt", objExamSubject.TotalAttempt);
            ht.Add("@ExamDate", objExamSubject.ExamDate);
            ht.Add("@RightAnswer", objExamSubject.RightAnswer);
            ht.Add("@WrongAnswer", objExamSubject.WrongAnswer);
            ht.Add("@ExamMinute", objExamSubject.ExamMinute);
            ht.Add("@ExamQuestions", objExamSubject.ExamQuestions);
            ht.Add("@StartInstruction", objExamSubject.StartInstruction);
            ht.Add("@IsFree", objExamSubject.IsFree);
            ht.Add("@AvailableTo", objExamSubject.AvailableTo);
            ht.Add("@UserId", objExamSubject.UserId);
            ht.Add("@ExamGroupId", objExamSubject.ExamGroupId);
            ht.Add("@OpType", opr);
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspExamSubject", ht, true);
        }

        /// <summary>
        /// FromQuestion and ToQuestion are passed exactly as given; no range or ordering check is
        /// made here.
        /// </summary>
        public int ExecuteDataExamSubjectSection(CommonEnums.ZenritixOperations opr)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@ExamSubjectSectionId", objExamSubjectSection.ExamSubjectSectionId);
            ht.Add("@ExamId", objExamSubjectSection.ExamId);
            ht.Add("@SubjectId", objExamSubjectSection.SubjectId);
            ht.Add("@SectionName", objExamSubjectSection.SectionName);
            ht.Add("@FromQuestion", objExamSubjectSection.FromQuestion);
            ht.Add("@ToQuestion", objExamSubjectSection.ToQuestion);         
            ht.Add("@OpType", opr);
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspExamSubjectSection", ht, true);
        }

        /// <summary>
        /// Searches through uspExamSearch rather than uspExam, with OpType "SAll" and the raw
        /// search text.
        /// </summary>
        public DataTable GetData(string SearchBy)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "SAll");
            ht.Add("@SearchBy", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspExamSearch", ht);
        }

        /// <summary>
        /// Builds the command text directly, doubling each single quote in ExamName so that it's
        /// becomes it''s inside the SQL literal; ExamId is an int and needs no quoting. The scalar
        /// is turned into a string and then parsed, so a bit result of "True" or "False" works. A
        /// null result becomes an empty string, which makes Boolean parsing throw FormatException.
        /// A null ExamName throws NullReferenceException.
        /// </summary>
        public bool IsExamExist(int ExamId, string ExamName)
        {
            return Convert.ToBoolean(Convert.ToString(BeanHelper.DBHelper.ExecuteScalar("Exec uspExam @OpType='IsExists', @ExamId =" + ExamId + ", @ExamName='" + ExamName.Replace("'", "''") + "'")));
        }

        public DataTable GetData(int ExamId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "S");
            ht.Add("@ExamId", ExamId);
            return BeanHelper.DBHelper.FillTable("uspExam", ht);
        }

        public DataTable GetDataExamSubject(int ExamId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "S");
            ht.Add("@ExamId", ExamId);
            return BeanHelper.DBHelper.FillTable("uspExamSubject", ht);
        }

        public DataTable GetDataExamSubjectSection(int ExamId, int SubjectId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "S");
            ht.Add("@ExamId", ExamId);
            ht.Add("@SubjectId", SubjectId);
            return BeanHelper.DBHelper.FillTable("uspExamSubjectSection", ht);
        }
        #endregion

        #region DropDown Data
        /// <summary>
        /// A null search is treated as empty, and its quotes are doubled before the text is
        /// inlined. The returned table is taken to have at least two columns, value first and
        /// display text second. The row inserted at index 0 pairs the value "0" with the "--Select
        /// Exam--" prompt, so a bound list opens on that prompt.
        /// </summary>
        public DataTable GetDropDown(string search)
        {
            DataTable dt = BeanHelper.DBHelper.FillTable("Exec uspExam @OpType = 'GD', @Search = '" + (search ?? string.Empty).Replace("'", "''") + "'");
            DataRow dr = dt.NewRow();
            dr[0] = "0";
            dr[1] = "--Select Exam--";
            dt.Rows.InsertAt(dr, 0);
            return dt;
        }

        /// <summary>
        /// Same pattern as GetDropDown, but against uspExamSubject and with a subject prompt row.
        /// </summary>
        public DataTable GetDropDownSubject(string search)
        {
            DataTable dt = BeanHelper.DBHelper.FillTable("Exec uspExamSubject @OpType = 'GD', @Search = '" + (search ?? string.Empty).Replace("'", "''") + "'");
            DataRow dr = dt.NewRow();
            dr[0] = "0";
            dr[1] = "--Select Subject--";
            dt.Rows.InsertAt(dr, 0);
            return dt;
        }
        #endregion
    }
}
