/*
 * A SQLite row for one info link, keyed by ID. Like the other synced tables, it has int IsNew and
 * IsDelete flags, and IconByte holds icon bytes next to IconURL.
 */
using System;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// An info link with its icon.
    /// </summary>
    public class Info
    {
        [PrimaryKey]
        public int ID { get; set; }
        public string Title { get; set; }
        public int SequenceNumber { get; set; }
        public string RedirectURL { get; set; }
        public string IconURL { get; set; }
        public byte[] IconByte { get; set; }
        public int IsNew { get; set; }
        public int IsDelete { get; set; }
    }
}
