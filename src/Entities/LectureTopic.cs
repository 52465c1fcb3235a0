/*
 * Holds one lecture topic record. UnderLectureTopicId is an int, so 0 is its unset value.
 */
namespace Zenritix.Entities
{
    public class LectureTopic
    {
        public int LectureTopicId { get; set; }
        public string LectureTopicDescription { get; set; }
        public int UnderLectureTopicId { get; set; }
        public int LectureTopicSrNo { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
    }
}
