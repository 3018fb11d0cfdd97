using System.Collections.ObjectModel;

namespace Microsoft.Forums.ForumsClient
{
    /// <summary>
    /// The locales that the Locale ComboBox of SubscribeToForums lists.
    /// </summary>
    public class LocaleCollection
    {
        private ObservableCollection<Locale> availableLocalesCollection = new ObservableCollection<Locale>();

        /// <summary>
        /// Getter only: a bound ComboBox follows changes to this one collection, which cannot be
        /// replaced.
        /// </summary>
        public ObservableCollection<Locale> AvailableLocalesCollection
        {
            get
            {
                return availableLocalesCollection;
            }
        }
    }
}
