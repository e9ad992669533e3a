using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Device;
using SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App.Tests
{
    // One phone for the test assembly: the app keeps its database path and host from its first start.
    public sealed class PhoneFixture : IDisposable
    {
        public Phone Phone { get; } = Phone.Start();

        public void Dispose()
        {
            Phone.Dispose();
        }
    }

    [CollectionDefinition("phone")]
    public class PhoneCollection : ICollectionFixture<PhoneFixture> { }

    // Each test starts on the home screen with the background work done.
    [Collection("phone")]
    public abstract class AppTest
    {
        protected readonly Phone Phone;

        protected AppTest(PhoneFixture fixture)
        {
            Phone = fixture.Phone;
            WaitForSync();
            while (AndroidHost.CurrentActivity != null && !(AndroidHost.CurrentActivity is HomeActivity))
                Phone.Back();
            AndroidHost.AirplaneMode = false;
            Phone.Server.Offline = false;
        }

        protected static Intent LastIntent()
        {
            lock (AndroidHost.Intents) return AndroidHost.Intents.Last();
        }

        // The list as the server's data file holds it, to put back after a test changed it.
        protected static string ServedList(string title) => File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ListServerData", "lists", title + ".json"));

        protected void WaitForSync()
        {
            var clock = Stopwatch.StartNew();
            do
                Phone.Wait();
            while (ZaldeLioConstants.IsAppSyncInstanceRunning && clock.Elapsed < Phone.Timeout);
        }

        // Runs the device program in its own process, with a fresh data folder unless one is given, feeding it commands.
        protected static string RunDevice(string commands, string dataDir = null)
        {
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Device.dll") + (dataDir == null ? "" : " \"" + dataDir + "\""))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (var device = Process.Start(start))
            {
                device.StandardInput.Write(commands);
                device.StandardInput.Close();
                var output = device.StandardOutput.ReadToEndAsync();
                var errors = device.StandardError.ReadToEndAsync();
                device.WaitForExit(120000);
                return output.Result + errors.Result;
            }
        }
    }
}
