using System.Collections.ObjectModel;

namespace Microsoft.Forums.ForumsClient
{
    /// <summary>
    /// The brands that the Brand ComboBox of SubscribeToForums lists.
    /// </summary>
    public class BrandsCollection
    {
        /// <summary>
        /// Getter only: bindings see changes to this one collection, which cannot be replaced.
        /// </summary>
        private ObservableCollection<Brand> brandCollection = new ObservableCollection<Brand>();

        public ObservableCollection<Brand> BrandCollection
        {
            get
            {
                return brandCollection;
            }
        }
    }
}
