/*
 * Holds the deserialized info list under d. RedirectURL and IconURL arrive as UrlValue objects,
 * while the Info row stores them as plain strings.
 */
using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// The info list.
    /// </summary>
    public class InfoData
    {
        public ODataResults<InfoJsonItem> d { get; set; }
    }

    public class InfoJsonItem
    {
        public int ID { get; set; }
        public string Title { get; set; }
        public int Sequence_x0020_Number { get; set; }
        public UrlValue RedirectURL { get; set; }
        public UrlValue IconURL { get; set; }
    }
}
