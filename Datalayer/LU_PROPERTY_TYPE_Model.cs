/*
 * Plain lookup record pairing a property type key with its description.
 */
namespace Datalayer
{
   public class LU_PROPERTY_TYPE_Model
    {
       public int LU_PROPERTY_TYPE_ID { get; set; }
       public string DESCRIPTION { get; set; }
    }
}
