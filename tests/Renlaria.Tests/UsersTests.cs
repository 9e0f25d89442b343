/*
 * Checks that Add_Update_USERS keys users on GOOGLE_ID: a second call with the same id returns the
 * same USER_ID and overwrites the first name instead of inserting a second row.
 */
using System;
using Datalayer;
using Xunit;

namespace Renlaria.Tests
{
    public class UsersTests
    {
        [Fact]
        public void AddUpdateUsersInsertsThenUpdatesByGoogleId()
        {
            var dl = new Datalayer.Datalayer();
            // A new GUID, so no earlier row shares this Google id.
            var googleId = Guid.NewGuid().ToString();

            int id = dl.Add_Update_USERS(new USERS_Model { FIRSTNAME = "Jane", LASTNAME = "Doe", EMAIL = "jane@example.com", GOOGLE_ID = googleId });
            int again = dl.Add_Update_USERS(new USERS_Model { FIRSTNAME = "Janet", LASTNAME = "Doe", EMAIL = "jane@example.com", GOOGLE_ID = googleId });

            Assert.True(id > 0);
            Assert.Equal(id, again);
            Assert.Equal("Janet", Db.Renlaria("SELECT FIRSTNAME FROM USERS WHERE USER_ID = @id", ("@id", id)));
            // COUNT(*) comes back as a long, hence 1L.
            Assert.Equal(1L, Db.Renlaria("SELECT COUNT(*) FROM USERS WHERE GOOGLE_ID = @g", ("@g", googleId)));
        }
    }
}
