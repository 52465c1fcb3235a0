/*
 * Holds one notes record as plain properties. TopicId and NotesGroupId are ints that default to 0.
 */
namespace Zenritix.Entities
{
    public class Notes
    {
        public int NotesId { get; set; }
        public string NotesDescription { get; set; }
        public string Category { get; set; }
        public int TopicId { get; set; }
        public int SrNo { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public string AvailableTo { get; set; }
        public int NotesGroupId { get; set; }
    }
}
