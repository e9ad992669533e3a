using System;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// A location status (ID 1000 + location ID) or a system status row.
    /// </summary>
    public class OperatingStatus
    {
        [PrimaryKey]
        public int ID { get; set; }
        public string Title { get; set; }
        public string OSGroup { get; set; }
        public string LocationStatus { get; set; }
        public string SystemStatus { get; set; }
        public int IsNew { get; set; }
        public int IsDelete { get; set; }
    }
}
