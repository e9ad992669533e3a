/*
 * A SQLite row for one location, keyed by ID. Its Name and StatusURL differ from the Title and
 * Status_x0020_URL keys of LocationJsonItem. It carries the usual int IsNew and IsDelete flags.
 */
using System;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// A campus location.
    /// </summary>
    public class Location
    {
        /// <summary>
        /// As the primary key, an ID that is already stored targets that existing row when saved.
        /// </summary>
        [PrimaryKey]
        public int ID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Phone { get; set; }
        public string StatusURL { get; set; }
        public double DistanceNear { get; set; }
        public double DistanceFar { get; set; }
        public double DistanceMaximum { get; set; }
        public double ZoomInDistance { get; set; }
        public string Region { get; set; }
        public int SequenceNumber { get; set; }
        public int IsNew { get; set; }
        public int IsDelete { get; set; }
    }
}
