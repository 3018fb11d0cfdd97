/*
 * Starts the client: it shows the main window, points the offline store at a SQLite file in the
 * user's local application data folder, builds the synchronization controller over the forums
 * catalog beside the executable, and then shows the subscription dialog modally over the main
 * window. The controller's constructor creates the store before the dialog can read it.
 */
using System;
using System.IO;
using System.Windows;

using Microsoft.Forums.SyncService;

namespace Microsoft.Forums.ForumsClient
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            Window mainWindow = new Window();
            mainWindow.Title = "Microsoft Forums Client";
            mainWindow.Content = new Views.MainWindowView();
            // The main window must be shown before it becomes the dialog's Owner, because WPF
            // throws when a window that has never been shown is set as an owner.
            mainWindow.Show();

            // The offline store lives in the user's local application data folder.
            string connectionString = "Data Source=" + Path.Combine(
                                        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                                        "ForumsOfflineStore.db");

            // Constructing the controller creates the database file and its tables if they do not
            // exist yet.
            SynchronizationController controller = new SynchronizationController(
                                        new ForumsWebService(Path.Combine(AppContext.BaseDirectory, "forums.json")),
                                        connectionString);

            SubscribeToForums subscribeToForums = new SubscribeToForums(controller, connectionString);
            subscribeToForums.Owner = mainWindow;
            // ShowDialog blocks this handler until the dialog closes.
            subscribeToForums.ShowDialog();
        }
    }
}
