// Stand-in for System.Deployment.Application (ClickOnce), compiled into the program off Windows,
// where Mono's System.Deployment.dll is empty. It holds only the members the program calls.
// The deployment it stands for is the text file deployment.txt beside the executable:
//   line 1  the installed version
//   line 2  the version on offer
//   line 3  the minimum required version
//   line 4  the version that last ran (written by this stand-in, so IsFirstRun holds on the
//           first run of each installed version)
// Without that file the program is not network deployed.
using System;
using System.IO;

namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        private static ApplicationDeployment currentDeployment;

        private static string DeploymentFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "deployment.txt"); }
        }

        public static bool IsNetworkDeployed
        {
            get { return File.Exists(DeploymentFile); }
        }

        public static ApplicationDeployment CurrentDeployment
        {
            get
            {
                if (!IsNetworkDeployed)
                    throw new InvalidDeploymentException("Application identity is not set.");
                if (currentDeployment == null)
                    currentDeployment = new ApplicationDeployment();
                return currentDeployment;
            }
        }

        public Version CurrentVersion { get; private set; }

        public bool IsFirstRun { get; private set; }

        private ApplicationDeployment()
        {
            var lines = ReadLines();
            CurrentVersion = ParseVersion(lines, 0);
            IsFirstRun = lines.Length < 4 || lines[3].Trim() != CurrentVersion.ToString();
            if (IsFirstRun)
                WriteLines(lines[0], lines[1], lines[2], CurrentVersion.ToString());
        }

        public UpdateCheckInfo CheckForDetailedUpdate()
        {
            var lines = ReadLines();
            var installed = ParseVersion(lines, 0);
            var offered = ParseVersion(lines, 1);
            var minimum = ParseVersion(lines, 2);
            return new UpdateCheckInfo(offered > installed, minimum > installed, minimum);
        }

        /// <summary>
        /// Installs the version on offer: it becomes the installed one, and runs after a restart.
        /// </summary>
        public bool Update()
        {
            var lines = ReadLines();
            var offered = ParseVersion(lines, 1);
            if (!(offered > ParseVersion(lines, 0)))
                return false;
            WriteLines(offered.ToString(), lines[1], lines[2], lines.Length > 3 ? lines[3] : string.Empty);
            return true;
        }

        private static string[] ReadLines()
        {
            try
            {
                return File.ReadAllLines(DeploymentFile);
            }
            catch (IOException ex)
            {
                throw new DeploymentDownloadException("The deployment cannot be read: " + ex.Message);
            }
        }

        private static void WriteLines(params string[] lines)
        {
            File.WriteAllLines(DeploymentFile, lines);
        }

        private static Version ParseVersion(string[] lines, int index)
        {
            Version version;
            if (lines.Length <= index || !Version.TryParse(lines[index].Trim(), out version))
                throw new InvalidDeploymentException("The deployment gives no valid version on line " + (index + 1) + ".");
            return version;
        }
    }

    public class UpdateCheckInfo
    {
        internal UpdateCheckInfo(bool updateAvailable, bool isUpdateRequired, Version minimumRequiredVersion)
        {
            UpdateAvailable = updateAvailable;
            IsUpdateRequired = isUpdateRequired;
            MinimumRequiredVersion = minimumRequiredVersion;
        }

        public bool UpdateAvailable { get; private set; }

        public bool IsUpdateRequired { get; private set; }

        public Version MinimumRequiredVersion { get; private set; }
    }

    public class DeploymentException : SystemException
    {
        public DeploymentException(string message) : base(message) { }
    }

    public class DeploymentDownloadException : DeploymentException
    {
        public DeploymentDownloadException(string message) : base(message) { }
    }

    public class InvalidDeploymentException : DeploymentException
    {
        public InvalidDeploymentException(string message) : base(message) { }
    }
}
