/*
 * Holds one quiz record: an id, a type id and a DateTime.
 */
using System;

namespace Zenritix.Entities
{
    public class Quiz
    {
        public int QuizId { get; set; }
        public int QuizTypeId { get; set; }
        public DateTime FinishedOn { get; set; }
    }
}
