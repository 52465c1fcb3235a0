/*
 * Holds one quiz type's settings. Factor and both prices are decimals.
 */
namespace Zenritix.Entities
{
    public class QuizType
    {
        public int QuizTypeId { get; set; }
        public string Category { get; set; }
        public string QuizTypeName { get; set; }
        public decimal Factor { get; set; }
        public int TotalQuestion { get; set; }
        public decimal QuizPrice { get; set; }
        public decimal QuizWinningPrice { get; set; }
        /// <summary>
        /// An int count; nothing here gives it a unit beyond its name.
        /// </summary>
        public int IntervalSecond { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
    }
}
