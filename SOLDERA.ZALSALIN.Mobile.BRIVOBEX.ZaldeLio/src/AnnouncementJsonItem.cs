using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// An item of the announcements API (a bare array).
    /// </summary>
    public class AnnouncementJsonItem
    {
        public string announcementHTML { get; set; }
    }
}
