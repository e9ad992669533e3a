using System;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// A news article of a channel (Tag). Title and PageBody start empty, as the callers test them
    /// against "".
    /// </summary>
    public class NewsItem
    {
        [PrimaryKey]
        public string ID { get; set; }
        public string Title { get; set; } = "";
        public string PageBody { get; set; } = "";
        public string Modified { get; set; }
        public DateTime InternalPublishDate { get; set; }
        public string PublishDate { get; set; }
        public string PageUrl { get; set; }
        public string BannerImageURL { get; set; }
        public string Tag { get; set; }
        public byte[] NewsImage { get; set; }
        public int NewsImageTimedOut { get; set; }
        public string SourceURL { get; set; }
        public string AuthorLine { get; set; }
        public string AllInOne { get; set; }
    }
}
