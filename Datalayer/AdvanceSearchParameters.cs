namespace Datalayer
{
   /// <summary>
   /// A search filter for Get_PROPERTIES, which reads none yet.
   /// </summary>
   public class AdvanceSearchParameters
    {
    }
}
