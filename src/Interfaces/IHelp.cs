/*
 * Declares an interface with no members; implementing it requires nothing.
 */
namespace Zenritix.Interfaces
{
    public interface IHelp
    {
    }
}
