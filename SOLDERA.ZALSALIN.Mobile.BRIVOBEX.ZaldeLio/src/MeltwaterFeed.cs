/*
 * A SQLite row for one media feed article. Its ArticleURL key means one row per article URL.
 */
using System;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// A media feed article, keyed by its URL.
    /// </summary>
    public class MeltwaterFeed
    {
        [PrimaryKey]
        public string ArticleURL { get; set; }
        public string Title { get; set; }
        public string Author { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Stored as a DateTime, while MeltwaterFeedJsonItem carries publishedDate as a string, so
        /// it has to be parsed on the way in.
        /// </summary>
        public DateTime PublishedDate { get; set; }
        public string ThumbnailURL { get; set; }
        public byte[] NewsImage { get; set; }
        public int NewsImageTimedOut { get; set; }
        public int IsNew { get; set; }
        public int IsDelete { get; set; }
    }
}
