/*
 * Provides the shared database setup and the helpers the bean tests use. The db collection makes
 * xUnit build one DatabaseFixture, which sets the static connection string on BeanHelper, before
 * the classes marked with that collection run. Check.Fresh makes unique names so repeated runs do
 * not collide, Check.Has searches a result table by text, and Check.Cycle drives one bean from
 * insert to delete, asserting each step.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using Zenritix.BusinessAccess;
using Zenritix.CommonEnums;

namespace Zenritix.BusinessAccess.Tests
{
    /// <summary>
    /// The class is never instantiated by the tests; xUnit reads its attribute and interface to
    /// share one DatabaseFixture across the collection.
    /// </summary>
    [CollectionDefinition("db")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }

    /// <summary>Points BeanHelper at the local database (env ZENRITIX_DB overrides it).</summary>
    public class DatabaseFixture
    {
        public DatabaseFixture()
        {
            // The environment variable wins when set; otherwise a local server with fixed
            // credentials is used.
            BeanHelper.DBConnectionString = Environment.GetEnvironmentVariable("ZENRITIX_DB")
                ?? "Server=localhost;Database=zenritix;User ID=zenritix;Password=zenritix";
        }
    }

    public static class Check
    {
        public static string Fresh(string prefix)
        {
            // Takes the first 10 of the 32 hex digits of a new GUID, so Fresh("N") yields an
            // 11-character name.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        public static bool Has(DataTable table, string column, object value)
        {
            // Both sides go through Convert.ToString, so an int id matches a column of any numeric
            // type that prints the same digits.
            return table.Rows.Cast<DataRow>().Any(r => Convert.ToString(r[column]) == Convert.ToString(value));
        }

        /// <summary>
        /// Save, read back, list, drop-down, exists, update and delete through one bean, as a page does.
        /// </summary>
        public static void Cycle(Func<ZenritixOperations, int> execute, Action<int> setId, Action<string> setName,
            Func<int, DataTable> read, string nameColumn, Func<string, DataTable> list = null,
            Func<string, DataTable> dropDown = null, string label = null, Func<int, string, bool> exists = null,
            Action<int, string> more = null, string name = null)
        {
            name = name ?? Fresh("N");
            // Clears any id left on the entity object before the insert.
            setId(0);
            setName(name);
            int id = execute(ZenritixOperations.Insert);
            Assert.True(id > 0);
            Assert.Equal(name, read(id).Rows[0][nameColumn]);
            if (list != null)
                Assert.True(Has(list(name), read(id).Columns[0].ColumnName, id));
            if (dropDown != null)
            {
                DataTable items = dropDown(name);
                // A drop-down must start with a value-0 row carrying the label, followed by the
                // new row as value and text.
                Assert.Equal("0", Convert.ToString(items.Rows[0][0]));
                Assert.Equal(label, items.Rows[0][1]);
                Assert.Equal(id, Convert.ToInt32(items.Rows[1][0]));
                Assert.Equal(name, items.Rows[1][1]);
            }
            if (exists != null)
            {
                Assert.True(exists(0, name));
                // Passing the row's own id must not count as a clash, which is what lets an edit
                // keep its unchanged name.
                Assert.False(exists(id, name));
            }
            if (more != null)
                more(id, name);
            setId(id);
            // The update sends the same id with the name plus a trailing u, so a name N… becomes
            // N…u.
            setName(name + "u");
            // Update and delete both return the id of the row they acted on.
            Assert.Equal(id, execute(ZenritixOperations.Update));
            Assert.Equal(name + "u", read(id).Rows[0][nameColumn]);
            Assert.Equal(id, execute(ZenritixOperations.Delete));
            // After delete, reading by id returns no rows at all.
            Assert.Equal(0, read(id).Rows.Count);
        }
    }
}
