/*
 * Record for one image file linked to a property by PROPERTY_ID, keeping the image name and its
 * extension in separate fields.
 */
using System;

namespace Datalayer
{
   public class PROPERTY_IMAGES_Model
    {
       public int PROPERTY_IMAGES_ID { get; set; }
       public string PROPERTY_IMAGE_NAME { get; set; }
       public string PROPERTY_IMAGE_EXTENSION { get; set; }
       public int PROPERTY_ID { get; set; }
       /// <summary>
       /// Nullable; stays null until an add date is assigned.
       /// </summary>
       public DateTime? ADD_DATE { get; set; }
       /// <summary>
       /// Strings start empty and keys zero, so only ADD_DATE is null on a new instance.
       /// </summary>
       public PROPERTY_IMAGES_Model()
       {
           PROPERTY_IMAGES_ID = 0;
           PROPERTY_IMAGE_NAME = "";
           PROPERTY_IMAGE_EXTENSION = "";
           PROPERTY_ID = 0;
           ADD_DATE = null;
       }
    }
}
