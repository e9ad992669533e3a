/*
 * SQLite row for one classroom, keyed by the service ID; Building and Location hold text, not
 * lookup objects.
 */
using System;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// A classroom; Latitude and Longitude come from its building.
    /// </summary>
    public class Classroom
    {
        [PrimaryKey]
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public string Building { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Floor { get; set; }
        /// <summary>
        /// Int sync flags of the kind that GateInfoDB.SaveItemAsync and MarkItemsDeleteAsync set.
        /// </summary>
        public int IsNew { get; set; }
        public int IsDelete { get; set; }
    }
}
