/*
 * Shape that the verbose OData answer of the points of interest list is read into. Property names
 * must match the JSON keys.
 */
using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// The points of interest list.
    /// </summary>
    public class POIData
    {
        public ODataResults<POIJsonItem> d { get; set; }
    }

    public class POIJsonItem
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string Address { get; set; }
        public string Keyword { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        /// <summary>
        /// A lookup column arrives as a nested object, so only the looked-up item's Title is read
        /// from it.
        /// </summary>
        public LookupValue Location { get; set; }
    }
}
