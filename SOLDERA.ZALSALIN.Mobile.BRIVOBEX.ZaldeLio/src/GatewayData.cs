/*
 * Holds the deserialized gateways list, whose items sit in results under d. GatewayDB.SyncItems
 * copies Title into Gateway.Name and Location.Title into the Gateway.Location string.
 */
using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// The gateways list.
    /// </summary>
    public class GatewayData
    {
        public ODataResults<GatewayJsonItem> d { get; set; }
    }

    public class GatewayJsonItem
    {
        public int ID { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public LookupValue Location { get; set; }
    }
}
