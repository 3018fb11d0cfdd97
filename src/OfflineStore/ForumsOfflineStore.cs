using Microsoft.EntityFrameworkCore;

namespace Microsoft.Forums.OfflineStore
{
    /// <summary>
    /// The SQLite file that keeps the subscribed forums and their sync settings.
    /// </summary>
    public class ForumsOfflineStore : DbContext
    {
        private string connectionString;

        /// <summary>
        /// No options are passed in, so OnConfiguring must point the context at SQLite; the path in
        /// the connection string decides which file is opened or created.
        /// </summary>
        public ForumsOfflineStore(string databaseConnectionString)
        {
            connectionString = databaseConnectionString;
        }

        public DbSet<Forum> Forums { get; set; }

        public DbSet<ForumPropertySet> ForumPropertySets { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseSqlite(connectionString);
        }
    }
}
