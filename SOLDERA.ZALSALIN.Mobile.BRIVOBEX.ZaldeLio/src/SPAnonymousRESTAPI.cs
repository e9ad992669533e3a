using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// GETs from the list services without signing in.
    /// </summary>
    public static class SPAnonymousRESTAPI
    {
        static readonly HttpClient client = CreateClient();

        static HttpClient CreateClient()
        {
            HttpClient httpClient = new HttpClient();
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
