/*
 * Starts the tray application as a single instance per user session and loads settings before
 * resolving the tray controller from the container. It then calls the ClickOnce helper and opens
 * the order view or configuration. The message loop runs with no main form. The finally block
 * releases the mutex and disposes the tray controller, even when the loop ends with an exception.
 */
using StructureMap;
using System;
using System.Threading;
using System.Windows.Forms;
using Syviza.Notification.Common;
using Syviza.Notification.DependencyInjection;
using Syviza.Notification.Helper;

namespace Syviza.Notification
{
    static class Program
    {
        private static Mutex instanceMutex;
        private static Notify notify;

        [STAThread]
        static void Main()
        {
            bool instanceCountOne;
            // Because initiallyOwned is true, instanceCountOne is false when another process
            // already holds this per-session Local\ mutex.
            instanceMutex = new Mutex(true, @"Local\" + @"MutexSyviZaNotification", out instanceCountOne);
            if (!instanceCountOne)
            {
                MessageBox.Show("Another instance is already running.", "Syviza Notification");
                // Cleared so that a later ReleaseMutex call skips a mutex this process never
                // owned.
                instanceMutex = null;
                Application.Exit();
                return;
            }

            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                var container = IoC.Initialize();

                //initialize setting to read configuration first
                var setting = container.GetInstance<AppSetting>();
                setting.ReadConfiguration();

                notify = container.GetInstance<Notify>();

                var clickOnceHelper = new ClickOnceHelper(Globals.PublisherName, Globals.ProductName);
                clickOnceHelper.UpdateUninstallParameters();
                clickOnceHelper.AddShortcutToStartup();
                notify.ShowForm("orderMenu");
                // With no main form, the loop keeps running until Application.Exit is called.
                Application.Run();
            }
            finally
            {
                ReleaseMutex();
            }
        }
        public static void ReleaseMutex()
        {
            if (instanceMutex != null)
            {
                // Must run on the thread that created the mutex, since only the owner may release
                // it. Nulling the field makes repeated calls harmless.
                instanceMutex.ReleaseMutex();
                instanceMutex.Close();
                instanceMutex = null;
            }

            if (notify != null)
            {
                notify.Dispose();
            }
        }
    }
}
