/*
 * Runs each content bean through a full insert, read, list, drop-down, existence, update and
 * delete round trip against the shared database, mostly via Check.Cycle. Each test sets the bean's
 * fixed fields first, then hands Cycle setters for the id and the name field, so only those two
 * change between insert and update. Bean-specific reads such as serial-number drop-downs, parent
 * topics and text searches run in the callback while the inserted row still exists. Several names
 * carry an apostrophe to show text is saved and found unchanged.
 */
using System;
using Xunit;
using Zenritix.BusinessAccess;
using Zenritix.BusinessAccess.Bean;
using Zenritix.CommonEnums;
using Zenritix.Entities;

namespace Zenritix.BusinessAccess.Tests
{
    /// <summary>
    /// Joins the db collection, so the shared DatabaseFixture sets the connection string first and
    /// these tests never run in parallel with the other database test classes.
    /// </summary>
    [Collection("db")]
    public class ContentTests
    {
        [Fact]
        public void Subject()
        {
            var bean = BeanHelper.SubjectBean;
            // SrNo is set once here; Cycle changes only the id and name, so the row keeps the
            // value 4 that GetDropDownSrNo must list.
            bean.objSubject = new Subject { SrNo = 4 };
            Check.Cycle(bean.ExecuteData, id => bean.objSubject.SubjectId = id, n => bean.objSubject.SubjectName = n,
                bean.GetData, "SubjectName", bean.GetData, bean.GetDropDown, "--Select Subject--", bean.IsSubjectExist,
                (id, name) =>
                {
                    // GetDataBySubject looks the row up by name; with a fresh name, its first row
                    // is the one just inserted.
                    Assert.Equal(id, bean.GetDataBySubject(name).Rows[0]["SubjectId"]);
                    Assert.True(Check.Has(bean.GetAllData(), "SubjectId", id));
                    var srNo = bean.GetDropDownSrNo(name);
                    // GetDropDownSrNo puts its label in row 0 and the subject's SrNo, as text, in
                    // row 1, column 1.
                    Assert.Equal("--Select Subject Sr. No.--", srNo.Rows[0][1]);
                    Assert.Equal("4", srNo.Rows[1][1]);
                });
        }

        [Fact]
        public void SubjectExam()
        {
            var bean = BeanHelper.SubjectExamBean;
            bean.objSubjectExam = new SubjectExam { SrNo = 2 };
            Check.Cycle(bean.ExecuteData, id => bean.objSubjectExam.SubjectId = id, n => bean.objSubjectExam.SubjectName = n,
                bean.GetData, "SubjectName", bean.GetData, bean.GetDropDown, "--Select Subject--", bean.IsSubjectExist,
                (id, name) =>
                {
                    Assert.Equal(id, bean.GetDataBySubject(name).Rows[0]["SubjectId"]);
                    Assert.True(Check.Has(bean.GetAllData(), "SubjectId", id));
                    // Only the SrNo in row 1 is checked here; the label row is left unchecked.
                    Assert.Equal("2", bean.GetDropDownSrNo(name).Rows[1][1]);
                });
        }

        [Fact]
        public void SubjectMega()
        {
            var bean = BeanHelper.SubjectMegaBean;
            bean.objSubjectMega = new SubjectMega { SrNo = 3 };
            Check.Cycle(bean.ExecuteData, id => bean.objSubjectMega.SubjectId = id, n => bean.objSubjectMega.SubjectName = n,
                bean.GetData, "SubjectName", bean.GetData, bean.GetDropDown, "--Select Subject--", bean.IsSubjectExist,
                (id, name) =>
                {
                    Assert.Equal(id, bean.GetDataBySubject(name).Rows[0]["SubjectId"]);
                    Assert.True(Check.Has(bean.GetAllData(), "SubjectId", id));
                    Assert.Equal("3", bean.GetDropDownSrNo(name).Rows[1][1]);
                });
        }

        [Fact]
        public void DeletedSubjectIsNoLongerListedOrTaken()
        {
            var bean = BeanHelper.SubjectBean;
            // A fresh name keeps the existence check clear of rows left by other runs.
            string name = Check.Fresh("Sub");
            bean.objSubject = new Subject { SubjectName = name, DeletedBy = 9 };
            // The returned id is written back so the delete targets this row.
            bean.objSubject.SubjectId = bean.ExecuteData(ZenritixOperations.Insert);
            bean.ExecuteData(ZenritixOperations.Delete);
            Assert.Equal(0, bean.GetData(name).Rows.Count);
            // After a delete the name counts as free again, so a new subject may reuse it.
            Assert.False(bean.IsSubjectExist(0, name));
        }

        [Fact]
        public void Topic()
        {
            var bean = BeanHelper.TopicBean;
            bean.objTopic = new Topic();
            Check.Cycle(bean.ExecuteData, id => bean.objTopic.TopicId = id, n => bean.objTopic.TopicDescription = n,
                bean.GetData, "TopicDescription", bean.GetData, bean.GetDropDown, "--Main Topic--", bean.IsTopicExist,
                (id, name) =>
                {
                    // The child uses its own TopicBean rather than the shared one, so
                    // bean.objTopic still holds the parent when Cycle later updates and deletes
                    // it.
                    var child = new TopicBean { objTopic = new Topic { TopicDescription = name + "c", UnderTopicId = id } };
                    child.ExecuteData(ZenritixOperations.Insert);
                    // Reading the child by its name returns the parent's description in the
                    // UnderTopic column.
                    Assert.Equal(name, bean.GetData(name + "c").Rows[0]["UnderTopic"]);
                    var all = bean.GetDropDownSelectAll(name);
                    // The select-all list starts with value -1, then 0, then the new topic's id.
                    Assert.Equal(new object[] { -1, 0, id }, new object[] { all.Rows[0][0], all.Rows[1][0], all.Rows[2][0] });
                });
        }

        [Fact]
        public void LectureTopic()
        {
            var bean = BeanHelper.LectureTopicBean;
            bean.objLectureTopic = new LectureTopic();
            Check.Cycle(bean.ExecuteData, id => bean.objLectureTopic.LectureTopicId = id, n => bean.objLectureTopic.LectureTopicDescription = n,
                bean.GetData, "LectureTopicDescription", bean.GetData, bean.GetDropDown, "--Main Lecture Topic--", bean.IsLectureTopicExist,
                (id, name) =>
                {
                    // As with topics, a separate bean keeps the parent on the shared object for
                    // Cycle's later update and delete.
                    var child = new LectureTopicBean { objLectureTopic = new LectureTopic { LectureTopicDescription = name + "c", UnderLectureTopicId = id } };
                    child.ExecuteData(ZenritixOperations.Insert);
                    Assert.Equal(name, bean.GetData(name + "c").Rows[0]["UnderLectureTopic"]);
                    // Only the first select-all row's label is checked: it carries the all-topics
                    // text, not the main-topic text that GetDropDown uses.
                    Assert.Equal("--All Lecture Topic--", bean.GetDropDownSelectAll(name).Rows[0][1]);
                });
        }

        [Fact]
        public void LectureGroup()
        {
            var bean = BeanHelper.LectureGroupBean;
            bean.LectureGroupObject = new LectureGroup();
            // Reading by id and listing by name use different methods here, and the name holds
            // apostrophes so quoting in both paths is exercised.
            Check.Cycle(bean.ExecuteData, id => bean.LectureGroupObject.LectureGroupId = id, n => bean.LectureGroupObject.LectureGroupName = n,
                bean.GetDataLectureGroup, "LectureGroupName", bean.GetData, bean.GetDropDown, "--Select Lecture Group--",
                name: Check.Fresh("Group 'A' "));
        }

        [Fact]
        public void NotesGroup()
        {
            var bean = BeanHelper.NotesGroupBean;
            bean.NotesGroupObject = new NotesGroup();
            // No existence check or extra callback is passed, so this run covers save, read, list,
            // drop-down, update and delete only.
            Check.Cycle(bean.ExecuteData, id => bean.NotesGroupObject.NotesGroupId = id, n => bean.NotesGroupObject.NotesGroupName = n,
                bean.GetDataNotesGroup, "NotesGroupName", bean.GetData, bean.GetDropDown, "--Select Notes Group--");
        }

        [Fact]
        public void Notes()
        {
            var bean = BeanHelper.NotesBean;
            // Category, AvailableTo and IsActive stay fixed for the whole cycle, since Cycle
            // touches only NotesId and NotesDescription.
            bean.objNotes = new Notes { Category = "PDF", AvailableTo = "All", IsActive = true };
            Check.Cycle(bean.ExecuteData, id => bean.objNotes.NotesId = id, n => bean.objNotes.NotesDescription = n,
                bean.GetData, "NotesDescription", bean.GetData, bean.GetDropDown, "--Select Notes--");
        }

        [Fact]
        public void Video()
        {
            var bean = BeanHelper.VideoBean;
            // The URL and attach type stay the same through insert and update.
            bean.objVideo = new Video { VideoURL = "https://video.example/1", AttachType = "URL" };
            Check.Cycle(bean.ExecuteData, id => bean.objVideo.VideoId = id, n => bean.objVideo.VideoDescription = n,
                bean.GetData, "VideoDescription", bean.GetData, bean.GetDropDown, "--Select Video--");
        }

        [Fact]
        public void Question()
        {
            var bean = BeanHelper.QuestionBean;
            // SubjectId 7 must match the subject passed to IsQuestionExist below; RightAnswer is
            // given as the text Option1, not a number.
            bean.objQuestion = new Question { SubjectId = 7, Option1 = "a", Option2 = "b", RightAnswer = "Option1" };
            // The name column read back is Question, not QuestionText; list is null, and the text
            // overload of GetData is tested in the callback instead, where an empty filter
            // includes the row and an unmatched one does not.
            Check.Cycle(bean.ExecuteData, id => bean.objQuestion.QuestionId = id, n => bean.objQuestion.QuestionText = n,
                bean.GetData, "Question", null, bean.GetDropDown, "--Select Question--", (id, n) => bean.IsQuestionExist(id, 7, n),
                (id, name) =>
                {
                    Assert.True(Check.Has(bean.GetData(""), "QuestionId", id));
                    Assert.False(Check.Has(bean.GetData("no such question"), "QuestionId", id));
                    // Existence is scoped to the subject: the same text under subject 8 is not
                    // found.
                    Assert.False(bean.IsQuestionExist(0, 8, name));
                }, Check.Fresh("Newton's "));
        }

        [Fact]
        public void QuestionExam()
        {
            var bean = BeanHelper.QuestionExamBean;
            // Subject 7 pairs with the existence lambda, and SrNo 1 stays fixed across the update.
            bean.objQuestionExam = new QuestionExam { SubjectId = 7, SrNo = 1 };
            Check.Cycle(bean.ExecuteData, id => bean.objQuestionExam.QuestionId = id, n => bean.objQuestionExam.QuestionText = n,
                bean.GetData, "Question", null, bean.GetDropDown, "--Select Question--", (id, n) => bean.IsQuestionExist(id, 7, n),
                (id, name) =>
                {
                    Assert.True(Check.Has(bean.GetData(""), "QuestionId", id));
                    Assert.False(Check.Has(bean.GetData("no such question"), "QuestionId", id));
                }, Check.Fresh("Newton's "));
        }

        [Fact]
        public void QuestionMega()
        {
            var bean = BeanHelper.QuestionMegaBean;
            // Same run as QuestionExam, through QuestionMegaBean with the same fixed subject and
            // serial number.
            bean.objQuestionMega = new QuestionMega { SubjectId = 7, SrNo = 1 };
            Check.Cycle(bean.ExecuteData, id => bean.objQuestionMega.QuestionId = id, n => bean.objQuestionMega.QuestionText = n,
                bean.GetData, "Question", null, bean.GetDropDown, "--Select Question--", (id, n) => bean.IsQuestionExist(id, 7, n),
                (id, name) =>
                {
                    Assert.True(Check.Has(bean.GetData(""), "QuestionId", id));
                    Assert.False(Check.Has(bean.GetData("no such question"), "QuestionId", id));
                }, Check.Fresh("Newton's "));
        }
    }
}
