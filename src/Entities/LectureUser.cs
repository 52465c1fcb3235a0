/*
 * Holds one lecture user's details as plain strings and two bools, both false by default.
 */
namespace Zenritix.Entities
{
    public class LectureUser
    {
        public int UserLectureId { get; set; }
        public string UserName { get; set; }
        public string EmailId { get; set; }
        public string MobileNo { get; set; }
        public string CollegeName { get; set; }
        public string Password { get; set; }
        public bool IsEmailVerified { get; set; }
        public bool IsActive { get; set; }
    }
}
