/*
 * Reads notification settings from appSettings afresh on every property access, with nothing
 * cached, and builds a version label from the ClickOnce deployment when network-deployed or
 * otherwise from the executing assembly's file version.
 */
using System;
using Syviza.Notification.Interface;

namespace Syviza.Notification
{
    public class Configuration : IConfiguration
    {
        public string BaseAddress { get => System.Configuration.ConfigurationManager.AppSettings.Get("baseAddress"); }

        public string AWSBaseAddress { get => System.Configuration.ConfigurationManager.AppSettings.Get("awsBaseAddress"); }

        /// <summary>
        /// Splits the comma-separated value and converts each piece, so "5,10" yields {5, 10}; a
        /// missing key or a non-numeric piece throws.
        /// </summary>
        public int[] ReminderValue { get => Array.ConvertAll(System.Configuration.ConfigurationManager.AppSettings.Get("reminderValues").Split(','), Convert.ToInt32); }

        /// <summary>
        /// Convert.ToInt32 returns 0 for a null string, so a missing key gives an interval of 0.
        /// </summary>
        public int OrderPullInterval { get => Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings.Get("orderPullInterval")); }

        public string GetVersionInfo
        {
            get
            {
                var version = "Version : {0}";

                // CurrentDeployment throws when the application is not network-deployed, so this
                // check must come before it.
                if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
                    version = string.Format(version, System.Deployment.Application.ApplicationDeployment.CurrentDeployment.CurrentVersion);
                else
                {
                    var assembly = System.Reflection.Assembly.GetExecutingAssembly();
                    var ver = System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location);
                    version = string.Format(version, ver.FileVersion);
                }
                return version;
            }
        }
    }
}
