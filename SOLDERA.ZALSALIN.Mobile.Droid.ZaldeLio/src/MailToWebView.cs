/*
 * Sends mailto links clicked in a WebView to an external mail app instead of loading them in the
 * view. Any URL containing "mailto" goes to Android as a view intent. If the URL also ends in
 * "feedback", it is first rebuilt as a send intent, and the app version string passed to the
 * constructor is appended to its subject.
 */
using System;
using Android.Webkit;
using Android.Content;
using Android.Net;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    public class MailToWebView : WebViewClient
    {
        Context context;
        string appVersion;

        public MailToWebView(Context current, string AppVersion = "")
        {
            this.context = current;
            appVersion = AppVersion;
        }

        public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            try
            {
                // The match ignores case and can occur anywhere in the URL. Returning true marks
                // the link as handled. Any exception is logged and the method returns false, so
                // the WebView loads the URL itself; a URL without "?" is one such case, because
                // Substring then throws.
                if (request.Url.ToString().ToLower().Contains("mailto"))
                {

                    Intent mail = new Intent(Intent.ActionView, Android.Net.Uri.Parse(request.Url.ToString()));
                    if (request != null && request.Url.ToString().ToLower().EndsWith("feedback"))
                    {
                        string intentString = request.Url.ToString();
                        // The recipient is the text between the first ":" and the first "?"; for
                        // "mailto:X?subject=feedback" that is X. The subject is the text after the
                        // last "=", here "feedback".
                        string mailTo = intentString.Substring(intentString.IndexOf(":") + 1, intentString.IndexOf("?") - intentString.IndexOf(":") - 1);
                        string mailSubject = intentString.Substring(intentString.LastIndexOf("=") + 1);
                        mailSubject = mailSubject + appVersion;

                        mail = new Intent(Intent.ActionSend);
                        mail.SetType("message/rfc822");
                        mail.PutExtra(Android.Content.Intent.ExtraEmail, new String[] { mailTo });
                        mail.PutExtra(Android.Content.Intent.ExtraSubject, mailSubject);
                        context.StartActivity(mail);
                        return true;
                    }


                    context.StartActivity(mail);
                    return true;
                }
            }
            catch (Exception e)
            {
                LogAppException.Add(ZaldeLioConstants.News, e, "NewsListActivity - MailToWebView ShouldOverrideUrlLoading");
            }
            return false;
        }
    }
}
