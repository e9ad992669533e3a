/*
 * Shape of the AboutApp list's JSON answer: d wraps results, and each item carries just an ID and
 * the text Content.
 */
using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// The about-the-app list.
    /// </summary>
    public class AboutAppData
    {
        public ODataResults<AboutAppJSONItem> d { get; set; }
    }

    public class AboutAppJSONItem
    {
        public int ID { get; set; }
        public string Content { get; set; }
    }
}
