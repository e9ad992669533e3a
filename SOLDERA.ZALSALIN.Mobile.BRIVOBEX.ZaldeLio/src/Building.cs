/*
 * SQLite row for one building, keyed by the service's ID rather than an autoincrement.
 */
using System;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// A building of a location, with its overlay image.
    /// </summary>
    public class Building
    {
        [PrimaryKey]
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Location { get; set; }
        public string OverlayImageURL { get; set; }
        /// <summary>
        /// sqlite-net stores a byte array as a BLOB column; OverlayImageURL sits beside it as text.
        /// </summary>
        public byte[] OverlayImageByte { get; set; }
        /// <summary>
        /// Int sync flags, of the kind GateInfoDB.SaveItemAsync sets to 0 or 1 on its rows.
        /// </summary>
        public int IsNew { get; set; }
        public int IsDelete { get; set; }
    }
}
