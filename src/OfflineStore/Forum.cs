namespace Microsoft.Forums.OfflineStore
{
    /// <summary>
    /// A forum as it is kept in the offline store.
    /// </summary>
    public class Forum
    {
        /// <summary>
        /// Forums are matched by Id, because the sync service makes fresh objects on each call.
        /// </summary>
        public System.Guid Id { get; set; }

        public string Name { get; set; }

        public string Brand { get; set; }

        public string Locale { get; set; }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
