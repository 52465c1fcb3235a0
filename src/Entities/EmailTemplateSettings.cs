/*
 * Holds one email template record. EmailTemplateType is a plain int, defaulting to 0.
 */
namespace Zenritix.Entities
{
    public class EmailTemplateSettings
    {
        public int EmailTemplateId { get; set; }
        public int EmailTemplateType { get; set; }
        public string ViewName { get; set; }
        public string EmailTemplate { get; set; }
        public int CreatedBy { get; set; }
    }
}
