/*
 * Sets up shared test infrastructure: one list server for the whole run, its root published
 * through an environment variable, and a base class that gives each test the server and its own
 * database path. Tests run one at a time because they share that variable and the static sync
 * settings in Constants.
 */
using System;
using System.IO;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Data.Tests
{
    // One ListServer for the whole test assembly; the data layer finds it through ZALDELIO_SERVER.
    public sealed class ServerFixture : IDisposable
    {
        public ListServer.ListServer Server { get; } = ListServer.ListServer.Start();

        public ServerFixture()
        {
            Environment.SetEnvironmentVariable("ZALDELIO_SERVER", Server.Root);
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture> { }

    // Each test gets a fresh SQLite file.
    [Collection("server")]
    public abstract class DataTest
    {
        protected readonly ListServer.ListServer Server;
        /// <summary>
        /// A new GUID in the file name keeps each test instance's database apart from every other
        /// one.
        /// </summary>
        protected readonly string Db = Path.Combine(Path.GetTempPath(), "zaldelio-" + Guid.NewGuid().ToString("N") + ".db3");
        protected const string Belvoir = "Fort Belvoir, VA";

        protected DataTest(ServerFixture fixture)
        {
            Server = fixture.Server;
            // Resets the static last-sync time to a very early instant, so each test's first sync
            // fetches every row.
            Constants.strLastSyncDateTime = "1900-01-01T00:00:00Z";
        }
    }
}
