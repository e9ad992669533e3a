using System;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// A row of the about-the-app text.
    /// </summary>
    public class AboutApp
    {
        [PrimaryKey]
        public int ID { get; set; }
        public string Content { get; set; }
        public int IsNew { get; set; }
        public int IsDelete { get; set; }
    }
}
