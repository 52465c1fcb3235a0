/*
 * Holds connection details as separate settable strings. Only ID is numeric, defaulting to 0.
 */
namespace Zenritix.Entities
{
    public class DBConnections
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string Authentication { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
        public string DatabaseName { get; set; }
    }
}
