/*
 * Holds one topic record. UnderTopicId is an int, so 0 is its unset value.
 */
namespace Zenritix.Entities
{
    public class Topic
    {
        public int TopicId { get; set; }
        public string TopicDescription { get; set; }
        public int UnderTopicId { get; set; }
        public int TopicSrNo { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
    }
}
