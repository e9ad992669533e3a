/*
 * Splits text into lines and speaks them through one shared Android TextToSpeech engine held in
 * ZaldeLioConstants, which also holds the sentence array, the count and the next index. Speak
 * starts the first line, and OnInit speaks it again once a newly created engine is ready. Each
 * completion callback then either speaks the next line or, at the end or when paused, stops,
 * resets the shared state and restores the speaker icons on the UI thread.
 */
using System;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Speech.Tts;
using Android.Views;
using Android.Widget;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    /// <summary>
    /// Reads text aloud one line at a time. Each line ends in OnUtteranceCompleted, which starts
    /// the next line, so the order depends on Index and Count in ZaldeLioConstants.
    /// </summary>
    public class TextToSpeechImplementation : Java.Lang.Object, TextToSpeech.IOnInitListener, TextToSpeech.IOnUtteranceCompletedListener
    {
        string toSpeak;

        /// <summary>
        /// Builds the engine on first use with this object as its init listener, so the Speak call
        /// below can run before the engine is ready; OnInit then speaks the line at Index - 1.
        /// Example: "A\n\nB" splits into ["A","B"], Count is 2, "A" is spoken and Index becomes 1.
        /// A null text throws in Split, the exception is swallowed, and the current engine, which
        /// can be null, is returned.
        /// </summary>
        public TextToSpeech Speak(string text)
        {
            try
            {
                toSpeak = text;
                if (ZaldeLioConstants.speaker == null)
                {
                    ZaldeLioConstants.speaker = new TextToSpeech(Application.Context, this);
                }

                ZaldeLioConstants.speaker.SetOnUtteranceCompletedListener(this);

                ZaldeLioConstants.SpeechSentences = text.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                ZaldeLioConstants.SpeechUtteranceCount = ZaldeLioConstants.SpeechSentences.Length;
                ZaldeLioConstants.SpeechUtteranceIndex = 0;
                string strUttereanceID = "tts";
                if (ZaldeLioConstants.SpeechUtteranceCount > 0)
                {
                    ZaldeLioConstants.speaker.Speak(ZaldeLioConstants.SpeechSentences[ZaldeLioConstants.SpeechUtteranceIndex], QueueMode.Flush, null, strUttereanceID);
                }
                // Index is raised even when Count is 0, so it points one past the line just
                // started; OnInit and OnUtteranceCompleted both rely on that.
                ZaldeLioConstants.SpeechUtteranceIndex++;
            }
            catch (Exception ex)
            { }
            return ZaldeLioConstants.speaker;
        }

        /// <summary>
        /// Needs Speak to have run first, because the engine is only created there.
        /// </summary>
        public void Stop()
        {
            ZaldeLioConstants.speaker.Stop();
        }

        public bool IsPlaying()
        {
            return ZaldeLioConstants.speaker != null && ZaldeLioConstants.speaker.IsSpeaking;
        }

        /// <summary>
        /// Called by the engine once after it is created; if initialization did not succeed,
        /// nothing is spoken.
        /// </summary>
        public void OnInit([GeneratedEnum] OperationResult status)
        {
            if (status.Equals(OperationResult.Success))
            {
                // The language can only be set once the engine is ready.
                ZaldeLioConstants.speaker.SetLanguage(Java.Util.Locale.Us);
                string strUttereanceID = "tts";
                if (ZaldeLioConstants.SpeechUtteranceCount > 0)
                    ZaldeLioConstants.speaker.Speak(ZaldeLioConstants.SpeechSentences[ZaldeLioConstants.SpeechUtteranceIndex - 1],
                                                  QueueMode.Flush, null, strUttereanceID);
            }
        }

        public void OnUtteranceCompleted(string utteranceId)
        {
            try
            {
                if (ZaldeLioConstants.SpeechUtteranceIndex < ZaldeLioConstants.SpeechUtteranceCount && ZaldeLioConstants.IsSpeechUtterancePaused == false)
                {
                    string text = ZaldeLioConstants.SpeechSentences[ZaldeLioConstants.SpeechUtteranceIndex];
                        ZaldeLioConstants.speaker.Speak(ZaldeLioConstants.SpeechSentences[ZaldeLioConstants.SpeechUtteranceIndex],
                                                      QueueMode.Flush, null, utteranceId);

                        ZaldeLioConstants.SpeechUtteranceIndex++;
                }
                else
                {
                    // Clearing the array and zeroing Count makes any later OnInit call speak
                    // nothing.
                    ZaldeLioConstants.speaker.Stop();
                    ZaldeLioConstants.SpeechSentences = null;
                    ZaldeLioConstants.SpeechUtteranceCount = 0;
                    ZaldeLioConstants.SpeechUtteranceIndex = 0;

                    // This runs on the engine's thread: the views are changed on the UI thread.
                    if (ZaldeLioConstants.TTSActivityInstance != null)
                    {
                        var activity = ZaldeLioConstants.TTSActivityInstance;
                        activity.RunOnUiThread(() => activity.FindViewById<ImageButton>(12345678)?.SetImageResource(Resource.Mipmap.speaker));
                    }

                    if (ZaldeLioConstants.TTSActivityInstanceAboutApp != null)
                    {
                        var activity = ZaldeLioConstants.TTSActivityInstanceAboutApp;
                        activity.RunOnUiThread(() => activity.FindViewById<ImageButton>(123456789)?.SetImageResource(Resource.Mipmap.speaker));
                    }
                }
            }
            catch (Exception ex)
            { }
        }
    }
}
