/*
 * Covers the quiz, exam, mega quiz and package beans against the database. Simple entities go
 * through Check.Cycle; linked records such as quiz type subjects, exam subjects and sections, quiz
 * users and results, and mega quiz contests are built by hand under a freshly inserted parent,
 * some deleted again. Money and score columns are compared as decimals and date-time columns as
 * DateTime values, so the stored types must come back unchanged.
 */
using System;
using System.Data;
using Xunit;
using Zenritix.BusinessAccess;
using Zenritix.CommonEnums;
using Zenritix.Entities;

namespace Zenritix.BusinessAccess.Tests
{
    [Collection("db")]
    public class QuizExamTests
    {
        [Fact]
        public void QuizType()
        {
            var bean = BeanHelper.QuizTypeBean;
            bean.objQuizType = new QuizType { Category = "Daily", QuizPrice = 10.5m, TotalQuestion = 20 };
            // QuizPrice must come back as a decimal equal to 10.5.
            Check.Cycle(bean.ExecuteData, id => bean.objQuizType.QuizTypeId = id, n => bean.objQuizType.QuizTypeName = n,
                bean.GetData, "QuizTypeName", bean.GetData, bean.GetDropDown, "--Select Quiz Type--", bean.IsQuizTypeExist,
                (id, name) => Assert.Equal(10.5m, bean.GetData(id).Rows[0]["QuizPrice"]));
        }

        [Fact]
        public void QuizTypeSubjectsAndQuizSearches()
        {
            BeanHelper.QuizTypeBean.objQuizType = new QuizType { QuizTypeName = Check.Fresh("QT") };
            // A fresh quiz type is the parent for the subject link and the quiz below.
            int quizTypeId = BeanHelper.QuizTypeBean.ExecuteData(ZenritixOperations.Insert);
            var subjects = BeanHelper.QuizType_SubjectBean;
            subjects.objQuizType_Subject = new QuizType_Subject { QuizTypeId = quizTypeId, SubjectId = 3, SrNo = 1, TotalQuestion = 5 };
            int id = subjects.ExecuteData(ZenritixOperations.Insert);
            // The long cast picks a GetData overload taking a long, whose argument is matched
            // against the quiz type id.
            Assert.Equal(id, subjects.GetData((long)quizTypeId).Rows[0]["QuizType_SubjectId"]);
            // GetAllData finds the link by the quiz type's name.
            Assert.True(Check.Has(subjects.GetAllData(BeanHelper.QuizTypeBean.objQuizType.QuizTypeName), "QuizType_SubjectId", id));
            // The id must be set on the object before the delete.
            subjects.objQuizType_Subject.QuizType_SubjectId = id;
            subjects.ExecuteData(ZenritixOperations.Delete);
            Assert.Equal(0, subjects.GetData((long)quizTypeId).Rows.Count);

            var quiz = BeanHelper.QuizBean;
            quiz.objQuiz = new Quiz { QuizTypeId = quizTypeId, FinishedOn = new DateTime(2026, 12, 1, 10, 30, 0) };
            int quizId = quiz.ExecuteData(ZenritixOperations.Insert);
            DataTable found = quiz.GetData(BeanHelper.QuizTypeBean.objQuizType.QuizTypeName);
            // The search by quiz type name returns FinishedOn with its time of day intact.
            Assert.Equal(new DateTime(2026, 12, 1, 10, 30, 0), found.Rows[0]["FinishedOn"]);

            string user = Check.Fresh("User");
            // User, quiz user and result rows go in as raw SQL; the fresh name keeps the quoted
            // literal unique.
            BeanHelper.DBHelper.FillTable("Insert Into tblUser (UserName) Values ('" + user + "')");
            // Max(UserId) relies on the user just inserted holding the largest id.
            BeanHelper.DBHelper.FillTable("Insert Into tblQuizUser (QuizId, UserId) Select " + quizId + ", Max(UserId) From tblUser");
            BeanHelper.DBHelper.FillTable("Insert Into tblQuizResult (QuizId, UserId, Score) Select " + quizId + ", Max(UserId), 42 From tblUser");
            Assert.Equal(quizId, quiz.GetQuizUser(user).Rows[0]["QuizId"]);
            // Score is read back as a decimal, and an unknown user name finds no result.
            Assert.Equal(42m, quiz.GetQuizResult(user).Rows[0]["Score"]);
            Assert.Equal(0, quiz.GetQuizResult(user + "x").Rows.Count);
        }

        [Fact]
        public void Exam()
        {
            var bean = BeanHelper.ExamBean;
            bean.objExam = new Exam { ExamAmount = 99m };
            // The name has apostrophes so the exam's text path is exercised with quotes.
            Check.Cycle(bean.ExecuteData, id => bean.objExam.ExamId = id, n => bean.objExam.ExamName = n,
                bean.GetData, "ExamName", bean.GetData, bean.GetDropDown, "--Select Exam--", bean.IsExamExist,
                name: Check.Fresh("Exam 'X' "));
        }

        [Fact]
        public void ExamSubjectsAndSections()
        {
            var bean = BeanHelper.ExamBean;
            // The subject name ends in an apostrophe and is saved through SubjectExamBean, whose
            // id the exam subject links to.
            string subject = Check.Fresh("Maths'");
            BeanHelper.SubjectExamBean.objSubjectExam = new SubjectExam { SubjectName = subject };
            int subjectId = BeanHelper.SubjectExamBean.ExecuteData(ZenritixOperations.Insert);
            // Exam id 500 is the fixed value used for every exam subject and section lookup in
            // this test.
            bean.objExamSubject = new ExamSubject { ExamId = 500, SubjectId = subjectId, ExamDate = new DateTime(2027, 1, 5), RightAnswer = 1m, WrongAnswer = 0.25m };
            int examSubjectId = bean.ExecuteDataExamSubject(ZenritixOperations.Insert);
            Assert.True(Check.Has(bean.GetDataExamSubject(500), "ExamSubjectId", examSubjectId));
            DataTable dropDown = bean.GetDropDownSubject(subject);
            Assert.Equal("--Select Subject--", dropDown.Rows[0][1]);
            // The drop-down's value column holds the ExamSubjectId, not the SubjectId, with the
            // subject name as text.
            Assert.Equal(new object[] { examSubjectId, subject }, dropDown.Rows[1].ItemArray);

            bean.objExamSubjectSection = new ExamSubjectSection { ExamId = 500, SubjectId = subjectId, SectionName = "A", FromQuestion = 1, ToQuestion = 10 };
            int sectionId = bean.ExecuteDataExamSubjectSection(ZenritixOperations.Insert);
            Assert.Equal(sectionId, bean.GetDataExamSubjectSection(500, subjectId).Rows[0]["ExamSubjectSectionId"]);
            // Sections are filtered by both exam and subject; another subject id finds none.
            Assert.Equal(0, bean.GetDataExamSubjectSection(500, subjectId + 1).Rows.Count);
            bean.objExamSubjectSection.ExamSubjectSectionId = sectionId;
            // The section is removed before its exam subject, each after its id is set on the
            // object.
            bean.ExecuteDataExamSubjectSection(ZenritixOperations.Delete);
            bean.objExamSubject.ExamSubjectId = examSubjectId;
            bean.ExecuteDataExamSubject(ZenritixOperations.Delete);
            Assert.Equal(0, bean.GetDataExamSubjectSection(500, subjectId).Rows.Count);
            Assert.False(Check.Has(bean.GetDataExamSubject(500), "ExamSubjectId", examSubjectId));
        }

        [Fact]
        public void ExamQuiz()
        {
            var bean = BeanHelper.ExamQuizBean;
            string exam = Check.Fresh("E");
            BeanHelper.ExamBean.objExam = new Exam { ExamName = exam };
            // The exam is inserted first so the quiz links to the new exam's id.
            bean.objExamQuiz = new ExamQuiz { ExamId = BeanHelper.ExamBean.ExecuteData(ZenritixOperations.Insert), UserId = 1, SubjectId = 2 };
            int id = bean.ExecuteData(ZenritixOperations.Insert);
            // GetData with the exam's name lists the new exam quiz.
            Assert.True(Check.Has(bean.GetData(exam), "ExamQuizId", id));
            bean.objExamQuiz.ExamQuizId = id;
            bean.objExamQuiz.SubjectId = 3;
            Assert.Equal(id, bean.ExecuteData(ZenritixOperations.Update));
            // Reading by id returns the updated SubjectId as an int.
            Assert.Equal(3, bean.GetData(id).Rows[0]["SubjectId"]);
            bean.ExecuteData(ZenritixOperations.Delete);
            Assert.Equal(0, bean.GetData(id).Rows.Count);
        }

        [Fact]
        public void ExamGroup()
        {
            var bean = BeanHelper.ExamGroupBean;
            bean.ExamGroupObject = new ExamGroup();
            Check.Cycle(bean.ExecuteData, id => bean.ExamGroupObject.ExamGroupId = id, n => bean.ExamGroupObject.ExamGroupName = n,
                bean.GetDataExamGroup, "ExamGroupName", bean.GetData, bean.GetDropDown, "--Select Exam Group--");
        }

        [Fact]
        public void MegaQuizGroup()
        {
            var bean = BeanHelper.MegaQuizGroupBean;
            bean.MegaQuizGroupObject = new MegaQuizGroup();
            Check.Cycle(bean.ExecuteData, id => bean.MegaQuizGroupObject.MegaQuizGroupId = id, n => bean.MegaQuizGroupObject.MegaQuizGroupName = n,
                bean.GetDataMegaQuizGroup, "MegaQuizGroupName", bean.GetData, bean.GetDropDown, "--Select Mega Quiz Group--");
        }

        [Fact]
        public void MegaQuizAndContest()
        {
            var bean = BeanHelper.MegaQuizBean;
            bean.MegaQuizObject = new MegaQuiz { ExamDate = new DateTime(2027, 2, 1), TotalQuestion = 25, ContestOption1 = "Top 10" };
            // For mega quizzes the id field is MegaExamId and the name field is ExamType.
            Check.Cycle(bean.ExecuteData, id => bean.MegaQuizObject.MegaExamId = id, n => bean.MegaQuizObject.ExamType = n,
                bean.GetDataMegaQuiz, "ExamType", bean.GetData, bean.GetDropDown, "--Select Mega Quiz--",
                more: (id, name) =>
                {
                    // The contest is tied to the mega quiz while it still exists, before Cycle
                    // updates and deletes it.
                    bean.MegaQuizContestObject = new MegaQuizContest { MegaExamId = id, EntryFee = 25m, Rules = "r" };
                    int contestId = bean.ExecuteData_Contest(ZenritixOperations.Insert);
                    Assert.Equal(25m, bean.GetDataMegaQuizContest(contestId).Rows[0]["EntryFee"]);
                    // Update and delete need the contest id set on the object; the update returns
                    // that id.
                    bean.MegaQuizContestObject.Exam_MegaContestId = contestId;
                    bean.MegaQuizContestObject.EntryFee = 30m;
                    Assert.Equal(contestId, bean.ExecuteData_Contest(ZenritixOperations.Update));
                    Assert.Equal(30m, bean.GetDataMegaQuizContest(contestId).Rows[0]["EntryFee"]);
                    bean.ExecuteData_Contest(ZenritixOperations.Delete);
                    Assert.Equal(0, bean.GetDataMegaQuizContest(contestId).Rows.Count);
                });
        }

        [Fact]
        public void Package()
        {
            var bean = BeanHelper.PackageBean;
            bean.objPackage = new Package { Price = 499m, IsActive = true };
            // The expected drop-down label is the quiz type label, as the bean returns it.
            Check.Cycle(bean.ExecuteData, id => bean.objPackage.PackageId = id, n => bean.objPackage.PackageName = n,
                bean.GetData, "PackageName", bean.GetData, bean.GetDropDown, "--Select QuizType--", bean.IsPackageExist);
        }
    }
}
