/*
 * Holds one user role as an id, a name and a description.
 */
namespace Zenritix.Entities
{
    public class UserRole
    {
        public int UserRoleId { get; set; }
        public string UserRoleName { get; set; }
        public string UserRoleDesc { get; set; }
    }
}
