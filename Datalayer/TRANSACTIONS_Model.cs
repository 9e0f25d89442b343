/*
 * Holds one payment transaction as plain settable properties: a decimal AMOUNT, free-text
 * DESCRIPTION, and integer ids and codes for the account, product, type, status and system.
 */
namespace Datalayer
{
   /// <summary>
   /// A payment transaction in the subscriptions database.
   /// </summary>
   public class TRANSACTIONS_Model
    {
       public int TRANSACTIONS_ID { get; set; }
       public int ACCOUNT_ID { get; set; }
       public decimal AMOUNT { get; set; }
       public string DESCRIPTION { get; set; }
       public int TRANSACTION_TYPE { get; set; }
       public int PRODUCT_ID { get; set; }
       public int LU_TRANSACTION_STATUS_ID { get; set; }
       public int SYSTEM_ID { get; set; }
    }
}
