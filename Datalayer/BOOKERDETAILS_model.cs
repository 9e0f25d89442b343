namespace Datalayer
{
   /// <summary>
   /// The dates a booker picked, as text that Convert.ToDateTime reads.
   /// </summary>
   public class BOOKERDETAILS_model
    {
       public string ArrivalDate { get; set; }
       public string DepatureDate { get; set; }
    }
}
