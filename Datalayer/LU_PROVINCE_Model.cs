/*
 * Lookup record for a province, tied to its country through LU_COUNTRY_ID.
 */
namespace Datalayer
{
   public class LU_PROVINCE_Model
    {
       public int LU_PROVINCE_ID { get; set; }
       public string DESCRIPTION { get; set; }
       public int LU_COUNTRY_ID { get; set; }
    }
}
