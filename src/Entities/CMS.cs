/*
 * Holds one CMS record as plain settable properties with no logic.
 */
namespace Zenritix.Entities
{
    public class CMS
    {
        public int CMSId { get; set; }
        public string CMSName { get; set; }
        public string CMSContent { get; set; }
        public int CreatedBy { get; set; }
    }
}
