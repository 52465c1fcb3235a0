/*
 * Links a quiz type to a subject with an order and a question count.
 */
namespace Zenritix.Entities
{
    public class QuizType_Subject
    {
        public int QuizType_SubjectId { get; set; }
        /// <summary>
        /// Typed long here but int on QuizType, so copying this value back needs an explicit cast.
        /// </summary>
        public long QuizTypeId { get; set; }
        public int SrNo { get; set; }
        public int SubjectId { get; set; }
        public int TotalQuestion { get; set; }
    }
}
