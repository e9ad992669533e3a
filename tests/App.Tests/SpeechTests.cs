/*
 * Checks text-to-speech through AndroidHost.Speech, a shared list of spoken utterances. Each test
 * notes its count before tapping the speaker button and looks only at what was added after, so
 * speech from earlier tests does not count. The button's image is checked afterwards to see that
 * it returns to the speaker icon.
 */
using System.Linq;
using Android.App;
using Android.Widget;
using SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio;
using Xunit;

namespace App.Tests
{
    public class SpeechTests : AppTest
    {
        public SpeechTests(PhoneFixture fixture) : base(fixture) { }

        static string[] SpokenSince(int count)
        {
            // Skip drops utterances already there, and ToArray copies the rest under the lock
            // while other threads may still append.
            lock (AndroidHost.Speech) return AndroidHost.Speech.Skip(count).Select(s => s.Text).ToArray();
        }

        [Fact]
        public void AboutIsReadSentenceBySentence()
        {
            Phone.Tap("Settings");
            Phone.Tap("About this app");
            var about = AndroidHost.CurrentActivity;

            // Each line of the row is a sentence, its tags stripped and ZALSALIN spelled out; the icon comes back at the end.
            int spoken = AndroidHost.Speech.Count;
            Phone.Tap("123456789");
            string[] sentences = { "ZaldeLio brings news, campus information and the ACQuipedia to your phone. Version 3.2.", "Questions go to the D A U help desk." };
            Assert.Equal(sentences, SpokenSince(spoken));
            // Assert.Same requires the very Locale.Us instance, not an equal one.
            Assert.Same(Java.Util.Locale.Us, ZaldeLioConstants.speaker.Language);
            var button = AndroidHost.Run(() => about.FindViewById<ImageButton>(123456789));
            Assert.Equal("speaker", Device.Phone.ImageName(button.ImageResource));

            // A tap after reading ended reads again; a second tap while reading stops it.
            spoken = AndroidHost.Speech.Count;
            // Both clicks run in one UI-thread call, so the second arrives while the first reading
            // is still going. Only the first sentence may be spoken, which shows that the second
            // tap stops it.
            AndroidHost.Run(() =>
            {
                button.PerformClick();
                button.PerformClick();
            });
            Phone.Wait();
            Assert.Equal(sentences.Take(1), SpokenSince(spoken));
            Assert.Equal("speaker", Device.Phone.ImageName(button.ImageResource));
        }

        [Fact]
        public void ArticleIsReadAloudWithoutItsTagsAndTheIconComesBack()
        {
            Phone.Tap("ACQuipedia");
            Phone.Tap("Acquisition Strategy");
            int spoken = AndroidHost.Speech.Count;
            Phone.Tap("12345678");
            // The article must be spoken as a single utterance.
            string text = Assert.Single(SpokenSince(spoken));
            // Headings and body run together without separators, as in StrategyPrimary, and no tag
            // text may remain.
            Assert.StartsWith("Acquisition StrategyPrimary Functional Area: Program ManagementDefinition The program manager's plan", text);
            Assert.DoesNotContain("<", text);
            Assert.Equal("speaker", Device.Phone.ImageName(AndroidHost.Run(() => AndroidHost.CurrentActivity.FindViewById<ImageButton>(12345678).ImageResource)));
        }
    }
}
