using System;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// An announcement, shown in SequenceNumber order.
    /// </summary>
    public class Announcement
    {
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
        public string HTMLContent { get; set; }
        public int SequenceNumber { get; set; }
        public int IsDelete { get; set; }
    }
}
