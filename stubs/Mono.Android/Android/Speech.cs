// Stands in for Android's android.speech.tts (the text-to-speech engine) as Xamarin.Android exposes it.
// The engine binds asynchronously (OnInit on the UI thread), "speaks" each text for AndroidHost.SpeechTime (recorded in
// AndroidHost.Speech) and reports OnUtteranceCompleted on a background thread.
using System;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.Speech.Tts
{
    public enum OperationResult
    {
        Error = -1,
        Success = 0,
    }

    public enum QueueMode
    {
        Flush = 0,
    }

    public enum LanguageAvailableResult
    {
        NotSupported = -2,
        CountryAvailable = 1,
    }

    public partial class TextToSpeech : Java.Lang.Object
    {
        bool ready;
        int utterance;
        IOnUtteranceCompletedListener completed;

        public TextToSpeech(Context context, IOnInitListener listener)
        {
            AndroidHost.Post(() =>
            {
                ready = true;
                listener?.OnInit(OperationResult.Success);
            });
        }

        public bool IsSpeaking { get; private set; }

        /// <summary>The language texts are spoken in; null until one is set.</summary>
        public Java.Util.Locale Language { get; private set; }

        /// <summary>Fails until the engine is bound.</summary>
        public LanguageAvailableResult SetLanguage(Java.Util.Locale loc)
        {
            if (!ready)
                return LanguageAvailableResult.NotSupported;
            Language = loc;
            return LanguageAvailableResult.CountryAvailable;
        }

        public OperationResult SetOnUtteranceCompletedListener(IOnUtteranceCompletedListener listener)
        {
            completed = listener;
            return OperationResult.Success;
        }

        /// <summary>Flush drops what is being spoken and speaks text; fails until the engine is bound.</summary>
        public OperationResult Speak(string text, QueueMode queueMode, Bundle @params, string utteranceId)
        {
            if (!ready)
                return OperationResult.Error;
            AndroidHost.Record(AndroidHost.Speech, (text, utteranceId));
            int current = Interlocked.Increment(ref utterance);
            IsSpeaking = true;
            AndroidHost.Background(() =>
            {
                Thread.Sleep(AndroidHost.SpeechTime);
                if (current != Volatile.Read(ref utterance))
                    return;
                IsSpeaking = false;
                completed?.OnUtteranceCompleted(utteranceId);
            });
            return OperationResult.Success;
        }

        public OperationResult Stop()
        {
            Interlocked.Increment(ref utterance);
            IsSpeaking = false;
            return OperationResult.Success;
        }

        public interface IOnInitListener : IJavaObject
        {
            void OnInit([GeneratedEnum] OperationResult status);
        }

        public interface IOnUtteranceCompletedListener : IJavaObject
        {
            void OnUtteranceCompleted(string utteranceId);
        }
    }
}
