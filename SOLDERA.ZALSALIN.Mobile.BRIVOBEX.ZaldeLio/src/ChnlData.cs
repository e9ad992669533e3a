/*
 * Shape of the Channels list's JSON answer, with only active channels through ChannelURL: d wraps
 * results of ChannelJsonItem.
 */
using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// The news channels list.
    /// </summary>
    public class ChnlData
    {
        public ODataResults<ChannelJsonItem> d { get; set; }
    }

    public class ChannelJsonItem
    {
        public string ID { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Each channel brings its own REST URL as text.
        /// </summary>
        public string REST_x0020_URL { get; set; }
        public string Short_x0020_Name { get; set; }
        public int Sequence_x0020_Number { get; set; }
    }
}
