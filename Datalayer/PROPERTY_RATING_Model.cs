/*
 * Rating entry tying a user's comment and score to a property and to a booking.
 */
namespace Datalayer
{
    public class PROPERTY_RATING_Model
    {
        public int PROPERTY_RATING_ID { get; set; }
        public string COMMENT { get; set; }
        public int PROPERTY_ID { get; set; }
        /// <summary>
        /// float, so fractional scores such as 4.5 can be held.
        /// </summary>
        public float RATING { get; set; }
        public string USER_ID { get; set; }
        public  int BOOKING_ID { get; set; }

    }
}
