/*
 * Holds one terms record as an id and a remarks string.
 */
namespace Zenritix.Entities
{
    public class TermsCondition
    {
        public int TermsId { get; set; }
        public string Remarks { get; set; }
    }
}
