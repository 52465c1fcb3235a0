/*
 * Carries one state's values. Program sets CountryId from the country insert's returned id.
 */
namespace Zenritix.Entities
{
    public class State
    {
        public int StateId { get; set; }
        public string StateName { get; set; }
        public int CountryId { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
    }
}
