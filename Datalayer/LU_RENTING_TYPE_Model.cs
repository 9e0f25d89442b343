/*
 * Plain lookup record pairing a renting type key with its description.
 */
namespace Datalayer
{
   public class LU_RENTING_TYPE_Model
    {
       public int LU_RENTING_TYPE_ID { get; set; }
       public string DESCRIPTION { get; set; }
    }
}
