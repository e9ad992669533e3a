using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// The events list (OData__x0045_nd1 is the end date).
    /// </summary>
    public class EventsData
    {
        public ODataResults<EventsJsonItem> d { get; set; }
    }

    public class EventsJsonItem
    {
        public int ID { get; set; }
        public string Title { get; set; }
        public DateTime Start1 { get; set; }
        /// <summary>
        /// Property names must match the JSON keys exactly, so these odd names stay as they are.
        /// </summary>
        public DateTime OData__x0045_nd1 { get; set; }
        public string PageBody { get; set; }
        public string PageUrl { get; set; }
        public string EventLocation { get; set; }
    }
}
