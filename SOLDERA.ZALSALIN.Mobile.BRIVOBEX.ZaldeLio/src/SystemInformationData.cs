using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// The system information list.
    /// </summary>
    public class SystemInformationData
    {
        public ODataResults<SystemInformation> d { get; set; }
    }
}
