/*
 * Holds the deserialized gate-information list, whose items sit in results under the d property.
 * Json.NET binds each JSON key to the GateInfoJsonItem property of the same name.
 */
using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// The gate information list.
    /// </summary>
    public class GateInfoData
    {
        public ODataResults<GateInfoJsonItem> d { get; set; }
    }

    public class GateInfoJsonItem
    {
        public int ID { get; set; }
        public string Title { get; set; }
        public int Sequence_x0020_Number { get; set; }
        public string Content { get; set; }
        public LookupValue Location { get; set; }
    }
}
