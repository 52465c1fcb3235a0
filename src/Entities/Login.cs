/*
 * Holds one login record as plain properties. IsActive defaults to false, and every int defaults
 * to 0.
 */
namespace Zenritix.Entities
{
    public class Login
    {
        public int LoginId { get; set; }
        public int UserRoleId { get; set; }
        public string EmailId { get; set; }
        public string LoginName { get; set; }
        public string LoginPassword { get; set; }
        public bool IsActive { get; set; }
        public int SubjectId { get; set; }
        public int TopicId { get; set; }
    }
}
