/*
 * Maps each logged error or event to a SQLite table row, storing every detail as plain text
 * columns.
 */
using System;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// An error or event noted by LogAppException.
    /// </summary>
    public class AppException
    {
        /// <summary>
        /// SQLite assigns ID on insert, so new rows can leave it unset.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
        public string TimeOccured { get; set; }
        public string ClassName { get; set; }
        public string Message { get; set; }
        public string MethodName { get; set; }
        public string Details { get; set; }
    }
}
