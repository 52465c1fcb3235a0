/*
 * Holds one help entry, with a question, its answer and an active flag.
 */
namespace Zenritix.Entities
{
    public class Help
    {
        public int HelpId { get; set; }
        public string HelpQuestion { get; set; }
        public string HelpAnswer { get; set; }
        public bool IsActive { get; set; }
    }
}
