/*
 * Holds per-subject exam settings as plain properties without validation.
 */
using System;

namespace Zenritix.Entities
{
    public class ExamSubject
    {
        public int ExamSubjectId { get; set; }
        public int ExamId { get; set; }
        public int SubjectId { get; set; }
        public int TotalAttempt { get; set; }
        /// <summary>
        /// A DateTime value type, so an unset instance holds DateTime.MinValue rather than null.
        /// </summary>
        public DateTime ExamDate { get; set; }
        /// <summary>
        /// RightAnswer and WrongAnswer are decimals, so fractional values are kept exactly as
        /// given.
        /// </summary>
        public decimal RightAnswer { get; set; }
        public decimal WrongAnswer { get; set; }
        public int ExamMinute { get; set; }
        public int ExamQuestions { get; set; }
        public string StartInstruction { get; set; }
        public bool IsFree { get; set; }
        /// <summary>
        /// A free string, like the same-named property on Notes, MegaQuiz and Video.
        /// </summary>
        public string AvailableTo { get; set; }
        public int UserId { get; set; }
        public int ExamGroupId { get; set; }
    }
}
