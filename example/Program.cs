/*
 * Creates one country, then a state under it, then a city under that state, chaining each insert's
 * returned id into the next record. It then prints three tables and a drop-down table. The HHmmss
 * suffix is added to every name and is also passed to each read call.
 */
using System;
using System.Data;
using Zenritix.BusinessAccess;
using Zenritix.CommonEnums;
using Zenritix.Entities;

namespace Zenritix.Example
{
    // Uses the library as a page would: saves a country, a state and a city, then prints the lists and a drop-down.
    public static class Program
    {
        public static void Main()
        {
            // The ZENRITIX_DB environment variable wins; the literal string is used only when that
            // variable is unset.
            BeanHelper.DBConnectionString = Environment.GetEnvironmentVariable("ZENRITIX_DB")
                ?? "Server=localhost;Database=zenritix;User ID=zenritix;Password=zenritix";
            // At 14:05:09 this gives "140509", so the country is named "India 140509"; two runs
            // within the same second produce the same names.
            string suffix = DateTime.Now.ToString("HHmmss");

            BeanHelper.CountryBean.objCountry = new Country { CountryName = "India " + suffix, ShortCode = "IN", IsActive = true };
            // The returned int becomes State.CountryId below, so the country must be inserted
            // before the state, and the state before the city.
            int countryId = BeanHelper.CountryBean.ExecuteData(ZenritixOperations.Insert);

            BeanHelper.StateBean.objState = new State { StateName = "Gujarat " + suffix, CountryId = countryId, IsActive = true };
            int stateId = BeanHelper.StateBean.ExecuteData(ZenritixOperations.Insert);

            BeanHelper.CityBean.objCity = new City { CityName = "Surat " + suffix, StateId = stateId, IsActive = true };
            int cityId = BeanHelper.CityBean.ExecuteData(ZenritixOperations.Insert);
            Console.WriteLine("Saved country {0}, state {1}, city {2}", countryId, stateId, cityId);

            // The same suffix used in the names is passed to every GetData and GetDropDown call.
            Print("Countries", BeanHelper.CountryBean.GetData(suffix));
            Print("States", BeanHelper.StateBean.GetData(suffix));
            Print("Cities", BeanHelper.CityBean.GetData(suffix));
            Print("City drop-down", BeanHelper.CityBean.GetDropDown(suffix));
        }

        static void Print(string title, DataTable table)
        {
            Console.WriteLine(title + ":");
            // Each row prints as its cell values joined by " | " and indented two spaces; an empty
            // table prints only the title line.
            foreach (DataRow row in table.Rows)
                Console.WriteLine("  " + string.Join(" | ", row.ItemArray));
        }
    }
}
