/*
 * Exercises the property side of the data layer against the database. A property seeded with its
 * lookup chain is read back both as details and in the listing, then rated, updated and deleted.
 * Null columns, images, ratings and renting options are each checked on their own. Every test
 * writes its rows under a fresh name or fixed ids and reads them back through the same Datalayer,
 * so each assertion depends on what earlier calls in that test wrote.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Datalayer;
using Xunit;

namespace Renlaria.Tests
{
    public class PropertyTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so every test gets its own
        /// Datalayer.
        /// </summary>
        private readonly Datalayer.Datalayer dl = new Datalayer.Datalayer();

        /// <summary>
        /// Lists properties with an empty parameter list, so no search filter applies, and picks
        /// the one with this id; Single throws if it is missing or appears twice.
        /// </summary>
        private PROPERTIES_Model Listed(int id) => dl.Get_PROPERTIES(new List<AdvanceSearchParameters>()).Single(p => p.PROPERTY_ID == id);

        [Fact]
        public void PropertiesAreAddedWithImagesListedWithLookupNamesAndRatingUpdatedAndDeleted()
        {
            var key = Db.NewName();
            // Two image names are passed so the details can be checked for both, in the order they
            // were given.
            int id = Seed.AddProperty(dl, key, 350m, "front", "back");

            var details = dl.Get_Property_Details(id);
            Assert.Equal("Property " + key, details.SelectEntity.PROPERTY_NAME);
            Assert.Equal(new[] { "front", "back" }, details.PropertyImages.Select(i => i.PROPERTY_IMAGE_NAME));
            // The seed adds images without a property id, so this shows Add_PROPERTIES sets the
            // new id on each one.
            Assert.All(details.PropertyImages, i => Assert.Equal(id, i.PROPERTY_ID));

            dl.Add_PROPERTY_RATING(new PROPERTY_RATING_Model { PROPERTY_ID = id, RATING = 3, USER_ID = key, COMMENT = "fine" });
            dl.Add_PROPERTY_RATING(new PROPERTY_RATING_Model { PROPERTY_ID = id, RATING = 5, USER_ID = key, COMMENT = "great" });
            var listed = Listed(id);
            // Two ratings of 3 and 5 list as 4, their mean: (3 + 5) / 2 = 4.
            Assert.Equal(4, listed.RATING);
            Assert.Equal(350m, listed.PROPOSED_RENTAL_PRICE);
            // Each lookup name the seed added is joined onto the listing row, compared here in the
            // order of the seed's prefixes.
            Assert.Equal(new[] { "Daily", "Open", "Garage", "Township", "City", "Province", "Country" }.Select(n => n + " " + key),
                new[] { listed.LU_RENTING_TYPE, listed.LU_PROPERTY_STATUS, listed.LU_PROPERTY_TYPE, listed.LU_TOWNSHIPS_NAME,
                    listed.LU_CITY_NAME, listed.LU_PROVINCE_NAME, listed.LU_COUNTRY_NAME });

            details.SelectEntity.PROPERTY_NAME = "Renamed " + key;
            // The new image list holds only "side", and the read below finds just that one, so the
            // update replaces the image set rather than adding to it.
            details.PropertyImages = new List<PROPERTY_IMAGES_Model> { new PROPERTY_IMAGES_Model { PROPERTY_IMAGE_NAME = "side" } };
            dl.Update_PROPERTIES(details);
            var updated = dl.Get_Property_Details(id);
            Assert.Equal("Renamed " + key, updated.SelectEntity.PROPERTY_NAME);
            // The township is still resolved by name after the update.
            Assert.Equal("Township " + key, updated.SelectEntity.LU_TOWNSHIPS_NAME);
            Assert.Equal("side", Assert.Single(updated.PropertyImages).PROPERTY_IMAGE_NAME);

            // Deleting also removes the images: the property leaves its owner's list and its
            // details come back with none.
            dl.Delete_PROPERTIES(details.SelectEntity);
            Assert.Empty(dl.Get_USER_PROPERTIES(key));
            Assert.Empty(dl.Get_Property_Details(id).PropertyImages);
        }

        [Fact]
        public void NullColumnsAreReadAsEmptyOrZeroAndANullApprovedDateStaysNull()
        {
            var key = Db.NewName();
            dl.Add_PROPERTIES(new PROPERTY_DETAILS_Model
            {
                SelectEntity = new PROPERTIES_Model { PROPERTY_NAME = "Bare " + key, LU_TOWNSHIPS_NAME = "Nowhere " + key, USER_ID = key,
                    COMMENT = null, DEFAULT_IMAGE = null },
            });
            int id = dl.Get_USER_PROPERTIES(key).Single().PROPERTY_ID;

            var listed = Listed(id);
            // The unmatched township leaves its id 0 and every name in its chain empty, no ratings
            // give a RATING of 0, and null COMMENT and DEFAULT_IMAGE read as empty strings.
            Assert.Equal((0, "", "", 0, "", ""), (listed.LU_TOWNSHIPS_ID, listed.LU_TOWNSHIPS_NAME, listed.LU_COUNTRY_NAME, listed.RATING,
                listed.COMMENT, listed.DEFAULT_IMAGE));
            Assert.Null(listed.APPROVED_DATE);
            var details = dl.Get_Property_Details(id);
            Assert.Null(details.SelectEntity.APPROVED_DATE);
            Assert.Empty(details.PropertyImages);

            // Once a date is set and saved, it reads back unchanged.
            details.SelectEntity.APPROVED_DATE = new DateTime(2026, 3, 1);
            dl.Update_PROPERTIES(details);
            Assert.Equal(new DateTime(2026, 3, 1), dl.Get_Property_Details(id).SelectEntity.APPROVED_DATE);
        }

        [Fact]
        public void PropertyImagesAreAddedUpdatedDeletedAndRead()
        {
            // Hands the helper delegates to add by name, read all, pick the id, pick the name,
            // update by id and delete by id.
            LookupTests.AddUpdateDelete(
                d => dl.Add_PROPERTY_IMAGES(new PROPERTY_IMAGES_Model { PROPERTY_IMAGE_NAME = d, PROPERTY_IMAGE_EXTENSION = ".png", PROPERTY_ID = -5 }),
                dl.Get_PROPERTY_IMAGES, m => m.PROPERTY_IMAGES_ID, m => m.PROPERTY_IMAGE_NAME,
                (i, d) => dl.Update_PROPERTY_IMAGES(new PROPERTY_IMAGES_Model { PROPERTY_IMAGES_ID = i, PROPERTY_IMAGE_NAME = d, PROPERTY_ID = -5 }),
                i => dl.Delete_PROPERTY_IMAGES(new PROPERTY_IMAGES_Model { PROPERTY_IMAGES_ID = i }));
        }

        [Fact]
        public void RatingsAreAddedAndReadByProperty()
        {
            dl.Add_PROPERTY_RATING(new PROPERTY_RATING_Model { PROPERTY_ID = -6, RATING = 4, USER_ID = "u1", BOOKING_ID = 9, COMMENT = "quiet" });
            var rating = Assert.Single(dl.Get_PROPERTY_RATING_byid(-6));
            // RATING reads back as a float, so 4 is compared as 4f.
            Assert.Equal((-6, 4f, "u1", 9, "quiet"), (rating.PROPERTY_ID, rating.RATING, rating.USER_ID, rating.BOOKING_ID, rating.COMMENT));
        }

        [Fact]
        public void RentingOptionsAreKeptPerOwnerAndLabelledWithTypeAndPrice()
        {
            var key = Db.NewName();
            int id = Seed.AddProperty(dl, key, 350m);
            // Reuses the renting type the seed created, so the option's labels carry this key.
            int type = Listed(id).LU_RENTING_TYPE_ID;
            dl.Add_RENTING_OPTIONS(new RENTING_OPTIONS_Model { PRICE = 350m, LU_RENTING_TYPE_ID = type, PROPERTY_ID = id });

            // Options are read by owner user id, which here is the key the property was saved
            // under.
            var option = Assert.Single(dl.Get_RENTING_OPTIONS(key));
            Assert.Equal(("Property " + key, "Daily " + key, 350m), (option.PROPERTY_NAME, option.RENTING_TYPE, option.PRICE));
            // The pricing label joins the type name and the price with two decimals: 350m gives
            // "Daily <key> 350.00".
            Assert.Equal("Daily " + key + " 350.00", Assert.Single(dl.GetRenting_Pricing_Options(id)).RENTING_TYPE);

            option.PRICE = 400m;
            dl.Update_RENTING_OPTIONS(option);
            // The changed price is seen through the pricing read, not only the owner read.
            Assert.Equal(400m, Assert.Single(dl.GetRenting_Pricing_Options(id)).PRICE);
            dl.Delete_RENTING_OPTIONS(option);
            Assert.Empty(dl.Get_RENTING_OPTIONS(key));
        }
    }
}
