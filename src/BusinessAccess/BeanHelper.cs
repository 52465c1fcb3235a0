/*
 * Keeps one shared, lazily created instance of each bean type, plus a database helper and two
 * connection settings, in static members so every caller in the process reaches the same objects
 * without passing them around. Each property getter checks its private backing field, builds the
 * object with its parameterless constructor the first time the field is null, stores it, and
 * returns the stored object on every later read. Each setter overwrites the backing field, so a
 * caller can swap in another instance or clear it with null, after which the next read builds a
 * fresh one. No call order is required: each property stands alone, and creating one instance
 * never creates another.
 */
using System;

using Zenritix.DBAccess;
using Zenritix.BusinessAccess.Bean;

namespace Zenritix.BusinessAccess
{
    /// <summary>
    /// Static, so it cannot be instantiated; its fields hold one set of values that every reader in
    /// the program shares.
    /// </summary>
    public static class BeanHelper
    {
        /// <summary>
        /// Plain settings with no default: they read as null until something assigns them. Nothing
        /// in this class reads them, and the objects below are built through parameterless
        /// constructors, so assigning these values does not pass them to any instance created here.
        /// </summary>
        public static String DBConnectionString { get; set; }
        public static String DBConnectionProvider { get; set; }

        /// <summary>
        /// Backing field for the helper; null means not yet created or cleared through the setter.
        /// </summary>
        static DBHelper _DBHelper;
        /// <summary>
        /// Returns the same DBHelper object for every read until the setter replaces it. Example:
        /// the first read creates helper A and stores it; later reads return A; setting helper B
        /// makes reads return B; setting null makes the next read create and keep a new helper C.
        /// </summary>
        public static DBHelper DBHelper
        {
            get
            {
                // The assignment inside the return stores the new object and yields it in one
                // step, so the object handed back is exactly the one kept for later reads.
                // Returning a new object without storing it would give each caller a separate
                // helper.
                if (_DBHelper == null)
                    return _DBHelper = new DBHelper();
                else
                    return _DBHelper;
            }
            // Accepts any value without checks; a null stored here is never handed to a reader,
            // because the getter replaces it on the next read.
            set { _DBHelper = value; }
        }

        #region BeanProperties
        /// <summary>
        /// Each field in this region backs the property that follows it and keeps the same rule as
        /// the helper field: null means not yet created or cleared.
        /// </summary>
        static DBConnectionsBean _DBConnectionsBean;
        /// <summary>
        /// The bean is created on the first read and then shared by every later reader of this
        /// property, so any state the object holds is seen by all of them.
        /// </summary>
        public static DBConnectionsBean DBConnectionsBean
        {
            get {
                if (_DBConnectionsBean == null)
                    return _DBConnectionsBean = new DBConnectionsBean();
                else
                    return _DBConnectionsBean;
            }
            // Replacing this instance affects only this property; every other bean property keeps
            // its own object.
            set { _DBConnectionsBean = value; }
        }


        static EmailScheduleBean _EmailScheduleBean;
        /// <summary>
        /// The bean is built only when this getter first runs, so code that never reads the
        /// property never runs its constructor.
        /// </summary>
        public static EmailScheduleBean EmailScheduleBean
        {
            get {
                if (_EmailScheduleBean == null)
                    return _EmailScheduleBean = new EmailScheduleBean();
                else
                    return _EmailScheduleBean;
            }
            set { _EmailScheduleBean = value; }
        }

        static PackageBean _PackageBean;
        public static PackageBean PackageBean
        {
            get {
                // If the constructor throws, the assignment never happens: the field stays null,
                // the exception reaches the reader, and the next read tries to construct again.
                if (_PackageBean == null)
                    return _PackageBean = new PackageBean();
                else
                    return _PackageBean;
            }
            set { _PackageBean = value; }
        }

        static ExamGroupBean _ExamGroupBean;
        /// <summary>
        /// The property has the same name as its type; in the new expression that name resolves to
        /// the type, so the getter builds an ExamGroupBean rather than reading itself.
        /// </summary>
        public static ExamGroupBean ExamGroupBean
        {
            get {
                if (_ExamGroupBean == null)
                    return _ExamGroupBean = new ExamGroupBean();
                else
                    return _ExamGroupBean;
            }
            set { _ExamGroupBean = value; }
        }

        static LectureGroupBean _LectureGroupBean;
        public static LectureGroupBean LectureGroupBean
        {
            get {
                if (_LectureGroupBean == null)
                    return _LectureGroupBean = new LectureGroupBean();
                else
                    return _LectureGroupBean;
            }
            set { _LectureGroupBean = value; }
        }

        static TopicBean _TopicBean;
        public static TopicBean TopicBean
        {
            get {
                // Only a null field triggers creation, so repeated reads never reset or rebuild
                // the object. Ten reads in a row construct one TopicBean and return it ten times.
                if (_TopicBean == null)
                    return _TopicBean = new TopicBean();
                else
                    return _TopicBean;
            }
            set { _TopicBean = value; }
        }

        static NotesBean _NotesBean;
        public static NotesBean NotesBean
        {
            get {
                if (_NotesBean == null)
                    return _NotesBean = new NotesBean();
                else
                    return _NotesBean;
            }
            // Setting the instance that is already stored changes nothing; setting a different one
            // makes all later reads return it, even though this getter never created that object.
            set { _NotesBean = value; }
        }

        static NotesGroupBean _NotesGroupBean;
        public static NotesGroupBean NotesGroupBean
        {
            get {
                if (_NotesGroupBean == null)
                    return _NotesGroupBean = new NotesGroupBean();
                else
                    return _NotesGroupBean;
            }
            set { _NotesGroupBean = value; }
        }

        static LectureTopicBean _LectureTopicBean;
        public static LectureTopicBean LectureTopicBean
        {
            get {
                if (_LectureTopicBean == null)
                    return _LectureTopicBean = new LectureTopicBean();
                else
                    return _LectureTopicBean;
            }
            set { _LectureTopicBean = value; }
        }

        static LectureUserBean _LectureUserBean;
        public static LectureUserBean LectureUserBean
        {
            get {
                if (_LectureUserBean == null)
                    return _LectureUserBean = new LectureUserBean();
                else
                    return _LectureUserBean;
            }
            set { _LectureUserBean = value; }
        }

        static VideoBean _VideoBean;
        public static VideoBean VideoBean
        {
            get {
                // The getter compares against null and nothing else, so an instance stored through
                // the setter is returned as it is, whatever state it is in.
                if (_VideoBean == null)
                    return _VideoBean = new VideoBean();
                else
                    return _VideoBean;
            }
            set { _VideoBean = value; }
        }

        static NotificationBean _NotificationBean;
        public static NotificationBean NotificationBean
        {
            get {
                if (_NotificationBean == null)
                    return _NotificationBean = new NotificationBean();
                else
                    return _NotificationBean;
            }
            set { _NotificationBean = value; }
        }

        static UserRightsBean _UserRightsBean;
        public static UserRightsBean UserRightsBean
        {
            get {
                if (_UserRightsBean == null)
                    return _UserRightsBean = new UserRightsBean();
                else
                    return _UserRightsBean;
            }
            set { _UserRightsBean = value; }
        }

        static CMSBean _CMSBean;
        public static CMSBean CMSBean
        {
            get {
                if (_CMSBean == null)
                    return _CMSBean = new CMSBean();
                else
                    return _CMSBean;
            }
            set { _CMSBean = value; }
        }

        static UserRoleBean _UserRoleBean;
        public static UserRoleBean UserRoleBean
        {
            get {
                // As elsewhere in this region, the getters share no code: each reads and writes
                // only its own field, so a property that pointed at the wrong field would hand out
                // another bean's object.
                if (_UserRoleBean == null)
                    return _UserRoleBean = new UserRoleBean();
                else
                    return _UserRoleBean;
            }
            set { _UserRoleBean = value; }
        }

        static TermsBean _TermsBean;
        public static TermsBean TermsBean
        {
            get {
                if (_TermsBean == null)
                    return _TermsBean = new TermsBean();
                else
                    return _TermsBean;
            }
            set { _TermsBean = value; }
        }

        static QuizType_SubjectBean _QuizType_SubjectBean;
        public static QuizType_SubjectBean QuizType_SubjectBean
        {
            get {
                if (_QuizType_SubjectBean == null)
                    return _QuizType_SubjectBean = new QuizType_SubjectBean();
                else
                    return _QuizType_SubjectBean;
            }
            set { _QuizType_SubjectBean = value; }
        }

        static FAQBean _FAQBean;
        public static FAQBean FAQBean
        {
            get {
                if (_FAQBean == null)
                    return _FAQBean = new FAQBean();
                else
                    return _FAQBean;
            }
            set { _FAQBean = value; }
        }

        static LoginBean _LoginBean;
        public static LoginBean LoginBean
        {
            get {
                // A reference a caller already obtained is not affected by a later set; that
                // caller keeps the old object while new reads get the replacement.
                if (_LoginBean == null)
                    return _LoginBean = new LoginBean();
                else
                    return _LoginBean;
            }
            set { _LoginBean = value; }
        }

        static EmailSettingsBean _EmailSettingsBean;
        public static EmailSettingsBean EmailSettingsBean
        {
            get {
                if (_EmailSettingsBean == null)
                    return _EmailSettingsBean = new EmailSettingsBean();
                else
                    return _EmailSettingsBean;
            }
            set { _EmailSettingsBean = value; }
        }

        static EmailTemplateSettingsBean _EmailTemplateSettingsBean;
        public static EmailTemplateSettingsBean EmailTemplateSettingsBean
        {
            get {
                if (_EmailTemplateSettingsBean == null)
                    return _EmailTemplateSettingsBean = new EmailTemplateSettingsBean();
                else
                    return _EmailTemplateSettingsBean;
            }
            set { _EmailTemplateSettingsBean = value; }
        }

        static CityBean _CityBean;
        public static CityBean CityBean
        {
            get {
                if (_CityBean == null)
                    return _CityBean = new CityBean();
                else
                    return _CityBean;
            }
            set { _CityBean = value; }
        }

        static StateBean _StateBean;
        public static StateBean StateBean
        {
            get {
                if (_StateBean == null)
                    return _StateBean = new StateBean();
                else
                    return _StateBean;
            }
            set { _StateBean = value; }
        }

        static CountryBean _CountryBean;
        public static CountryBean CountryBean
        {
            get {
                if (_CountryBean == null)
                    return _CountryBean = new CountryBean();
                else
                    return _CountryBean;
            }
            set { _CountryBean = value; }
        }

        static SearchBean _SearchBean;
        public static SearchBean SearchBean
        {
            get {
                // Reading the property returns the stored object itself, not a copy, so changes a
                // caller makes through it show up for every other reader.
                if (_SearchBean == null)
                    return _SearchBean = new SearchBean();
                else
                    return _SearchBean;
            }
            set { _SearchBean = value; }
        }

        static ZenritixErrorsBean _ZenritixErrorsBean;
        public static ZenritixErrorsBean ZenritixErrorsBean
        {
            get {
                if (_ZenritixErrorsBean == null)
                    return _ZenritixErrorsBean = new ZenritixErrorsBean();
                else
                    return _ZenritixErrorsBean;
            }
            set { _ZenritixErrorsBean = value; }
        }

        static SubjectBean _SubjectBean;
        public static SubjectBean SubjectBean
        {
            get {
                if (_SubjectBean == null)
                    return _SubjectBean = new SubjectBean();
                else
                    return _SubjectBean;
            }
            set { _SubjectBean = value; }
        }

        static SubjectExamBean _SubjectExamBean;
        public static SubjectExamBean SubjectExamBean
        {
            get {
                if (_SubjectExamBean == null)
                    return _SubjectExamBean = new SubjectExamBean();
                else
                    return _SubjectExamBean;
            }
            set { _SubjectExamBean = value; }
        }

        static SubjectMegaBean _SubjectMegaBean;
        public static SubjectMegaBean SubjectMegaBean
        {
            get {
                if (_SubjectMegaBean == null)
                    return _SubjectMegaBean = new SubjectMegaBean();
                else
                    return _SubjectMegaBean;
            }
            set { _SubjectMegaBean = value; }
        }

        static VersionBean _VersionBean;
        public static VersionBean VersionBean
        {
            get {
                if (_VersionBean == null)
                    return _VersionBean = new VersionBean();
                else
                    return _VersionBean;
            }
            set { _VersionBean = value; }
        }

        /// <summary>
        /// Clearing with null and then reading yields a new QuestionBean built by its parameterless
        /// constructor, not the object that was cleared.
        /// </summary>
        static QuestionBean _QuestionBean;
        public static QuestionBean QuestionBean
        {
            get {
                if (_QuestionBean == null)
                    return _QuestionBean = new QuestionBean();
                else
                    return _QuestionBean;
            }
            set { _QuestionBean = value; }
        }

        static QuestionExamBean _QuestionExamBean;
        public static QuestionExamBean QuestionExamBean
        {
            get {
                if (_QuestionExamBean == null)
                    return _QuestionExamBean = new QuestionExamBean();
                else
                    return _QuestionExamBean;
            }
            set { _QuestionExamBean = value; }
        }

        static QuestionMegaBean _QuestionMegaBean;
        public static QuestionMegaBean QuestionMegaBean
        {
            get {
                if (_QuestionMegaBean == null)
                    return _QuestionMegaBean = new QuestionMegaBean();
                else
                    return _QuestionMegaBean;
            }
            set { _QuestionMegaBean = value; }
        }

        static QuizBean _QuizBean;
        public static QuizBean QuizBean
        {
            get {
                if (_QuizBean == null)
                    return _QuizBean = new QuizBean();
                else
                    return _QuizBean;
            }
            set { _QuizBean = value; }
        }

        static QuizTypeBean _QuizTypeBean;
        public static QuizTypeBean QuizTypeBean
        {
            get {
                if (_QuizTypeBean == null)
                    return _QuizTypeBean = new QuizTypeBean();
                else
                    return _QuizTypeBean;
            }
            set { _QuizTypeBean = value; }
        }

        static UserBean _UserBean;
        public static UserBean UserBean
        {
            get {
                if (_UserBean == null)
                    return _UserBean = new UserBean();
                else
                    return _UserBean;
            }
            set { _UserBean = value; }
        }

        static MegaQuizBean _MegaQuizBean;
        public static MegaQuizBean MegaQuizBean
        {
            get {
                // Reading MegaQuizBean does not create MegaQuizGroupBean or any other bean; each
                // is built only through its own getter.
                if (_MegaQuizBean == null)
                    return _MegaQuizBean = new MegaQuizBean();
                else
                    return _MegaQuizBean;
            }
            set { _MegaQuizBean = value; }
        }

        static MegaQuizGroupBean _MegaQuizGroupBean;
        public static MegaQuizGroupBean MegaQuizGroupBean
        {
            get {
                if (_MegaQuizGroupBean == null)
                    return _MegaQuizGroupBean = new MegaQuizGroupBean();
                else
                    return _MegaQuizGroupBean;
            }
            set { _MegaQuizGroupBean = value; }
        }

        static ExamQuizBean _ExamQuizBean;
        public static ExamQuizBean ExamQuizBean
        {
            get {
                if (_ExamQuizBean == null)
                    return _ExamQuizBean = new ExamQuizBean();
                else
                    return _ExamQuizBean;
            }
            set { _ExamQuizBean = value; }
        }

        static UserWebBean _UserWebBean;
        public static UserWebBean UserWebBean
        {
            get {
                if (_UserWebBean == null)
                    return _UserWebBean = new UserWebBean();
                else
                    return _UserWebBean;
            }
            set { _UserWebBean = value; }
        }

        static ExamBean _ExamBean;
        public static ExamBean ExamBean
        {
            get {
                // Like every accessor in this class, a set followed by a read returns exactly the
                // object that was set, and a read followed by a set drops the reference the class
                // held while leaving earlier readers with theirs.
                if (_ExamBean == null)
                    return _ExamBean = new ExamBean();
                else
                    return _ExamBean;
            }
            set { _ExamBean = value; }
        }
        #endregion
    }
}
