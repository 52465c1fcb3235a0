/*
 * Declares an empty interface; a type can implement it with no members.
 */
namespace Zenritix.Interfaces
{
    public interface ILectureTopic
    {
    }
}
