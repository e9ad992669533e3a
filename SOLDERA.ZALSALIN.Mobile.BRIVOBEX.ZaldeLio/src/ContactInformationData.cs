using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// The contact information list.
    /// </summary>
    public class ContactInformationData
    {
        public ODataResults<ContactInformationItem> d { get; set; }
    }

    public class ContactInformationItem
    {
        public int ID { get; set; }
        public string Title { get; set; }
        public int Sequence_x0020_Number { get; set; }
        public string Tag { get; set; }
        public string Content { get; set; }
        public string Contact_x0020_Group { get; set; }
        /// <summary>
        /// Location arrives as an object; the stored row keeps only flat text.
        /// </summary>
        public LookupValue Location { get; set; }
    }
}
