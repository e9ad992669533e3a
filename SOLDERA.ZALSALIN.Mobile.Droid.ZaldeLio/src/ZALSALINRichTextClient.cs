using System;
using Android.Content;
using Android.Webkit;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    /// <summary>
    /// Link handling for article bodies: a mailto link goes to a mail app, and any other link
    /// opens in WebViewActivity instead of replacing the article.
    /// </summary>
    public class ZALSALINRichTextClient : WebViewClient
    {
        Context context;

        public ZALSALINRichTextClient(Context current)
        {
            this.context = current;
        }

        public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            try
            {
                string strURL = request.Url.ToString();
                if (strURL.ToLower().StartsWith("mailto"))
                {
                    context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(strURL)));
                }
                else
                {
                    Intent intent = new Intent(context, typeof(WebViewActivity));
                    intent.PutExtra("URL", strURL);
                    context.StartActivity(intent);
                }
                return true;
            }
            catch (Exception e)
            {
                LogAppException.Add(ZaldeLioConstants.News, e, "ZALSALINRichTextClient - ShouldOverrideUrlLoading");
            }
            return false;
        }
    }
}
