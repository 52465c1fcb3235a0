/*
 * Carries one country's values; Program fills CountryName, ShortCode and IsActive for insert.
 */
namespace Zenritix.Entities
{
    public class Country
    {
        public int CountryId { get; set; }
        public string CountryName { get; set; }
        public string Description { get; set; }
        public string ShortCode { get; set; }
        public bool IsActive { get; set; }
    }
}
