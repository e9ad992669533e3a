/*
 * Holds the deserialized locations list, whose items sit in results under d. Json.NET binds each
 * JSON key to the property of the same name.
 */
using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// The locations list.
    /// </summary>
    public class LocationData
    {
        public ODataResults<LocationJsonItem> d { get; set; }
    }

    public class LocationJsonItem
    {
        /// <summary>
        /// Title and Status_x0020_URL do not match Location's Name and StatusURL by name, so
        /// copying into a row cannot rely on matching names.
        /// </summary>
        public int ID { get; set; }
        public string Title { get; set; }
        public string Address { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Phone { get; set; }
        public string Status_x0020_URL { get; set; }
        public double DistanceNear { get; set; }
        public double DistanceFar { get; set; }
        public double DistanceMaximum { get; set; }
        public double ZoomInDistance { get; set; }
        public string Region { get; set; }
        public int SequenceNumber { get; set; }
    }
}
