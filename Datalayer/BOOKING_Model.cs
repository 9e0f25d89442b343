using System;

namespace Datalayer
{
   /// <summary>
   /// One booking of a property by a user, linked to the transaction that paid for it.
   /// </summary>
   public class BOOKING_Model
    {
       public int BOOKING_ID { get; set; }
       public DateTime ARRIVAL_DATE { get; set; }
       public DateTime DEPATURE_DATE { get; set; }
       public int PROPERTY_ID { get; set; }
       public int TRANSACTION_ID { get; set; }
       public string COMMENT { get; set; }
       public int USER_ID { get; set; }
       public int LU_BOOKING_STATUS_ID { get; set; }
    }
}
