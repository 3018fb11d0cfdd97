/*
 * Tests the controller against the catalog in forums.json and a fresh temporary SQLite file for
 * each test. xUnit builds a new instance per test, so the constructor and Dispose wrap every test.
 * The preview and available-forums collections are static and outlive the instance, so Dispose
 * empties them to keep one test from leaking into the next.
 */
using System.Collections.Generic;
using System.Linq;

using Microsoft.Forums.OfflineStore;
using Microsoft.Forums.SyncService;
using Xunit;

namespace Microsoft.Forums.ForumsClient.Tests
{
    public class SubscriptionTests : System.IDisposable
    {
        /// <summary>
        /// GetTempFileName creates an empty file. SQLite opens an empty file as an empty database,
        /// so EnsureCreated still adds the tables.
        /// </summary>
        private string databasePath = System.IO.Path.GetTempFileName();
        private string connectionString;
        private SynchronizationController controller;

        public SubscriptionTests()
        {
            connectionString = "Data Source=" + databasePath;
            controller = new SynchronizationController(
                                new ForumsWebService(System.IO.Path.Combine(System.AppContext.BaseDirectory, "forums.json")),
                                connectionString);
        }

        public void Dispose()
        {
            PreviewForumsCollection.Instance.Clear();
            BrandForumsCollection.AvailableForumsCollection.Clear();
            // Pooled connections keep the database file open, so they are released first;
            // otherwise the Delete below can fail on Windows.
            Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
            System.IO.File.Delete(databasePath);
        }

        [Fact]
        public void ListsLocalesBrandsAndTheForumsOfOneBrandAndLocale()
        {
            Assert.Equal("en-US", controller.SupportedLocales[1033]);
            Assert.Equal("de-DE", controller.SupportedLocales[1031]);
            // The catalog lists exactly three locales, including 1033 and 1031.
            Assert.Equal(3, controller.SupportedLocales.Count);
            Assert.Equal(new string[] { "MSDN", "TechNet", "Expression" }, controller.SupportedBrands);

            // Assert.Single fails unless exactly one forum matches, and it returns that forum.
            List<Forum> forums = controller.GetAvailableForums("TechNet", 1031);
            Assert.Equal("Exchange Server (Deutsch)", Assert.Single(forums).Name);
            Assert.Equal(4, controller.GetAvailableForums("MSDN", 1033).Count);
            // An unknown brand or a locale without forums gives an empty list rather than an
            // exception.
            Assert.Empty(controller.GetAvailableForums("Unknown", 1033));
            Assert.Empty(controller.GetAvailableForums("MSDN", 1041));
        }

        [Fact]
        public void SubscribingTwoForumsWithOnePropertySetStoresEach()
        {
            // One property set is shared by both forums. The later asserts check that each forum
            // gets its own row with the same values.
            ForumPropertySet propertyset = new ForumPropertySet() { InitialSyncAge = 14, SyncFrequency = 10 };

            foreach (Forum forum in controller.GetAvailableForums("MSDN", 1031))
            {
                // GetAvailableForums leaves Brand and Locale null, so they are filled in before
                // subscribing.
                forum.Brand = "MSDN";
                forum.Locale = "de-DE";
                controller.SubscribeToForum(forum, propertyset);
            }

            using (ForumsOfflineStore store = new ForumsOfflineStore(connectionString))
            {
                Assert.Equal(
                    new string[] { "Visual C# Allgemein", "WPF (Deutsch)" },
                    store.Forums.Select(f => f.Name).OrderBy(n => n).ToArray());
                Assert.All(store.Forums, f => Assert.Equal("MSDN", f.Brand));
                Assert.All(store.Forums, f => Assert.Equal("de-DE", f.Locale));
                Assert.Equal(2, store.ForumPropertySets.Count());
                Assert.All(store.ForumPropertySets, p => Assert.Equal(14, p.InitialSyncAge));
                Assert.All(store.ForumPropertySets, p => Assert.Equal(10, p.SyncFrequency));
                // Each stored property set's ForumId pairs one-to-one with a stored forum Id.
                Assert.Equal(
                    store.Forums.Select(f => f.Id).OrderBy(i => i).ToArray(),
                    store.ForumPropertySets.Select(p => p.ForumId).OrderBy(i => i).ToArray());
            }
        }

        [Fact]
        public void AddsToTheAvailableForumsOnlyThoseNeitherInThePreviewAreaNorSubscribed()
        {
            // The four MSDN en-US forums: index 1 goes into the preview and index 2 is subscribed,
            // which should leave only indexes 0 and 3 available.
            List<Forum> forums = controller.GetAvailableForums("MSDN", 1033);

            PreviewForumsCollection.Instance.Add(forums[1]);
            controller.SubscribeToForum(forums[2], new ForumPropertySet() { InitialSyncAge = 7, SyncFrequency = 10 });

            // GetAvailableForums makes new Forum objects on each call: they are matched by Id.
            foreach (Forum forum in controller.GetAvailableForums("MSDN", 1033))
            {
                // Forum 1 is skipped because its Id is in the preview, and forum 2 because its Id
                // is in the store.
                BrandForumsCollection.AddToBrandForumsCollection(forum, connectionString);
            }

            // The expected order is the catalog order, since forums are added in the order
            // GetAvailableForums returns them.
            Assert.Equal(
                new System.Guid[] { forums[0].Id, forums[3].Id },
                BrandForumsCollection.AvailableForumsCollection.Select(f => f.Id).ToArray());
        }
    }
}
