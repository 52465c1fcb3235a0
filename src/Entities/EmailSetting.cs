/*
 * Holds SMTP settings as plain settable properties with no validation.
 */
namespace Zenritix.Entities
{
    public class EmailSetting
    {
        public int EmailSettingsId { get; set; }
        public string EmailId { get; set; }
        public int CmpId { get; set; }
        public string SMTPServer { get; set; }
        public string SMTPUserName { get; set; }
        public string SMTPPassword { get; set; }
        /// <summary>
        /// Defaults to 0 and EnableSSL to false until set; nothing here checks the port range.
        /// </summary>
        public int SMTPPort { get; set; }
        public bool EnableSSL { get; set; }
        public int LoginId { get; set; }
    }
}
