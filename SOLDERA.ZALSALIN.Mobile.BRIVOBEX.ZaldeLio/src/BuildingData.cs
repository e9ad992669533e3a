/*
 * Shape of the Buildings list's JSON answer: d wraps results of BuildingJasonItem, sorted by ID
 * through BuildingsURL.
 */
using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// The buildings list.
    /// </summary>
    public class BuildingData
    {
        public ODataResults<BuildingJasonItem> d { get; set; }
    }

    public class BuildingJasonItem
    {
        public int ID { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        /// <summary>
        /// Location arrives as a lookup object and OverlayImage as a URL object, not as plain text
        /// like Building's columns.
        /// </summary>
        public LookupValue Location { get; set; }
        public UrlValue OverlayImage { get; set; }
    }
}
