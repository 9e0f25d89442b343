/*
 * Basic user record with a numeric key, first and last name, email and a Google account
 * identifier.
 */
namespace Datalayer
{
   public class USERS_Model
    {
       public int USER_ID { get; set; }
       public string FIRSTNAME { get; set; }
       public string LASTNAME { get; set; }
       public string GOOGLE_ID { get; set; }
       public string EMAIL { get; set; }
    }
}
