/*
 * A SQLite row for one gateway, keyed by ID. GatewayDB.SaveItemAsync sets IsNew to 1 on insert and
 * 0 on update, and MarkItemsDeleteAsync sets IsDelete to 1 so that rows can be swept.
 */
using System;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// A gateway (entry point) of a location.
    /// </summary>
    public class Gateway
    {
        [PrimaryKey]
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Location { get; set; }
        public int IsNew { get; set; }
        public int IsDelete { get; set; }
    }
}
