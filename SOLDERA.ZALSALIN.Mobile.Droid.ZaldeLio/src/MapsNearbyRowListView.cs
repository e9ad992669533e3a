namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    /// <summary>
    /// One row of the maps list: a place with the title and snippet its marker shows.
    /// </summary>
    public class MapsNearbyRowListView
    {
        public string Title { get; set; }
        public string Snippet { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
