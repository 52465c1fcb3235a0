/*
 * Runs the country, state and city beans through Check.Cycle and checks two extra reads: a
 * country's short code and the list of all states. A last test saves a city name holding an
 * apostrophe and checks it is read back and matched exactly.
 */
using Xunit;
using Zenritix.BusinessAccess;
using Zenritix.Entities;

namespace Zenritix.BusinessAccess.Tests
{
    [Collection("db")]
    public class LocationTests
    {
        [Fact]
        public void Country()
        {
            var bean = BeanHelper.CountryBean;
            // ShortCode and IsActive stay fixed through insert and update.
            bean.objCountry = new Country { ShortCode = "ZX", IsActive = true };
            Check.Cycle(bean.ExecuteData, id => bean.objCountry.CountryId = id, n => bean.objCountry.CountryName = n,
                bean.GetData, "CountryName", bean.GetData, bean.GetDropDown, "--Select Country--", bean.IsCountryExist);
        }

        [Fact]
        public void State()
        {
            var bean = BeanHelper.StateBean;
            // The state hangs under country id 1, and the city in the next test under state id 1.
            bean.objState = new State { CountryId = 1, IsActive = true };
            Check.Cycle(bean.ExecuteData, id => bean.objState.StateId = id, n => bean.objState.StateName = n,
                bean.GetData, "StateName", bean.GetData, bean.GetDropDown, "--Select State--", bean.IsStateExist);
        }

        [Fact]
        public void City()
        {
            var bean = BeanHelper.CityBean;
            bean.objCity = new City { StateId = 1, IsActive = true };
            Check.Cycle(bean.ExecuteData, id => bean.objCity.CityId = id, n => bean.objCity.CityName = n,
                bean.GetData, "CityName", bean.GetData, bean.GetDropDown, "--Select City--", bean.IsCityExist);
        }

        [Fact]
        public void CountryCodeAndStatesOfAllCountriesAreRead()
        {
            var country = BeanHelper.CountryBean;
            country.objCountry = new Country { CountryName = Check.Fresh("C"), ShortCode = "QQ" };
            int countryId = country.ExecuteData(CommonEnums.ZenritixOperations.Insert);
            // ShortCode comes back in a column named CountryCode.
            Assert.Equal("QQ", country.GetData(countryId).Rows[0]["CountryCode"]);

            var state = BeanHelper.StateBean;
            state.objState = new State { StateName = Check.Fresh("S"), CountryId = countryId };
            // The new state sits under the country just inserted, and GetAllData must include it.
            int stateId = state.ExecuteData(CommonEnums.ZenritixOperations.Insert);
            Assert.True(Check.Has(state.GetAllData(), "StateId", stateId));
        }

        [Fact]
        public void ExecTextKeepsAQuoteInTheValue()
        {
            var bean = BeanHelper.CityBean;
            string name = Check.Fresh("O'Fallon");
            bean.objCity = new City { CityName = name, StateId = 1 };
            int id = bean.ExecuteData(CommonEnums.ZenritixOperations.Insert);
            Assert.Equal(name, bean.GetData(id).Rows[0]["CityName"]);
            Assert.True(bean.IsCityExist(0, name));
            // The name match is exact: an extra apostrophe gives no match.
            Assert.False(bean.IsCityExist(0, name + "'"));
        }
    }
}
