using System;
using Newtonsoft.Json;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// The push registration of this device: its token, location and notification choices.
    /// </summary>
    public class DeviceToken
    {
        public string Token { get; set; }
        public string Location { get; set; }
        public string Notification { get; set; }
        public string AcqNotification { get; set; }
        public string PersonalizationChoices { get; set; }
        public string OS { get; set; }
        // Where the registration is sent; not part of it.
        [JsonIgnore]
        public string DeviceTokenRESTURL { get; set; }
    }
}
