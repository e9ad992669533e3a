/*
 * Local table row for a place on the map. sqlite-net builds the table from these properties, so
 * renaming a property renames its column.
 */
using System;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// A point of interest, course or classroom shown on the map.
    /// </summary>
    public class POI
    {
        /// <summary>
        /// With AutoIncrement, SQLite assigns the ID on insert. A new row is inserted with ID left
        /// at 0 and gets the next free value.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
        public string Title { get; set; }
        public string DisplayTitle { get; set; }
        public string Description { get; set; }
        public string StreetAddress { get; set; }
        public string Keywords { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string POIType { get; set; }
        public string Location { get; set; }
        public string Building { get; set; }
        public int IsNew { get; set; }
        public int IsDelete { get; set; }
    }
}
