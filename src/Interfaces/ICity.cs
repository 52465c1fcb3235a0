namespace Zenritix.Interfaces
{
    // No caller calls a bean through this interface: it has no members.
    public interface ICity
    {
    }
}
