/*
 * One price for one property under one renting type, with the property and renting type names
 * carried next to their keys.
 */
namespace Datalayer
{
   public class RENTING_OPTIONS_Model
    {
       public int RENTING_OPTIONS_ID { get; set; }
       public decimal PRICE { get; set; }
       public int LU_RENTING_TYPE_ID { get; set; }
       public int PROPERTY_ID { get; set; }
       public string PROPERTY_NAME { get; set; }
       public string RENTING_TYPE { get; set; }
    }
}
