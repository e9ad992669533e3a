using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// The news settings list.
    /// </summary>
    public class SData
    {
        public ODataResults<NewsSettingItem> d { get; set; }
    }
}
