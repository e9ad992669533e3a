/*
 * Holds the deserialized glossary list, whose items sit in results under d. GlossaryDB uses it for
 * the index, deleted-item and body queries. GetData joins Definition, Source and
 * Related_x0020_Terms into one HTML body.
 */
using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// The glossary list (index, deleted items and bodies).
    /// </summary>
    public class GlossaryData
    {
        public ODataResults<GlossaryJsonItem> d { get; set; }
    }

    public class GlossaryJsonItem
    {
        public int ID { get; set; }
        public string Title { get; set; }
        public DateTime Modified { get; set; }
        public string Definition { get; set; }
        public string Source { get; set; }
        public string Related_x0020_Terms { get; set; }
    }
}
