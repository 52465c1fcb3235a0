/*
 * Holds one mega quiz group as an id and a name.
 */
namespace Zenritix.Entities
{
    public class MegaQuizGroup
    {
        public int MegaQuizGroupId { get; set; }
        public string MegaQuizGroupName { get; set; }
    }
}
