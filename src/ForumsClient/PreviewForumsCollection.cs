using System.Collections.ObjectModel;

using Microsoft.Forums.OfflineStore;

namespace Microsoft.Forums.ForumsClient
{
    /// <summary>
    /// The forums that the user has picked to subscribe to when he clicks Finish.
    /// </summary>
    public class PreviewForumsCollection : ObservableCollection<Forum>
    {
        /// <summary>
        /// One shared instance per process; its entries stay until something clears it, as the
        /// tests do.
        /// </summary>
        private static PreviewForumsCollection instance = new PreviewForumsCollection();

        public static PreviewForumsCollection Instance
        {
            get
            {
                return instance;
            }
        }
    }
}
