using System.Deployment.Application;
using System.Windows.Forms;
using Microsoft.Win32;
using Syviza.Notification.DependencyInjection;
using Syviza.Notification.Helper;

namespace Syviza.Notification.Common
{
    /// <summary>
    /// First-run registration of a ClickOnce install: the uninstall entry's icon and the Startup
    /// shortcut.
    /// </summary>
    public class ClickOnceHelper
    {
        private const string UninstallKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";
        private readonly string productName;

        /// <summary>
        /// The uninstall entry is found by the product name alone.
        /// </summary>
        public ClickOnceHelper(string publisherName, string productName)
        {
            this.productName = productName;
        }

        /// <summary>
        /// Points the product's uninstall entry of the current user at the executable's icon.
        /// </summary>
        public void UpdateUninstallParameters()
        {
            if (!ApplicationDeployment.IsNetworkDeployed || !ApplicationDeployment.CurrentDeployment.IsFirstRun)
                return;

            using (RegistryKey uninstall = Registry.CurrentUser.OpenSubKey(UninstallKey, true))
            {
                if (uninstall == null)
                    return;

                foreach (string name in uninstall.GetSubKeyNames())
                {
                    using (RegistryKey application = uninstall.OpenSubKey(name, true))
                    {
                        if (application != null && productName.Equals(application.GetValue("DisplayName")))
                        {
                            application.SetValue("DisplayIcon", Application.ExecutablePath);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the Start-menu shortcut into the Startup folder on a first run.
        /// </summary>
        public void AddShortcutToStartup()
        {
            IoC.container.GetInstance<Settup>().AddToStartup();
        }
    }
}
