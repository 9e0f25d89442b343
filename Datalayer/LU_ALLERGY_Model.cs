/*
 * Plain lookup record pairing a numeric allergy key with its name.
 */
namespace Datalayer
{
   public class LU_ALLERGY_Model
    {
       public int LU_ALLERGY_ID { get; set; }
       public string ALLERGY_NAME { get; set; }
    }
   
}
