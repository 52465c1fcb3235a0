/*
 * Holds one question with four option strings and several bool flags, all false by default.
 */
namespace Zenritix.Entities
{
    public class Question
    {
        public int QuestionId { get; set; }
        public int SubjectId { get; set; }
        public bool IsImage { get; set; }
        public string ImageURL { get; set; }
        public int TopicId { get; set; }
        public string QuestionText { get; set; }
        public string Option1 { get; set; }
        public string Option2 { get; set; }
        public string Option3 { get; set; }
        public string Option4 { get; set; }
        /// <summary>
        /// A separate string from Option1 through Option4; nothing in this class links its value to
        /// any option.
        /// </summary>
        public string RightAnswer { get; set; }
        public bool IsFreePaid { get; set; }
        public bool IsUserType { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public int UpdatedBy { get; set; }
        public int DeletedBy { get; set; }
    }
}
