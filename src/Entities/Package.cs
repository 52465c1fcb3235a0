/*
 * Holds one package record. Price is a decimal, and IsActive defaults to false.
 */
namespace Zenritix.Entities
{
    public class Package
    {
        public int PackageId { get; set; }
        public string PackageName { get; set; }
        public decimal Price { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
    }
}
