/*
 * Plain lookup record pairing a booking status key with its description.
 */
namespace Datalayer
{
   public class LU_BOOKING_STATUS_Model
    {
       public int LU_BOOKING_STATUS_ID { get; set; }
       public string DESCRIPTION { get; set; }
    }
}
