namespace Microsoft.Forums.OfflineStore
{
    /// <summary>
    /// The sync settings of one subscribed forum.
    /// </summary>
    public class ForumPropertySet
    {
        /// <summary>
        /// The forum's Id is the key, so each forum has at most one property set; a second one for
        /// the same forum fails on save.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        public System.Guid ForumId { get; set; }

        /// <summary>
        /// Number of days of posts to download on the first sync.
        /// </summary>
        public int InitialSyncAge { get; set; }

        /// <summary>
        /// Minutes between two syncs.
        /// </summary>
        public int SyncFrequency { get; set; }
    }
}
