namespace Datalayer
{
   /// <summary>
   /// One row of a user's booking list, every value as text.
   /// </summary>
   public class MY_BOOKINGS_model
    {
       public string PROPERTY_NAME { get; set; }
       public string BOOKING_DATE { get; set; }
       public string ARRIVAL_DATE { get; set; }
       public string DEPATURE_DATE { get; set; }
       public string REFERENCE { get; set; }
       public string COORDINATES { get; set; }
    }
}
