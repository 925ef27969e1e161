/*
 * Holds the settings that the other classes read: owner, key, organisation and location codes, zip
 * code and API URL. They are loaded from a text file with one value per line. ReadConfiguration
 * first seeds a working copy from the file beside the executable, then fills the private fields
 * from that copy. Apart from the AppOwner setter, it is the only place these fields change.
 */
using System.IO;
using System.Windows.Forms;

namespace Syviza.Notification.Helper
{
    public class AppSetting
    {
        private string apiUrl;
        private string appKey;
        private string locationCode;
        private string zipCode;
        private string appOwner;
        private string orgCode;

        public string ConfigPath {
            get {
                return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Notification.txt");
            }
        }
        /// <summary>
        /// Resolves two folders above the executable's folder. For C:\App\bin\Debug\app.exe this
        /// gives C:\App\Notification.txt. ReadConfiguration and Notify.ShowForm use this copy, not
        /// ConfigPath.
        /// </summary>
        public string ConfigCopyPath
        {
            get
            {
                return Path.Combine(Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),
                    @"..\..\")), "Notification.txt");
            }
        }

        public string ApiUrl { get { return apiUrl; } }
        public string AppKey { get { return appKey; } }
        public string LocationCode { get { return locationCode; } }
        public string ZipCode { get { return zipCode; } }
        public string AppOwner { get { return appOwner; } set { appOwner = value; } }
        public string OrgCode { get { return orgCode; } }

        public AppSetting()
        {

        }

        /// <summary>
        /// Copies each public property whose name matches, whose type can be assigned and which
        /// has a setter. Properties with no match are skipped.
        /// </summary>
        public object CopyProperties (object objSource, object objDestination)
        {
            var destProperties = objDestination.GetType().GetProperties();

            foreach (var sourceProperty in objSource.GetType().GetProperties())
            {
                foreach (var destProperty in destProperties)
                {
                    // Names match case-sensitively and the first writable, type-compatible match
                    // wins. The break stops further destination checks for that source property.
                    if (destProperty.Name == sourceProperty.Name && destProperty.CanWrite && destProperty.PropertyType.IsAssignableFrom(sourceProperty.PropertyType))
                    {
                        destProperty.SetValue(objDestination, sourceProperty.GetValue(objSource));
                        break;
                    }
                }
            }

            return objDestination;
        }
        public void ReadConfiguration()
        {
            // The copy is seeded only when it is missing, so once it exists, later changes to the
            // file beside the executable are not picked up.
            if (!File.Exists(ConfigCopyPath) && File.Exists(ConfigPath)) File.Copy(ConfigPath, ConfigCopyPath);
            var linesConfig = File.Exists(ConfigCopyPath) ? File.ReadAllLines(ConfigCopyPath) : new string[0] { };

            // A missing or empty copy leaves every field at its previous value, which is null on a
            // fresh instance.
            if (linesConfig != null && linesConfig.Length > 0)
            {
                // Line order is owner, key, organisation, location, zip code, API URL. A
                // three-line file, for example, sets the last three to empty strings.
                appOwner = linesConfig.Length >= 1 ? linesConfig[0] : string.Empty;
                appKey = linesConfig.Length >= 2 ? linesConfig[1] : string.Empty;
                orgCode = linesConfig.Length >= 3 ? linesConfig[2] : string.Empty;
                locationCode = linesConfig.Length >= 4 ? linesConfig[3] : string.Empty;
                zipCode = linesConfig.Length >= 5 ? linesConfig[4] : string.Empty;
                apiUrl = linesConfig.Length >= 6 ? linesConfig[5] : string.Empty;
            }            
        }
    }
}
