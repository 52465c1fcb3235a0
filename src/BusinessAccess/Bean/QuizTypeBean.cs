/*
 * Sends quiz type records to the single uspQuizType procedure through BeanHelper.DBHelper. All
 * reads and writes use that procedure, with @OpType set to the operation enum or to "SAll", "S",
 * "IsExists" or "GD". ExecuteData reads category, factor, question count, price, winning price,
 * interval, active flag and creator from objQuizType, which must be assigned first. The other
 * methods take their keys as arguments.
 */
using System;
using Zenritix.Interfaces;
using Zenritix.Entities;
using Zenritix.CommonEnums;
using Zenritix.DBAccess;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using System.Windows;

namespace Zenritix.BusinessAccess.Bean
{
    public class QuizTypeBean: ICommonOperations, IQuizType
    {
        /// <summary>
        /// The quiz type that ExecuteData sends. A null value throws at the first property read.
        /// </summary>
        public QuizType objQuizType
        {
            get;
            set;
        }

        public int ExecuteData(ZenritixOperations opr)
        {

            Hashtable htParameters = new Hashtable();
            htParameters.Add("@QuizTypeId", objQuizType.QuizTypeId);
            htParameters.Add("@Category", objQuizType.Category);
            htParameters.Add("@QuizTypeName", objQuizType.QuizTypeName);
            htParameters.Add("@Factor", objQuizType.Factor);
            htParameters.Add("@TotalQuestion", objQuizType.TotalQuestion);
            htParameters.Add("@QuizPrice", objQuizType.QuizPrice);
            htParameters.Add("@QuizWinningPrice", objQuizType.QuizWinningPrice);
            htParameters.Add("@IntervalSecond", objQuizType.IntervalSecond);
            htParameters.Add("@IsActive", objQuizType.IsActive);
            htParameters.Add("@CreatedBy", objQuizType.CreatedBy);
            // @OpType is added after the fields. Hashtable keys by name, so its position makes no
            // difference to the call.
            htParameters.Add("@OpType", opr);


            // Returns the helper's int result unchanged.
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspQuizType", htParameters, true);
        }

        public DataTable GetData(string SearchBy)
        {

            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "SAll");
            htParameters.Add("@SearchBy", SearchBy);
            // Unlike most beans here, the search goes to the main procedure with "SAll" rather
            // than to a separate search procedure.
            return BeanHelper.DBHelper.FillTable("uspQuizType", htParameters, false);
        }
        public bool IsQuizTypeExist(int QuizTypeId, string Name)
        {
            // The id is written as digits, and the name is sent as @Name with its quotes doubled,
            // so a null Name throws. The scalar's text must parse as True or False.
            return Convert.ToBoolean(BeanHelper.DBHelper.ExecuteScalar("Exec uspQuizType @OpType='IsExists', @QuizTypeId =" + QuizTypeId + ", @Name='" + Name.Replace("'", "''") + "'").ToString());
        }
        public DataTable GetData(int QuizTypeId)
        {
            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "S");
            htParameters.Add("@QuizTypeId", QuizTypeId);
            // Fetches one quiz type with code "S" and the given id.
            return BeanHelper.DBHelper.FillTable("uspQuizType", htParameters, false);
        }
        public DataTable GetDropDown(string search)
        {
            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "GD");
            htParameters.Add("@Search", search ?? string.Empty);
            DataTable mydt = BeanHelper.DBHelper.FillTable("uspQuizType", htParameters, false);
            DataRow dr = mydt.NewRow();
            dr[0] = "0";
            dr[1] = "--Select Quiz Type--";
            mydt.Rows.InsertAt(dr, 0);
            // The prompt row is inserted after the fill so that it is first. For example, two quiz
            // types give three rows. The table must have at least two columns.
            return mydt;
        }
    }
}
