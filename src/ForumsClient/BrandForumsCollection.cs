using System.Collections.ObjectModel;
using System.Linq;

using Microsoft.Forums.OfflineStore;

namespace Microsoft.Forums.ForumsClient
{
    /// <summary>
    /// The forums of the selected brand and locale that the user can still subscribe to.
    /// </summary>
    public static class BrandForumsCollection
    {
        /// <summary>
        /// Static, so one list is shared by every caller and outlives any dialog; nothing here
        /// clears it.
        /// </summary>
        private static ObservableCollection<Forum> availableForumsCollection = new ObservableCollection<Forum>();

        public static ObservableCollection<Forum> AvailableForumsCollection
        {
            get
            {
                return availableForumsCollection;
            }
        }

        /// <summary>
        /// A forum is added only if it is neither waiting in the preview list nor already
        /// subscribed in the offline store.
        /// </summary>
        public static void AddToBrandForumsCollection(Forum forum, string connectionString)
        {
            // Compare by Id: the sync service hands out new Forum objects on every call.
            if (PreviewForumsCollection.Instance.Any(f => f.Id == forum.Id))
            {
                return;
            }

            using (ForumsOfflineStore store = new ForumsOfflineStore(connectionString))
            {
                if (!store.Forums.Any(f => f.Id == forum.Id))
                {
                    availableForumsCollection.Add(forum);
                }
            }
        }
    }
}
