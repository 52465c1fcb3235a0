/*
 * Holds one mega quiz schedule record as plain settable properties with no logic.
 */
using System;

namespace Zenritix.Entities
{
    public class MegaQuiz
    {
        public int MegaExamId { get; set; }
        public int SubjectId { get; set; }
        public string ExamType { get; set; }
        /// <summary>
        /// A DateTime value type, so it is DateTime.MinValue unless assigned.
        /// </summary>
        public DateTime ExamDate { get; set; }
        /// <summary>
        /// FromSrNo and ToSrNo are independent ints; nothing here keeps them ordered.
        /// </summary>
        public int FromSrNo { get; set; }
        public int ToSrNo { get; set; }
        public string AvailableTo { get; set; }
        public int MegaQuizGroupId { get; set; }
        public int TotalQuestion { get; set; }
        /// <summary>
        /// Seven separate string properties, not a collection, so code reading them must name each
        /// one.
        /// </summary>
        public string ContestOption1 { get; set; }
        public string ContestOption2 { get; set; }
        public string ContestOption3 { get; set; }
        public string ContestOption4 { get; set; }
        public string ContestOption5 { get; set; }
        public string ContestOption6 { get; set; }
        public string ContestOption7 { get; set; }
        public bool IsEveryDay { get; set; }
    }
}
