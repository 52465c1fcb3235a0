/*
 * Carries one city's values; Program sets CityName, StateId and IsActive before inserting.
 */
namespace Zenritix.Entities
{
    public class City
    {
        public int CityId { get; set; }
        public string CityName { get; set; }
        public int StateId { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
    }
}
