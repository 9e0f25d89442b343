/*
 * Builds a country, province, city and township chain plus a renting type, status and property
 * type, then saves a property that points at them and returns its id. Each lookup id is taken from
 * the last entry of its list as the row just added. Province and city are linked to their parent
 * by an UPDATE before they are read back through that parent.
 */
using System;
using System.Collections.Generic;
using Datalayer;

namespace Renlaria.Tests
{
    // Adds, through the data layer, a property with its whole chain of lookups, each named after key.
    static class Seed
    {
        /// <summary>
        /// imageNames may be empty; each name becomes a .jpg image with no property id set.
        /// </summary>
        public static int AddProperty(Datalayer.Datalayer dl, string key, decimal price, params string[] imageNames)
        {
            dl.Add_LU_COUNTRY(new LU_COUNTRY_Model { DESCRIPTION = "Country " + key });
            dl.Add_LU_PROVINCE(new LU_PROVINCE_Model { DESCRIPTION = "Province " + key });
            dl.Add_LU_CITY(new LU_CITY_Model { DESCRIPTION = "City " + key });
            int country = dl.Get_LU_COUNTRY()[^1].LU_COUNTRY_ID;
            LinkProvince(country, "Province " + key);
            // Provinces are listed per country, so this one is found only after LinkProvince has
            // set its parent.
            int province = dl.Get_LU_PROVINCE(country)[^1].LU_PROVINCE_ID;
            LinkCity(province, "City " + key);
            // Likewise, the city must be linked to the province before Get_LU_CITY(province)
            // returns it; the township then takes that city's id.
            dl.Add_LU_TOWNSHIPS(new LU_TOWNSHIPS_Model { DESCRIPTION = "Township " + key, LU_CITY_ID = dl.Get_LU_CITY(province)[^1].LU_CITY_ID });
            dl.Add_LU_RENTING_TYPE(new LU_RENTING_TYPE_Model { DESCRIPTION = "Daily " + key });
            dl.Add_LU_PROPERTY_STATUS(new LU_PROPERTY_STATUS_Model { DESCRIPTION = "Open " + key });
            dl.Add_LU_PROPERTY_TYPE(new LU_PROPERTY_TYPE_Model { DESCRIPTION = "Garage " + key });

            var property = new PROPERTIES_Model
            {
                PROPERTY_NAME = "Property " + key,
                LATITUDE = "-26.2",
                LONGITUDE = "28.04",
                LU_RENTING_TYPE_ID = dl.Get_LU_RENTING_TYPE()[^1].LU_RENTING_TYPE_ID,
                LU_PROPERTY_STATUS_ID = dl.Get_LU_PROPERTY_STATUS()[^1].LU_PROPERTY_STATUS_ID,
                LU_PROPERTY_TYPE_ID = dl.Get_LU_PROPERTY_TYPE()[^1].LU_PROPERTY_TYPE_ID,
                LU_TOWNSHIPS_NAME = "Township " + key,
                PROPOSED_RENTAL_PRICE = price,
                USER_ID = key,
            };
            var images = new List<PROPERTY_IMAGES_Model>();
            foreach (var name in imageNames)
            {
                images.Add(new PROPERTY_IMAGES_Model { PROPERTY_IMAGE_NAME = name, PROPERTY_IMAGE_EXTENSION = ".jpg" });
            }
            dl.Add_PROPERTIES(new PROPERTY_DETAILS_Model { SelectEntity = property, PropertyImages = images });
            // Index 0 takes the first property listed for this owner as the one just added.
            return dl.Get_USER_PROPERTIES(key)[0].PROPERTY_ID;
        }

        // Add_LU_PROVINCE and Add_LU_CITY take no parent, so a test links the new row to one.
        public static void LinkProvince(int country, string description) =>
            Db.Renlaria("UPDATE LU_PROVINCE SET LU_COUNTRY_ID = @p WHERE DESCRIPTION = @d", ("@p", country), ("@d", description));

        /// <summary>
        /// Matches by description, so every city with that exact name gets the province.
        /// </summary>
        public static void LinkCity(int province, string description) =>
            Db.Renlaria("UPDATE LU_CITY SET LU_PROVINCE_ID = @p WHERE DESCRIPTION = @d", ("@p", province), ("@d", description));
    }
}
