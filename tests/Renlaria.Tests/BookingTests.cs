/*
 * Checks the data layer's booking, cash payment, system URL, user profile and hashing calls
 * against the real database, reading back what they wrote with plain SQL through Db. Each test
 * makes its own user and property with fresh names, so rows from other tests do not match its
 * queries.
 */
using System;
using Datalayer;
using Xunit;

namespace Renlaria.Tests
{
    public class BookingTests
    {
        private readonly Datalayer.Datalayer dl = new Datalayer.Datalayer();

        /// <summary>
        /// Adds a user with a fresh Google id and returns the id that Add_Update_USERS gives back.
        /// </summary>
        public static int NewUser(Datalayer.Datalayer dl) =>
            dl.Add_Update_USERS(new USERS_Model { FIRSTNAME = "Sam", LASTNAME = "Lee", EMAIL = "sam@example.com", GOOGLE_ID = Db.NewName() });

        [Fact]
        public void BookingsAreInsertedThenUpdatedAndListedForTheirUser()
        {
            var key = Db.NewName();
            int property = Seed.AddProperty(dl, key, 350m);
            int user = NewUser(dl);
            var booking = new BOOKING_Model { ARRIVAL_DATE = new DateTime(2027, 1, 10), DEPATURE_DATE = new DateTime(2027, 1, 12),
                PROPERTY_ID = property, TRANSACTION_ID = 77, USER_ID = user, LU_BOOKING_STATUS_ID = 3 };
            // A booking with no BOOKING_ID is inserted.
            dl.Add_Update_BOOKING(booking);

            // Each row carries the property's name, the reference GAR followed by the transaction
            // id, and the seeded coordinates.
            var mine = Assert.Single(dl.Getmybookings(user));
            Assert.Equal(("Property " + key, "GAR77", "-26.2, 28.04"), (mine.PROPERTY_NAME, mine.REFERENCE, mine.COORDINATES));
            // Dates come back as text, in the form DateTime.ToString gives.
            Assert.Equal(new DateTime(2027, 1, 10).ToString(), mine.ARRIVAL_DATE);
            Assert.Equal(new DateTime(2027, 1, 12).ToString(), mine.DEPATURE_DATE);
            // BOOKING_DATE is stamped when the row is written, so it falls within the last day.
            Assert.True(DateTime.Parse(mine.BOOKING_DATE) > DateTime.Now.AddDays(-1));

            // With its BOOKING_ID set, saving the same model again updates that row instead of
            // adding one, so the list still holds a single booking, now GAR78.
            booking.BOOKING_ID = Convert.ToInt32(Db.Renlaria("SELECT BOOKING_ID FROM BOOKING WHERE USER_ID = @u", ("@u", user)));
            booking.TRANSACTION_ID = 78;
            dl.Add_Update_BOOKING(booking);
            Assert.Equal("GAR78", Assert.Single(dl.Getmybookings(user)).REFERENCE);
            // An unknown user has no bookings.
            Assert.Empty(dl.Getmybookings(-1));
        }

        [Fact]
        public void CashPaymentWritesACompletedTransactionThenTheBookingWithItsId()
        {
            int property = Seed.AddProperty(dl, Db.NewName(), 250m);
            int user = NewUser(dl);
            var booking = new BOOKING_Model { ARRIVAL_DATE = new DateTime(2027, 2, 1), DEPATURE_DATE = new DateTime(2027, 2, 3),
                PROPERTY_ID = property, USER_ID = user, LU_BOOKING_STATUS_ID = 3 };

            // Returns the new transaction id as text; the booking model carries no transaction id,
            // so this call writes the link.
            string id = dl.CashPaymentProcessing(new PROPERTIES_Model { PROPERTY_ID = property, PROPOSED_RENTAL_PRICE = 250m }, booking);

            // The transaction is written with status 3 and the property's price as its amount, and
            // the booking gets the same status.
            Assert.Equal(3, Convert.ToInt32(Db.Scalar("SUBSCRIPTIONS_DB", "SELECT LU_TRANSACTION_STATUS_ID FROM TRANSACTIONS WHERE TRANSACTIONS_ID = @t", ("@t", id))));
            Assert.Equal(250m, Db.Scalar("SUBSCRIPTIONS_DB", "SELECT AMOUNT FROM TRANSACTIONS WHERE TRANSACTIONS_ID = @t", ("@t", id)));
            Assert.Equal(3, Convert.ToInt32(Db.Renlaria("SELECT LU_BOOKING_STATUS_ID FROM BOOKING WHERE TRANSACTION_ID = @t AND USER_ID = @u",
                ("@t", id), ("@u", user))));
        }

        [Fact]
        public void CashPaymentOfAZeroPriceWritesNothing()
        {
            object transactions = Db.Transactions();
            int user = NewUser(dl);

            // Property 1 does not have to exist: the zero price stops the call before anything is
            // written.
            string id = dl.CashPaymentProcessing(new PROPERTIES_Model { PROPERTY_ID = 1, PROPOSED_RENTAL_PRICE = 0 }, new BOOKING_Model { USER_ID = user });

            // An empty id marks the refused payment.
            Assert.Equal("", id);
            Assert.Equal(transactions, Db.Transactions());
            Assert.Empty(dl.Getmybookings(user));
        }

        [Fact]
        public void SystemUrlIsReadById()
        {
            // Written directly with SQL, then read back by its id.
            Db.Renlaria("INSERT INTO SYSTEM_URL (SYSTEM_ID, URL) VALUES (@i, @u)", ("@i", 1003), ("@u", "http://127.0.0.1/renlaria"));
            Assert.Equal("http://127.0.0.1/renlaria", dl.GetSystemURL(1003));
        }

        [Fact]
        public void UserProfilesAreAddedUpdatedDeletedAndRead()
        {
            // The profile's bank name is the text that the shared add, rename and delete check
            // looks for.
            LookupTests.AddUpdateDelete(d => dl.Add_USER_PROFILE(new USER_PROFILE_Model { BANK_NAME = d, ACCOUNT_NUMBER = "1234", ADD_USER_ID = 5 }),
                dl.Get_USER_PROFILE, m => m.USER_PROFILE_ID, m => m.BANK_NAME,
                (i, d) => dl.Update_USER_PROFILE(new USER_PROFILE_Model { USER_PROFILE_ID = i, BANK_NAME = d, ACCOUNT_NUMBER = "1234", ADD_USER_ID = 5 }),
                i => dl.Delete_USER_PROFILE(new USER_PROFILE_Model { USER_PROFILE_ID = i }));
        }

        [Fact]
        public void CreateMD5GivesTheLowercaseHexHash()
        {
            // Compared with a fixed digest of 32 lowercase hex characters.
            Assert.Equal("5d41402abc4b2a76b9719d911017c592", Datalayer.Datalayer.CreateMD5("hello"));
        }
    }
}
