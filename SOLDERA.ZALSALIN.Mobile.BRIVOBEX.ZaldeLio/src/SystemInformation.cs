using System;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// A system information entry; also the item type of its list JSON.
    /// </summary>
    public class SystemInformation
    {
        [PrimaryKey]
        public int ID { get; set; }
        public string Title { get; set; }
        public string Value { get; set; }
        public int IsNew { get; set; }
        public int IsDelete { get; set; }
    }
}
