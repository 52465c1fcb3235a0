/*
 * Names three operations, which take the implicit values 0, 1 and 2.
 */
namespace Zenritix.CommonEnums
{
    public enum ZenritixOperations
    {
        Insert,
        Update,
        Delete
    }
}
