using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// A news pages list.
    /// </summary>
    public class Data
    {
        /// <summary>
        /// Named d to match the JSON key; the rows sit in d.results.
        /// </summary>
        public ODataResults<NewsJSONItem> d { get; set; }
    }

    public class NewsJSONItem
    {
        /// <summary>
        /// Every field here binds as text, including ID and the dates.
        /// </summary>
        public string ID { get; set; }
        public string Title { get; set; }
        public string PageBody { get; set; }
        public string PublishDate { get; set; }
        public string Modified { get; set; }
        public string AuthorLine { get; set; }
        public string PageUrl { get; set; }
        public string Summary { get; set; }
        public UrlValue LinkUrl { get; set; }
        public UrlValue BannerImage { get; set; }
    }
}
