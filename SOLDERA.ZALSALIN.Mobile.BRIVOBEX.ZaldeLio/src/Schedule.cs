/*
 * Local table row for one scheduled course, keyed by a given ID and holding its room, building and
 * location names beside their coordinates.
 */
using System;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// A scheduled course; Latitude and Longitude come from its building.
    /// </summary>
    public class Schedule
    {
        /// <summary>
        /// There is no AutoIncrement, so the ID is taken as given, and saving two courses with the
        /// same ID collides on the key.
        /// </summary>
        [PrimaryKey]
        public int ID { get; set; }
        public string Title { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Classroom { get; set; }
        public string Building { get; set; }
        public string Location { get; set; }
        public string Keyword { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public int IsNew { get; set; }
        public int IsDelete { get; set; }
    }
}
