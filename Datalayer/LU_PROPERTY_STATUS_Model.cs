/*
 * Plain lookup record pairing a property status key with its description.
 */
namespace Datalayer
{
   public class LU_PROPERTY_STATUS_Model
    {
       public int LU_PROPERTY_STATUS_ID { get; set; }
       public string DESCRIPTION { get; set; }
    }
}
