using System;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// A glossary term: the index fields first, the bodies once SyncItems fetched them.
    /// </summary>
    public class Glossary
    {
        [PrimaryKey]
        public int ID { get; set; }
        public string PageID { get; set; }
        public string Title { get; set; }
        public DateTime Modified { get; set; }
        public string PageUrl { get; set; }
        public string RichtextPageBody { get; set; }
        public string TTSPageBody { get; set; }
        public string AllInOne { get; set; }
        public int IsNew { get; set; }
        public int IsDelete { get; set; }
    }
}
