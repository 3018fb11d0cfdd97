// Stand-in for the forums web service, which can't be reached from here: it answers in-process
// from forums.json, with only what SynchronizationController calls.

using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Forums.SyncService
{
    public class ForumsWebService
    {
        private ForumsCatalog catalog;

        public ForumsWebService(string forumsFilePath)
        {
            System.Text.Json.JsonSerializerOptions options = new System.Text.Json.JsonSerializerOptions();
            options.PropertyNameCaseInsensitive = true;

            catalog = System.Text.Json.JsonSerializer.Deserialize<ForumsCatalog>(
                                                System.IO.File.ReadAllText(forumsFilePath),
                                                options);
        }

        public List<string> GetBrands()
        {
            return catalog.Brands;
        }

        public Dictionary<int, string> GetLocales()
        {
            return catalog.Locales;
        }

        public List<ForumInfo> GetForums(string brand, int localeIndex)
        {
            return catalog.Forums.Where(f => f.Brand == brand && f.LocaleIndex == localeIndex).ToList();
        }
    }

    public class ForumsCatalog
    {
        public List<string> Brands { get; set; }

        public Dictionary<int, string> Locales { get; set; }

        public List<ForumInfo> Forums { get; set; }
    }

    public class ForumInfo
    {
        public System.Guid Id { get; set; }

        public string Name { get; set; }

        public string Brand { get; set; }

        public int LocaleIndex { get; set; }
    }
}
