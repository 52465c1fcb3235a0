/*
 * Holds one exam group as an id and a name.
 */
namespace Zenritix.Entities
{
    public class ExamGroup
    {
        public int ExamGroupId { get; set; }
        public string ExamGroupName { get; set; }
    }
}
