using System;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// An event; the dates are stored as ticks.
    /// </summary>
    public class Events
    {
        /// <summary>
        /// The list item ID is the key, so a repeat sync updates the row instead of adding a copy.
        /// </summary>
        [PrimaryKey]
        public int ID { get; set; }
        public string Title { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string PageBodyHTML { get; set; }
        public string PageUrl { get; set; }
        public string EventLocation { get; set; }
        /// <summary>
        /// IsNew and IsDelete are 0 or 1 flags for the mark, upsert and sweep pass.
        /// </summary>
        public int IsNew { get; set; }
        public int IsDelete { get; set; }
    }
}
