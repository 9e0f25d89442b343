/*
 * Profile record holding a person's first name, surname and bank details, with when it was added
 * and by which user.
 */
using System;

namespace Datalayer
{
   public class USER_PROFILE_Model
    {
        public int USER_PROFILE_ID { get; set; }
        public string BANK_NAME { get; set; }
        public string ACCOUNT_NUMBER { get; set; }
        /// <summary>
        /// Not nullable, so an unset value reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime ADD_DATE { get; set; }
        public int ADD_USER_ID { get; set; }
        public string FIRSTNAME { get; set; }
        public string SURNAME { get; set; }
    }
}
