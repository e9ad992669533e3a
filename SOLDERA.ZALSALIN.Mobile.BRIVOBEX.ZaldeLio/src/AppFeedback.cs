using System;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// The feedback page for one OS.
    /// </summary>
    public class AppFeedback
    {
        [PrimaryKey]
        public int ID { get; set; }
        public string Content { get; set; }
        public int IsNew { get; set; }
        public int IsDelete { get; set; }
    }
}
