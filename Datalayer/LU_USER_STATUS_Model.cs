/*
 * Plain lookup record pairing a user status key with its description.
 */
namespace Datalayer
{
   public class LU_USER_STATUS_Model
    {
       public int LU_USER_STATUS_ID { get; set; }
       public string DESCRIPTION { get; set; }
    }
}
