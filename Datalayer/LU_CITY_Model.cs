/*
 * Lookup record for a city, tied to its province through LU_PROVINCE_ID.
 */
namespace Datalayer
{
   public class LU_CITY_Model
    {
       public int LU_CITY_ID { get; set; }
       public string DESCRIPTION { get; set; }
       public int LU_PROVINCE_ID { get; set; }
    }
}
