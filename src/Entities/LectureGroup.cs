/*
 * Holds one lecture group as an id and a name.
 */
namespace Zenritix.Entities
{
    public class LectureGroup
    {
        public int LectureGroupId { get; set; }
        public string LectureGroupName { get; set; }
    }
}
