/*
 * Holds one exam record. ExamAmount is a decimal and SrNo an int, both 0 until set.
 */
namespace Zenritix.Entities
{
    public class Exam
    {
        public int ExamId { get; set; }
        public string ExamName { get; set; }
        public string Description { get; set; }
        public int SrNo { get; set; }
        public decimal ExamAmount { get; set; }
        public string Instruction { get; set; }
        public int CreatedBy { get; set; }
    }
}
