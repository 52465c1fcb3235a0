/*
 * Holds one notes group as an id and a name.
 */
namespace Zenritix.Entities
{
    public class NotesGroup
    {
        public int NotesGroupId { get; set; }
        public string NotesGroupName { get; set; }
    }
}
