using System;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// A news channel; RESTURL may hold several URLs separated by '#'.
    /// </summary>
    public class NewsFilterItem
    {
        [PrimaryKey]
        public string ID { get; set; }
        public string Title { get; set; }
        public string RESTURL { get; set; }
        public string ShortName { get; set; }
        public int SequenceNumber { get; set; }
        public int IsNew { get; set; }
        public int IsDelete { get; set; }
    }
}
