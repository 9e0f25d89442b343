/*
 * Lookup record for a township, tied to its city through LU_CITY_ID.
 */
namespace Datalayer
{
   public class LU_TOWNSHIPS_Model
    {
       public int LU_TOWNSHIPS_ID { get; set; }
       public string DESCRIPTION { get; set; }
       public int LU_CITY_ID { get; set; }
       /// <summary>
       /// Zero keys and an empty description mean DESCRIPTION reads as empty, not null, until
       /// assigned.
       /// </summary>
       public LU_TOWNSHIPS_Model()
       {
           LU_TOWNSHIPS_ID = 0;
           DESCRIPTION = "";
           LU_CITY_ID = 0;
       }
    }
}
