/*
 * Holds a named section with FromQuestion and ToQuestion ints; nothing here checks their order.
 */
namespace Zenritix.Entities
{
    public class ExamSubjectSection
    {
        public int ExamSubjectSectionId { get; set; }
        public int ExamId { get; set; }
        public int SubjectId { get; set; }
        public string SectionName { get; set; }
        public int FromQuestion { get; set; }
        public int ToQuestion { get; set; }
    }
}
