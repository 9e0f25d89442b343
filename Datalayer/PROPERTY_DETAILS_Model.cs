/*
 * Bundles one property record with the image records that go with it.
 */
using System.Collections.Generic;

namespace Datalayer
{
    public class PROPERTY_DETAILS_Model
    {
        public PROPERTIES_Model SelectEntity { get; set; }
        public List<PROPERTY_IMAGES_Model> PropertyImages { get; set; }
        /// <summary>
        /// Both members are created here, so a new instance has an empty property and an empty,
        /// non-null image list ready for Add.
        /// </summary>
        public PROPERTY_DETAILS_Model()
        {
            SelectEntity = new PROPERTIES_Model();
            PropertyImages = new List<PROPERTY_IMAGES_Model>();
        }
    }
}
