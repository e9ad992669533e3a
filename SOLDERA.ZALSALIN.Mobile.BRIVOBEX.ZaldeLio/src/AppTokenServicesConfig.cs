using System;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// A service URL handed to the app (device token, exceptions, thumbnails).
    /// </summary>
    public class AppTokenServicesConfig
    {
        [PrimaryKey]
        public int ID { get; set; }
        public string Title { get; set; }
        public string RESTURL { get; set; }
        public int IsNew { get; set; }
        public int IsDelete { get; set; }
    }
}
