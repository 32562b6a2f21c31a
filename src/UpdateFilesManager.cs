using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net;
using TORRIVAN.Properties;

namespace TORRIVAN
{
    /// <summary>
    /// Keeps the current firmware files from the update server in a folder under the user's
    /// application data. The downloaded index names, per device signature, the version and the
    /// file name: { "1E-95-0F": { "version": "3.3", "file": "nano.hex" }, ... }.
    /// </summary>
    public class UpdateFilesManager
    {
        private const string indexFileName = "index.json";

        private readonly string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), UpdaterForm.appName);

        private string indexPath => Path.Combine(folder, indexFileName);

        private string manualSelectedFilePath = "";

        /// <summary>
        /// Fetches the index and every file it names. The index is stored last, so it only lists
        /// files that arrived. Any failure throws to the caller.
        /// </summary>
        internal void downloadFiles()
        {
            Uri server = new Uri(Settings.Default.updateServer);
            using (WebClient client = new WebClient())
            {
                string index = client.DownloadString(new Uri(server, indexFileName));
                Directory.CreateDirectory(folder);
                foreach (JProperty device in JObject.Parse(index).Properties())
                {
                    string fileName = (string)device.Value["file"];
                    client.DownloadFile(new Uri(server, fileName), Path.Combine(folder, Path.GetFileName(fileName)));
                }
                File.WriteAllText(indexPath, index);
            }
        }

        /// <summary>
        /// The manually chosen file wins; otherwise the downloaded file for the signature, or ""
        /// when there is none.
        /// </summary>
        internal string getUpdateFilePath(string signature)
        {
            if (manualSelectedFilePath.Length > 0)
            {
                return manualSelectedFilePath;
            }
            return downloadedFilePath(signature) ?? "";
        }

        /// <summary>
        /// "" clears the manual choice.
        /// </summary>
        internal void setManualSelectedFilePath(string path)
        {
            manualSelectedFilePath = path;
        }

        internal bool fileForSignatureExists(string signature)
        {
            return downloadedFilePath(signature) != null;
        }

        /// <summary>
        /// "" when nothing was downloaded for the signature.
        /// </summary>
        internal string getUpdateVersion(string signature)
        {
            JToken entry = indexEntry(signature);
            return entry == null ? "" : (string)entry["version"];
        }

        /// <summary>
        /// The time of the last download; throws when nothing was downloaded yet.
        /// </summary>
        internal DateTime lastUpdate()
        {
            if (!File.Exists(indexPath))
            {
                throw new FileNotFoundException("No firmware files downloaded yet.", indexPath);
            }
            return File.GetLastWriteTime(indexPath);
        }

        /// <summary>
        /// The downloaded file for the signature, or null when there is none.
        /// </summary>
        private string downloadedFilePath(string signature)
        {
            JToken entry = indexEntry(signature);
            string path = entry == null ? null : Path.Combine(folder, Path.GetFileName((string)entry["file"]));
            return path != null && File.Exists(path) ? path : null;
        }

        private JToken indexEntry(string signature)
        {
            if (signature == null || !File.Exists(indexPath))
            {
                return null;
            }
            return JObject.Parse(File.ReadAllText(indexPath))[signature];
        }
    }
}
