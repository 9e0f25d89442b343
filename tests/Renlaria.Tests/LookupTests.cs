/*
 * Checks the data layer's lookup lists: adding, renaming and deleting rows, reading locations by
 * their parent, the fuzzy searches, and the placeholder row some lists put first. AddUpdateDelete
 * runs one add, read, rename, read, delete, read sequence for any model type. It is given
 * delegates for the calls and for reading a row's id and text, and BookingTests uses it as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Datalayer;
using Xunit;

namespace Renlaria.Tests
{
    public class LookupTests
    {
        private readonly Datalayer.Datalayer dl = new Datalayer.Datalayer();

        // Adds a row under a new text, renames it and deletes it, reading the list after each step.
        internal static void AddUpdateDelete<T>(Action<string> add, Func<List<T>> get, Func<T, int> id, Func<T, string> text,
            Action<int, string> update, Action<int> delete)
        {
            // A fresh name, so Single finds exactly the row this call adds; a second row with the
            // same text would make it throw.
            var name = Db.NewName();
            add(name);
            // The add delegate returns nothing, so the new id is found by its text in the list.
            int added = id(get().Single(m => text(m) == name));
            var renamed = Db.NewName();
            update(added, renamed);
            // The renamed row is found by its id, which shows the update changed that row rather
            // than adding another.
            Assert.Equal(renamed, text(get().Single(m => id(m) == added)));
            delete(added);
            // The list read after the delete no longer holds the id.
            Assert.DoesNotContain(get(), m => id(m) == added);
        }

        [Fact]
        public void LookupListsAreAddedUpdatedDeletedAndRead()
        {
            // Each of the four lookups runs the same sequence with its own model and id property.
            AddUpdateDelete(d => dl.Add_LU_USER_STATUS(new LU_USER_STATUS_Model { DESCRIPTION = d }), dl.Get_LU_USER_STATUS,
                m => m.LU_USER_STATUS_ID, m => m.DESCRIPTION,
                (i, d) => dl.Update_LU_USER_STATUS(new LU_USER_STATUS_Model { LU_USER_STATUS_ID = i, DESCRIPTION = d }),
                i => dl.Delete_LU_USER_STATUS(new LU_USER_STATUS_Model { LU_USER_STATUS_ID = i }));
            AddUpdateDelete(d => dl.Add_LU_RENTING_TYPE(new LU_RENTING_TYPE_Model { DESCRIPTION = d }), dl.Get_LU_RENTING_TYPE,
                m => m.LU_RENTING_TYPE_ID, m => m.DESCRIPTION,
                (i, d) => dl.Update_LU_RENTING_TYPE(new LU_RENTING_TYPE_Model { LU_RENTING_TYPE_ID = i, DESCRIPTION = d }),
                i => dl.Delete_LU_RENTING_TYPE(new LU_RENTING_TYPE_Model { LU_RENTING_TYPE_ID = i }));
            AddUpdateDelete(d => dl.Add_LU_PROPERTY_TYPE(new LU_PROPERTY_TYPE_Model { DESCRIPTION = d }), dl.Get_LU_PROPERTY_TYPE,
                m => m.LU_PROPERTY_TYPE_ID, m => m.DESCRIPTION,
                (i, d) => dl.Update_LU_PROPERTY_TYPE(new LU_PROPERTY_TYPE_Model { LU_PROPERTY_TYPE_ID = i, DESCRIPTION = d }),
                i => dl.Delete_LU_PROPERTY_TYPE(new LU_PROPERTY_TYPE_Model { LU_PROPERTY_TYPE_ID = i }));
            AddUpdateDelete(d => dl.Add_LU_PROPERTY_STATUS(new LU_PROPERTY_STATUS_Model { DESCRIPTION = d }), dl.Get_LU_PROPERTY_STATUS,
                m => m.LU_PROPERTY_STATUS_ID, m => m.DESCRIPTION,
                (i, d) => dl.Update_LU_PROPERTY_STATUS(new LU_PROPERTY_STATUS_Model { LU_PROPERTY_STATUS_ID = i, DESCRIPTION = d }),
                i => dl.Delete_LU_PROPERTY_STATUS(new LU_PROPERTY_STATUS_Model { LU_PROPERTY_STATUS_ID = i }));
        }

        [Fact]
        public void LocationsAreAddedUpdatedDeletedAndReadByParent()
        {
            // Countries have no parent; the locations below are linked to parent -7 and listed by
            // the same id, so the list read holds the new row.
            AddUpdateDelete(d => dl.Add_LU_COUNTRY(new LU_COUNTRY_Model { DESCRIPTION = d }), dl.Get_LU_COUNTRY,
                m => m.LU_COUNTRY_ID, m => m.DESCRIPTION,
                (i, d) => dl.Update_LU_COUNTRY(new LU_COUNTRY_Model { LU_COUNTRY_ID = i, DESCRIPTION = d }),
                i => dl.Delete_LU_COUNTRY(new LU_COUNTRY_Model { LU_COUNTRY_ID = i }));
            // Add_LU_PROVINCE and Add_LU_CITY take no parent, so each new row is linked to one here.
            AddUpdateDelete(d => { dl.Add_LU_PROVINCE(new LU_PROVINCE_Model { DESCRIPTION = d }); Seed.LinkProvince(-7, d); },
                () => dl.Get_LU_PROVINCE(-7), m => m.LU_PROVINCE_ID, m => m.DESCRIPTION,
                (i, d) => dl.Update_LU_PROVINCE(new LU_PROVINCE_Model { LU_PROVINCE_ID = i, DESCRIPTION = d }),
                i => dl.Delete_LU_PROVINCE(new LU_PROVINCE_Model { LU_PROVINCE_ID = i }));
            AddUpdateDelete(d => { dl.Add_LU_CITY(new LU_CITY_Model { DESCRIPTION = d }); Seed.LinkCity(-7, d); },
                () => dl.Get_LU_CITY(-7), m => m.LU_CITY_ID, m => m.DESCRIPTION,
                (i, d) => dl.Update_LU_CITY(new LU_CITY_Model { LU_CITY_ID = i, DESCRIPTION = d }),
                i => dl.Delete_LU_CITY(new LU_CITY_Model { LU_CITY_ID = i }));
            // Townships carry their city id in the model, so no linking is needed.
            AddUpdateDelete(d => dl.Add_LU_TOWNSHIPS(new LU_TOWNSHIPS_Model { DESCRIPTION = d, LU_CITY_ID = -7 }),
                () => dl.Get_LU_TOWNSHIPS(-7), m => m.LU_TOWNSHIPS_ID, m => m.DESCRIPTION,
                (i, d) => dl.Update_LU_TOWNSHIPS(new LU_TOWNSHIPS_Model { LU_TOWNSHIPS_ID = i, DESCRIPTION = d, LU_CITY_ID = -7 }),
                i => dl.Delete_LU_TOWNSHIPS(new LU_TOWNSHIPS_Model { LU_TOWNSHIPS_ID = i }));
        }

        [Fact]
        public void FuzzySearchesMatchTextInsideTheNameAndProvincesOnlyInCountryOne()
        {
            // The fresh key sits between words in each name, so a match shows the search finds
            // text inside a name and not only at its start.
            var key = Db.NewName();
            dl.Add_LU_PROVINCE(new LU_PROVINCE_Model { DESCRIPTION = "North " + key + " Cape" });
            // This province is linked to country 1 and the next one to country 2.
            Seed.LinkProvince(1, "North " + key + " Cape");
            dl.Add_LU_PROVINCE(new LU_PROVINCE_Model { DESCRIPTION = "South " + key });
            Seed.LinkProvince(2, "South " + key);
            dl.Add_LU_CITY(new LU_CITY_Model { DESCRIPTION = "Port " + key + " East" });
            dl.Add_LU_TOWNSHIPS(new LU_TOWNSHIPS_Model { DESCRIPTION = "Old " + key + " Town", LU_CITY_ID = 3 });

            // The fuzzy province search lists the placeholder and then only the country 1 match;
            // the country 2 province with the same key is left out.
            Assert.Equal(new[] { "Select Province...", "North " + key + " Cape" }, dl.Get_LU_PROVINCE_Fuzzy(key).Select(m => m.DESCRIPTION));
            // Reading country 2 by parent finds its own province and not the one linked to country
            // 1.
            Assert.Contains(dl.Get_LU_PROVINCE(2), m => m.DESCRIPTION == "South " + key);
            Assert.DoesNotContain(dl.Get_LU_PROVINCE(2), m => m.DESCRIPTION.Contains(key + " Cape"));
            // The city is found even though it is linked to nothing.
            Assert.Equal(new[] { "Select City...", "Port " + key + " East" }, dl.Get_LU_CITY_Fuzzy(key).Select(m => m.DESCRIPTION));
            var townships = dl.Get_LU_TOWNSHIPS_Fuzzy(key);
            Assert.Equal(new[] { "Select Township...", "Old " + key + " Town" }, townships.Select(m => m.DESCRIPTION));
            // The matched township keeps its city id.
            Assert.Equal(3, townships[1].LU_CITY_ID);
        }

        [Fact]
        public void ListsThatAddAPlaceholderStartWithItAndUserStatusesDoNot()
        {
            // Checks that the first entry is the placeholder with id 0.
            void Heads<T>(List<T> list, Func<T, int> id, Func<T, string> text, string placeholder)
            {
                Assert.Equal(0, id(list[0]));
                Assert.Equal(placeholder, text(list[0]));
            }
            Heads(dl.Get_LU_COUNTRY(), m => m.LU_COUNTRY_ID, m => m.DESCRIPTION, "Select Country...");
            // The lists read by parent start with a placeholder too.
            Heads(dl.Get_LU_PROVINCE(99), m => m.LU_PROVINCE_ID, m => m.DESCRIPTION, "Select Province...");
            Heads(dl.Get_LU_CITY(99), m => m.LU_CITY_ID, m => m.DESCRIPTION, "Select City...");
            Heads(dl.Get_LU_TOWNSHIPS(99), m => m.LU_TOWNSHIPS_ID, m => m.DESCRIPTION, "Select Township...");
            Heads(dl.Get_LU_RENTING_TYPE(), m => m.LU_RENTING_TYPE_ID, m => m.DESCRIPTION, "Select Renting Type...");
            Heads(dl.Get_LU_PROPERTY_TYPE(), m => m.LU_PROPERTY_TYPE_ID, m => m.DESCRIPTION, "Select Property Type...");
            Heads(dl.Get_LU_PROPERTY_STATUS(), m => m.LU_PROPERTY_STATUS_ID, m => m.DESCRIPTION, "Select Property Status...");
            // One status is added so the list is not empty, and then none of its entries has id 0,
            // so this list has no placeholder.
            dl.Add_LU_USER_STATUS(new LU_USER_STATUS_Model { DESCRIPTION = "Active" });
            Assert.DoesNotContain(dl.Get_LU_USER_STATUS(), m => m.LU_USER_STATUS_ID == 0);
        }
    }
}
