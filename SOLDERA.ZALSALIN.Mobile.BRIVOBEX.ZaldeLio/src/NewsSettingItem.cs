using System;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// A news setting; also the item type of the settings list JSON.
    /// </summary>
    public class NewsSettingItem
    {
        [PrimaryKey]
        public string ID { get; set; }
        public string Title { get; set; }
        public int IsNew { get; set; }
        public int IsDelete { get; set; }
    }
}
