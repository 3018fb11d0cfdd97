namespace Microsoft.Forums.ForumsClient
{
    /// <summary>
    /// A locale that forums can be subscribed in, as the sync service lists it.
    /// </summary>
    public class Locale
    {
        public string LocaleName { get; set; }

        /// <summary>
        /// The number the sync service takes as localeIndex; ToString shows only LocaleName.
        /// </summary>
        public int LocaleIndex { get; set; }

        public override string ToString()
        {
            return this.LocaleName;
        }
    }
}
