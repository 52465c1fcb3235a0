/*
 * Holds one user's details as plain properties. UserId is a long here.
 */
namespace Zenritix.Entities
{
    public class User
    {
        public long UserId { get; set; }
        public string UserName { get; set; }
        public string EmailId { get; set; }
        public string MobileNo { get; set; }
        public string Password { get; set; }
        public string RegisteredBy { get; set; }
        /// <summary>
        /// A bool, so a new instance starts as false until it is set.
        /// </summary>
        public bool IsActive { get; set; }
        public string CollegeName { get; set; }
        public string AcademicYear { get; set; }
    }
}
