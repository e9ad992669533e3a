/*
 * Receives push data messages and turns each one into a system notification. It reads the body,
 * title and imageUrl entries from the data payload and tries to download the image as a bitmap.
 * The notification is posted whether or not the image arrives, and tapping it opens
 * FlashBriefingActivity with every payload entry as an extra. A title containing "operating
 * status", in any letter case, also starts AppDataSync.SyncOpeartingStatus on a background task.
 */
using System;
using System.Collections.Generic;

using Firebase.Messaging;
using Android.OS;
using Android.Content;
using Android.Media;
using Android.Util;
using Android.Support.V4.App;
using Android.App;
using Android.Graphics;
using System.Net;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class MyFirebaseMessagingService : FirebaseMessagingService
    {
        const string TAG = "MyFirebaseMsgService";

        public async override void OnMessageReceived(RemoteMessage message)
        {
            base.OnMessageReceived(message);

            Log.Debug(TAG, "From: " + message.From);

            // A key the message lacks stays null, and the notification still goes out.
            message.Data.TryGetValue("body", out string msg);
            message.Data.TryGetValue("title", out string title);
            message.Data.TryGetValue("imageUrl", out string img);
            Log.Debug(TAG, "Notification Message Body: " + msg);
            // This stays null when the download or decode fails, and the notification is then
            // shown without a large icon.
            Bitmap bitmapImage = null;
            try
            {
                bitmapImage = getBitmapfromUrl(img);
            }
            catch (Exception ex)
            {
                LogAppException.Add(ZaldeLioConstants.Home, ex, "MyFireBase Messaging Service - OnMessageReceived");
            }
            finally
            {
                // Posting from the finally block means the notification still goes out when the
                // image fetch throws.
                SendNotification(title, msg, message.Data, bitmapImage);
            }              

            //Sync Data if Sync Operating Status Message Received
            try
            {
                // Lowercasing makes the match case-insensitive, so a title such as "Plant
                // Operating Status Update" triggers the sync.
                if (title.ToLower().Contains("operating status"))
                {
                    System.Threading.Tasks.Task.Run(() =>
                    {
                        AppDataSync.SyncOpeartingStatus();
                    });
                }
            }
            catch (Exception ex)
            { }
        }

        void SendNotification(string messageTitle, string messageBody, IDictionary<string, string> data, Bitmap image)
        {
            var intent = new Intent(this, typeof(FlashBriefingActivity));
           
            // ClearTop brings an existing FlashBriefingActivity to the front by closing any
            // activities above it, instead of stacking a new copy on top.
            intent.AddFlags(ActivityFlags.ClearTop);
            // Every payload pair is copied as a string extra, so the activity sees the same keys
            // the sender used.
            foreach (string key in data.Keys)
            {
                intent.PutExtra(key, data[key]);
            }
            try
            {
                // This repeats the body under "message" and overwrites any payload entry that
                // already has that key.
                intent.PutExtra("message", messageBody);
            }
            catch (Exception ex)
            {
                LogAppException.Add(ZaldeLioConstants.Home, ex, "MyFirebaseMessagingService - SendNotification");
            }

            Random rand = new Random();
            // The value falls in the range 10000 to 49999 and serves as both the pending-intent
            // request code and the notification id. Successive messages therefore usually appear
            // as separate notifications, but two messages that draw the same number replace each
            // other.
            int requestID = rand.Next(10000, 50000);

            // OneShot lets this pending intent be used only once.
            var pendingIntent = PendingIntent.GetActivity(this, requestID, intent, PendingIntentFlags.OneShot);

            var notificationBuilder = new NotificationCompat.Builder(this, FlashBriefingActivity.CHANNEL_ID)
                .SetSmallIcon(Resource.Mipmap.icon_transparent)
                .SetLargeIcon(image)
                .SetContentTitle(messageTitle)
                .SetContentText(messageBody)
                .SetAutoCancel(true)
                .SetColor(Color.Rgb(178, 34, 34))
                .SetContentIntent(pendingIntent);

            // The same channel id is registered on every message; when the channel already exists,
            // Android keeps its importance and updates only its name.
            NotificationChannel channel = new NotificationChannel(FlashBriefingActivity.CHANNEL_ID, "ZALSALIN Push Notification", NotificationImportance.High);
            NotificationManager notificationManager = (NotificationManager)GetSystemService(Context.NotificationService);
            notificationManager.CreateNotificationChannel(channel);

            notificationManager.Notify(requestID, notificationBuilder.Build());
        }

        //Get Bitmap of Image from Image URL
        public Bitmap getBitmapfromUrl(string imageUrl)
        {
            try
            {
                Bitmap bitmap = null;
                using (WebClient webClient = new WebClient())
                {
                    byte[] data = null;
                    // DownloadData blocks the calling thread until the whole image has been
                    // fetched.
                    data = webClient.DownloadData(imageUrl);
                    if (data != null && data.Length > 0)
                    {
                        // DecodeByteArray returns null for bytes that are not a decodable image,
                        // so the result can be null even after a successful download.
                        bitmap = BitmapFactory.DecodeByteArray(data, 0, data.Length);
                    }
                }
                return bitmap;
            }
            catch (Exception ex)
            {
                LogAppException.Add(ZaldeLioConstants.Home, ex, "MyFirebaseMEssagingservice - getBitmapfromUrl");
                // Any failure, including a missing or malformed URL, is logged here and returns
                // null, so the caller rarely sees an exception.
                return null;
            }
        }
    }
}
