using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// An item of the media feed API (a bare array).
    /// </summary>
    public class MeltwaterFeedJsonItem
    {
        public string title { get; set; }
        public string author { get; set; }
        public string articleURL { get; set; }
        public string description { get; set; }
        public string publishedDate { get; set; }
        public string thumbnailURL { get; set; }
    }
}
