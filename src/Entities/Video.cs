/*
 * Holds one video record as plain properties. LectureTopicId is an int defaulting to 0.
 */
namespace Zenritix.Entities
{
    public class Video
    {
        public int VideoId { get; set; }
        public int SrNo { get; set; }
        public int LectureTopicId { get; set; }
        /// <summary>
        /// AttachType is a free string; nothing here limits which values VideoURL may pair with.
        /// </summary>
        public string AttachType { get; set; }
        public string VideoURL { get; set; }
        public string VideoDescription { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public string AvailableTo { get; set; }
    }
}
