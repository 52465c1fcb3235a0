/*
 * Holds seven bool permissions for one menu name and role, each false by default.
 */
namespace Zenritix.Entities
{
    public class UserRights
    {
        public int UserRoleId { get; set; }
        public string MenuName { get; set; }
        public bool IsView { get; set; }
        public bool IsSave { get; set; }
        public bool IsUpdate { get; set; }
        public bool IsDelete { get; set; }
        public bool IsExport { get; set; }
        public bool IsPrint { get; set; }
        public bool IsDownload { get; set; }
    }
}
