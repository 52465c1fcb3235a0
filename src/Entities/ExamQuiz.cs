/*
 * Holds four int ids for one exam quiz record, each 0 by default.
 */
namespace Zenritix.Entities
{
    public class ExamQuiz
    {
        public int ExamQuizId { get; set; }
        public int ExamId { get; set; }
        public int UserId { get; set; }
        public int SubjectId { get; set; }
    }
}
