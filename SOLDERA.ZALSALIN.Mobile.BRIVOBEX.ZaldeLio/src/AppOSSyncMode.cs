using System;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// Whether the operating status is synced at launch.
    /// </summary>
    public class AppOSSyncMode
    {
        [PrimaryKey]
        public int ID { get; set; }
        public string Title { get; set; }
        public string IsEnabled { get; set; }
        public int IsNew { get; set; }
        public int IsDelete { get; set; }
    }
}
