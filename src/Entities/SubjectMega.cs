/*
 * Holds one subject record with three int user fields, each 0 until set.
 */
namespace Zenritix.Entities
{
    public class SubjectMega
    {
        public int SubjectId { get; set; }
        public string SubjectName { get; set; }
        public string Description { get; set; }
        public int SrNo { get; set; }
        public int CreatedBy { get; set; }
        public int UpdatedBy { get; set; }
        public int DeletedBy { get; set; }
    }
}
