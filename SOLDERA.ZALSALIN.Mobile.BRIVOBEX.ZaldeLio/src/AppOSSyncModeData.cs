/*
 * Shape of the AppOSSyncMode list's JSON answer: d wraps results, and each names a mode by Title.
 */
using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// The OS sync mode list.
    /// </summary>
    public class AppOSSyncModeData
    {
        public ODataResults<AppOSSyncModeJSONItem> d { get; set; }
    }

    public class AppOSSyncModeJSONItem
    {
        public int ID { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Kept as the text the service sends, not as a bool.
        /// </summary>
        public string IsEnabled { get; set; }
    }
}
