using System;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// Gate opening hours and notes of a location.
    /// </summary>
    public class GateInfo
    {
        [PrimaryKey]
        public int ID { get; set; }
        public string Title { get; set; }
        public int SequenceNumber { get; set; }
        public string Content { get; set; }
        public string Location { get; set; }
        public int IsNew { get; set; }
        public int IsDelete { get; set; }
    }
}
