using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// GETs from the list services with the app's credentials (those of the signed-in account).
    /// </summary>
    public static class SPOnlineRESTAPI
    {
        static readonly HttpClient client = CreateClient();

        static HttpClient CreateClient()
        {
            HttpClient httpClient = new HttpClient(new HttpClientHandler { Credentials = CredentialCache.DefaultCredentials });
            httpClient.DefaultRequestHeaders.Add("Accept", "application/json;odata=verbose");
            return httpClient;
        }

        /// <summary>
        /// The response body; a failed request faults the task.
        /// </summary>
        public static Task<string> GetDataAsString(string url)
        {
            return client.GetStringAsync(url);
        }
    }
}
