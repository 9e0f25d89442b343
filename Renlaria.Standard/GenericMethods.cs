using System.Collections.Generic;
using Datalayer;

namespace Renlaria.Standard
{
    /// <summary>
    /// The app's state, shared by its pages and activities: the signed-in user, the property and
    /// dates being booked, and the booking reference.
    /// </summary>
    public static class GenericMethods
    {
        /// <summary>
        /// Zero while nobody is signed in.
        /// </summary>
        public static int USER_ID;
        public static PROPERTIES_Model PROPERTY_DETAILS;
        public static BOOKERDETAILS_model BOOKERDETAILS;
        public static MY_BOOKINGS_model SELECTED_BOOKING_DATA;
        public static List<MY_BOOKINGS_model> MY_BOOKING_DATA;
        public static string REFERENCE_NUMBER;
        public static bool LOGGED_OUT;
        public static string PHOTO_URL;
        public static string DISPLAY_NAME;
    }
}
