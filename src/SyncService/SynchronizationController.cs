/*
 * Links the forums web service to the offline store. It reads brands, locales and forums from the
 * service and turns each ForumInfo into a Forum carrying only Id and Name. Subscriptions are
 * written to the store. Every store use opens its own short-lived context on the same connection
 * string. The constructor creates the schema first, so a controller must exist before the store is
 * used.
 */
using System.Collections.Generic;

using Microsoft.Forums.OfflineStore;

namespace Microsoft.Forums.SyncService
{
    /// <summary>
    /// Asks the forums web service what can be subscribed to and keeps the subscriptions in the offline store.
    /// </summary>
    public class SynchronizationController
    {
        private ForumsWebService forumsService;
        private string connectionString;

        public SynchronizationController(ForumsWebService forumsService, string connectionString)
        {
            this.forumsService = forumsService;
            this.connectionString = connectionString;

            using (ForumsOfflineStore store = new ForumsOfflineStore(connectionString))
            {
                // EnsureCreated builds the database and its tables when they are missing. It does
                // nothing when the database already exists, even if its tables differ from the
                // model.
                store.Database.EnsureCreated();
            }
        }

        /// <summary>
        /// Each read calls the service again rather than caching the result.
        /// </summary>
        public Dictionary<int, string> SupportedLocales
        {
            get
            {
                return forumsService.GetLocales();
            }
        }

        public List<string> SupportedBrands
        {
            get
            {
                return forumsService.GetBrands();
            }
        }

        /// <summary>
        /// Brand and Locale stay null, so callers set them before subscribing. Every call builds
        /// new Forum objects, so forums from different calls only match by Id.
        /// </summary>
        public List<Forum> GetAvailableForums(string brand, int localeIndex)
        {
            List<Forum> forums = new List<Forum>();

            // A brand or locale with no forums gives an empty list.
            foreach (ForumInfo forumInfo in forumsService.GetForums(brand, localeIndex))
            {
                Forum forum = new Forum();
                forum.Id = forumInfo.Id;
                forum.Name = forumInfo.Name;
                forums.Add(forum);
            }

            return forums;
        }

        /// <summary>
        /// The forum is stored as given, with whatever Brand and Locale the caller has set. Saving
        /// fails if a forum with the same Id is already stored, since Id is its key.
        /// </summary>
        public void SubscribeToForum(Forum forum, ForumPropertySet propertySet)
        {
            using (ForumsOfflineStore store = new ForumsOfflineStore(connectionString))
            {
                // The same property set may come for several forums: each forum gets its own copy.
                store.Forums.Add(forum);
                store.ForumPropertySets.Add(new ForumPropertySet()
                {
                    ForumId = forum.Id,
                    InitialSyncAge = propertySet.InitialSyncAge,
                    SyncFrequency = propertySet.SyncFrequency
                });
                // One SaveChanges writes both rows in a single transaction, so either the forum
                // and its settings are both stored or neither is.
                store.SaveChanges();
            }
        }
    }
}
