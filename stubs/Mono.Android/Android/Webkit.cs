// Stands in for Android's android.webkit (WebView, WebViewClient) as Xamarin.Android exposes it.
// A WebView records what it loads; a link the user follows goes to its WebViewClient first.
using System;
using Android.Content;
using Android.Views;

namespace Android.Webkit
{
    public partial class WebView : ViewGroup
    {
        WebViewClient client;

        public WebView(Context context) : base(context) { }

        public WebSettings Settings { get; } = new WebSettings();
        /// <summary>The page's URL (for loaded data its base URL, or the data: URL).</summary>
        public string Url { get; private set; }
        /// <summary>The HTML given by LoadData/LoadDataWithBaseURL; null after LoadUrl.</summary>
        public string Data { get; private set; }

        public void LoadUrl(string url)
        {
            Url = url;
            Data = null;
        }

        public void LoadData(string data, string mimeType, string encoding)
        {
            Url = "data:" + mimeType + "," + data;
            Data = data;
        }

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            Url = baseUrl ?? "about:blank";
            Data = data;
        }

        public void SetWebViewClient(WebViewClient client) => this.client = client;

        /// <summary>The user taps a link: the client may take it; without a client the browser app opens it.</summary>
        public void FollowLink(string url) => Android.App.AndroidHost.Run(() =>
        {
            var request = new WebResourceRequest(Android.Net.Uri.Parse(url));
            if (client == null)
                Context.StartActivity(new Intent(Intent.ActionView, request.Url));
            else if (!client.ShouldOverrideUrlLoading(this, request))
                LoadUrl(url);
        });

        sealed class WebResourceRequest : Java.Lang.Object, IWebResourceRequest
        {
            public WebResourceRequest(Android.Net.Uri url) { Url = url; }

            public Android.Net.Uri Url { get; }
        }
    }

    public partial class WebSettings : Java.Lang.Object
    {
        internal WebSettings() { }

        public bool JavaScriptEnabled { get; set; }
        public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool DisplayZoomControls { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool UseWideViewPort { get; set; }
    }

    public interface IWebResourceRequest
    {
        Android.Net.Uri Url { get; }
    }

    public partial class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => false;
    }
}
