using System;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// Registers the device for push messages.
    /// </summary>
    public static class ManageDeviceToken
    {
        static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// POSTs the token as JSON to its DeviceTokenRESTURL and waits for the answer. True when
        /// the service accepted it; errors reach the caller.
        /// </summary>
        public static bool Set(DeviceToken deviceToken)
        {
            StringContent content = new StringContent(JsonConvert.SerializeObject(deviceToken), Encoding.UTF8, "application/json");
            using (HttpResponseMessage response = client.PostAsync(deviceToken.DeviceTokenRESTURL, content).GetAwaiter().GetResult())
            {
                return response.IsSuccessStatusCode;
            }
        }
    }
}
