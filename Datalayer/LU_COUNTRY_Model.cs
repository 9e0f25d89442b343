/*
 * Plain lookup record pairing a country key with its description text.
 */
namespace Datalayer
{
   public class LU_COUNTRY_Model
    {
       public int LU_COUNTRY_ID { get; set; }
       public string DESCRIPTION { get; set; }
    }
}
