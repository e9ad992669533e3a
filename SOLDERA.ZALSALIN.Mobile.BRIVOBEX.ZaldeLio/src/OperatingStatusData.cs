using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// A location status list or the system status list.
    /// </summary>
    public class OperatingStatusData
    {
        public ODataResults<OperatingStatusJsonItem> d { get; set; }
    }

    public class OperatingStatusJsonItem
    {
        public int ID { get; set; }
        public string Title { get; set; }
        public string SystemStatus { get; set; }
        public string LocationStatus { get; set; }
        public string LocationStatusDetails { get; set; }
    }
}
