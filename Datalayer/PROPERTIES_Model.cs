/*
 * Flattened property record in which each lookup key sits beside a string holding that lookup's
 * name: renting type, status, property type, township, province, country and city. It also carries
 * coordinates, a comment, a proposed price, a default image, an approval date, the owning user and
 * a rating. The constructor gives every string an empty value and every number zero, so a new
 * instance has no null strings and only APPROVED_DATE starts as null.
 */
using System;

namespace Datalayer
{
   public class PROPERTIES_Model
    {
       public int PROPERTY_ID { get; set; }
       public string PROPERTY_NAME { get; set; }
       /// <summary>
       /// Coordinates are stored as strings, so numeric use needs parsing first.
       /// </summary>
       public string LONGITUDE { get; set; }
       public string LATITUDE { get; set; }
       public int LU_RENTING_TYPE_ID { get; set; }
       public string LU_RENTING_TYPE { get; set; }
       public int LU_PROPERTY_STATUS_ID { get; set; }
       public string LU_PROPERTY_STATUS { get; set; }
       public int LU_PROPERTY_TYPE_ID { get; set; }
       public string LU_PROPERTY_TYPE { get; set; }
       public int LU_TOWNSHIPS_ID { get; set; }
       public string LU_TOWNSHIPS_NAME { get; set; }
       public int LU_PROVINCE_ID { get; set; }
       public string LU_PROVINCE_NAME { get; set; }
       public int LU_COUNTRY_ID { get; set; }
       public string LU_COUNTRY_NAME { get; set; }
       public int LU_CITY_ID { get; set; }
       public string LU_CITY_NAME { get; set; }
       public string COMMENT { get; set; }
       /// <summary>
       /// decimal keeps money amounts as exact base-10 values, so 0.10 stays exactly 0.10.
       /// </summary>
       public decimal PROPOSED_RENTAL_PRICE { get; set; }
       public string DEFAULT_IMAGE { get; set; }
       /// <summary>
       /// The image is kept as a name plus a separate extension, matching the layout of
       /// PROPERTY_IMAGES_Model.
       /// </summary>
       public string DEFAULT_IMAGE_EXTENSION { get; set; }
       /// <summary>
       /// Nullable; null means no approval date is recorded, and a new instance starts that way.
       /// </summary>
       public DateTime? APPROVED_DATE { get; set; }
       public string USER_ID { get; set; }
       /// <summary>
       /// Whole-number rating, unlike the float RATING in PROPERTY_RATING_Model.
       /// </summary>
       public int RATING { get; set; }
       public PROPERTIES_Model()
       {
           PROPERTY_ID = 0;
           PROPERTY_NAME = "";
           LONGITUDE = "";
           LATITUDE = "";
           LU_RENTING_TYPE_ID = 0;
           LU_RENTING_TYPE = "";
           LU_PROPERTY_STATUS_ID = 0;
           LU_PROPERTY_STATUS = "";
           LU_PROPERTY_TYPE_ID = 0;
           LU_PROPERTY_TYPE = "";
           LU_TOWNSHIPS_ID = 0;
           LU_TOWNSHIPS_NAME = "";
           LU_PROVINCE_ID = 0;
           LU_PROVINCE_NAME = "";
           LU_COUNTRY_ID = 0;
           LU_COUNTRY_NAME = "";
           LU_CITY_ID = 0;
           LU_CITY_NAME = "";
           COMMENT = "";
           PROPOSED_RENTAL_PRICE = 0;
           DEFAULT_IMAGE = "";
           DEFAULT_IMAGE_EXTENSION = "";
           APPROVED_DATE = null;
           USER_ID = "";
           RATING = 0;
       }

    }
}
