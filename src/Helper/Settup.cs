/*
 * Provides ClickOnce helpers for a Windows Forms app. It checks administrator rights and the OS
 * version, checks for and installs updates with message-box prompts, copies the launch shortcut
 * into the user's Startup folder on first run, and restarts through a shortcut. After a successful
 * update, InstallUpdateSyncWithInfo calls Restart, which releases the program's mutex, starts the
 * new instance and exits. The update failures it catches are shown to the user and logged, while
 * AddToStartup logs and swallows any exception.
 */
using log4net;
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Deployment.Application;
using System.Reflection;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
using Syviza.Notification.Common;

namespace Syviza.Notification.Helper
{
    public class Settup
    {
        /// <summary>
        /// Injected logger; each error path here checks IsErrorEnabled before logging.
        /// </summary>
        private readonly ILog logger;
        public Settup( ILog logger) {

            this.logger = logger;

        }


        /// <summary>
         /// Extension for ClickOnce ApplicationReference files
         /// </summary>
        private const string ApprefExtension = ".appref-ms";
        /// <summary>
        /// Helper method to determine if the current user has
        /// administrator privilages
        /// </summary>
        /// <returns></returns>
        public bool IsAdmin()
        {
            var wi = WindowsIdentity.GetCurrent();
            // Returns false when no identity is available; otherwise it is true only when the user
            // is in the built-in Administrators role.
            if (wi != null)
                return new WindowsPrincipal(wi).IsInRole(WindowsBuiltInRole.Administrator);
            return false;
        }

        /// <summary>
        /// Helper method to determine if the current OS
        /// is Windows Vista or higher
        /// </summary>
        /// <returns></returns>
        public bool IsWindowsVistaOrHigher()
        {

            var os = Environment.OSVersion;
            // Only NT-platform versions with major 6 or higher count, so 6.1 gives true and 5.1
            // gives false.
            return os.Platform == PlatformID.Win32NT &&
                    os.Version.Major >= 6;
        }

        /// <summary>
        /// Checks for updates and installs them
        /// </summary>
        public void InstallUpdateSyncWithInfo()
        {


            UpdateCheckInfo info = null;
            // Outside a ClickOnce deployment the method does nothing.
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;
                try
                {
                    // Queries the deployment server; each catch below shows a message, logs and
                    // returns, so info is non-null after them.
                    info = ad.CheckForDetailedUpdate();

                }
                catch (DeploymentDownloadException dde)
                {

                    MessageBox.Show("The new version of the application cannot be downloaded at this time. \n\nPlease check your network connection, or try again later. Error: " + dde.Message);
                    if (logger.IsErrorEnabled) logger.Error(dde);
                    return;
                }
                catch (InvalidDeploymentException ide)
                {

                    MessageBox.Show(
                        "Cannot check for a new version of the application. " +
                        "Please redeploy the application and try again. " +
                        "Error: " + ide.Message, "Syviza Notification");
                    if (logger.IsErrorEnabled) logger.Error(ide);
                    return;

                }
                catch (InvalidOperationException ioe)
                {

                    MessageBox.Show("This application cannot be updated. Error: " + ioe.Message);
                    if (logger.IsErrorEnabled) logger.Error(ioe);
                    return;
                }

                if (info.UpdateAvailable)
                {

                    bool doUpdate = true;

                    // An optional update asks the user and continues only on OK, while a required
                    // update is announced with its minimum version and installed with no choice.
                    if (!info.IsUpdateRequired)
                    {


                        DialogResult dr =
                            MessageBox.Show("An update is available. Would you like to update the application now?", "Syviza Notification",
                                MessageBoxButtons.OKCancel);
                        if (!(DialogResult.OK == dr))
                        {
                            doUpdate = false;
                        }

                    }
                    else
                    {


                        // Display a message that the app MUST reboot. Display the minimum required version.

                        MessageBox.Show("This application has detected a mandatory update from your current " + "version to version " + info.MinimumRequiredVersion.ToString() + ". The application will now install the update and restart.",
                       "Update Available", MessageBoxButtons.OK,
                       MessageBoxIcon.Information);


                    }

                    if (doUpdate)
                    {
                        try {


                            // Downloads and installs synchronously; the running process keeps the
                            // old version until it restarts.
                            ad.Update();

                            MessageBox.Show("The application has been upgraded, and will now restart.", "Syviza Notification");
                            this.Restart();

                        }
                        catch (DeploymentDownloadException dde)
                        {

                            MessageBox.Show("Cannot install the latest version of the application. \n\nPlease check your network connection, or try again later. Error: " + dde, "Syviza Notification");
                            if (logger.IsErrorEnabled) logger.Error(dde);
                            return;
                        }
                        catch (DeploymentException de)
                        {

                            MessageBox.Show("Cannot install the latest version of the application. Error: " + de.Message, "Syviza Notification");
                            if (logger.IsErrorEnabled) logger.Error(de);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Helper method to copy the application shortcut from the Programs folder 
        /// to the current user's Startup folder
        /// </summary>
        public void AddToStartup()
        {
            try
            {
                if (ApplicationDeployment.IsNetworkDeployed)
                {

                    ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;

                    // IsFirstRun is true on the first launch after an install or update, so the
                    // shortcut is copied once per version.
                    if (ad.IsFirstRun)
                    {
                        var asm = Assembly.GetExecutingAssembly();
                        var companyName = string.Empty;
                        var productName = string.Empty;

                        // The company comes from AssemblyCompany and the product folder name from
                        // AssemblyDescription; if either is missing or empty, nothing is copied.
                        if (Attribute.IsDefined(asm, typeof(AssemblyCompanyAttribute)))
                        {
                            var ascompany = (AssemblyCompanyAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyCompanyAttribute));
                            companyName = ascompany.Company;
                        }
                        if (Attribute.IsDefined(asm, typeof(AssemblyDescriptionAttribute)))
                        {
                            var asdescription = (AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyDescriptionAttribute));
                            productName = asdescription.Description;
                        }

                        if (companyName != string.Empty && productName != string.Empty)
                        {

                            string exeName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
                            string startupFolder = Environment.GetFolderPath(Environment.SpecialFolder.Startup);

                            // Example: with company C, description P and executable App.exe,
                            // Programs\C\P.appref-ms is copied to Startup\App.appref-ms,
                            // overwriting any existing file.
                            string shortcutName = Path.Combine(startupFolder, exeName + ApprefExtension);

                            // Shortcut path in the All Programs startup directory
                            string shortcutPath =
                                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Programs),
                                    companyName,
                                    productName + ApprefExtension);


                            // Copy the shortcut
                            File.Copy(shortcutPath, shortcutName, true);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing source shortcut, is logged and swallowed, so the
                // caller sees no exception.
                if (logger.IsErrorEnabled) logger.Error(ex);

                
            }

        }
        /// <summary>
        /// Restarts the current ClickOnce application
        /// </summary>
        public void Restart()
        {

            // This path is built from Globals, not from the assembly attributes used by
            // AddToStartup, and a shortcut must exist there for the restart to launch.
            var shortcutPath = this.GetShortcutPath();

            // UseShellExecute is required because an .appref-ms file is not an executable; the
            // shell hands it to ClickOnce to launch.
            var p = new System.Diagnostics.Process
            {
                StartInfo = { FileName = shortcutPath, UseShellExecute = true }
            };

            // The mutex is released before the new process starts, not after this one exits.
            Program.ReleaseMutex();
            p.Start();
            // Exit closes all forms and message loops, and ExitThread then ends the current
            // thread's loop.
            Application.Exit();
            Application.ExitThread();

           

        }

        private string GetShortcutPath()
        {

            string programsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Programs);
            string company = Path.Combine(programsFolder, Globals.PublisherName);
            // Example: Programs\Pub\Prod.appref-ms when PublisherName is Pub and ProductName is
            // Prod.
            return Path.Combine(company, Globals.ProductName) + ApprefExtension;
        }
    }



   
}
