/*
 * Copies documents between their local save files and a Cloud folder under the persistent data
 * path, and fills in each document's data, inCloud, lastModified and conflict fields as it goes.
 * Each public method sets isBusy for its span and clears it at the end. Loading reads the cloud
 * copy. When a local file differs from it, loading either flags a conflict for the game to settle
 * through ResolveConflict or keeps whichever file was written last. Saving and resolving both go
 * through Upload, which creates the folder and stamps lastModified from the written file.
 */
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityCommon {
    /// <summary>
    /// Keeps documents in the cloud folder, the container that the platform's cloud sync keeps in step.
    /// </summary>
    public class CloudStorageService : Service<CloudStorageService> {
        /// <summary>
        /// Read once, when the instance is first made, so the persistent data path must already be
        /// set by then.
        /// </summary>
        public string cloudPath = Path.Combine(UnityEngine.Application.persistentDataPath, "Cloud");

        public void LoadCloudDocument(CloudDocument document)
        {
            document.isBusy = true;
            string cloudFile = Path.Combine(this.cloudPath, document.name);
            // With no cloud file this only clears inCloud; data and lastModified keep whatever
            // they held.
            document.inCloud = File.Exists(cloudFile);
            if (document.inCloud) {
                document.data = File.ReadAllBytes(cloudFile);
                document.lastModified = FormatTime(cloudFile);
                string localFile = document.localSavePath;
                if (File.Exists(localFile)) {
                    byte[] localData = File.ReadAllBytes(localFile);
                    // Byte-equal copies need nothing written; data is the cloud copy.
                    if (!localData.SequenceEqual(document.data)) {
                        if (document.conflictResolver == CloudDocument.ConflictResolver.LetMeDecide) {
                            // Data stays the cloud copy and the local file is untouched, so the
                            // game can compare both before calling ResolveConflict.
                            document.conflict = true;
                        }
                        else if (File.GetLastWriteTimeUtc(localFile) > File.GetLastWriteTimeUtc(cloudFile)) {
                            document.data = localData;
                            document.lastModified = FormatTime(localFile);
                        }
                        else {
                            // The cloud copy is newer or the same age, so it overwrites the local
                            // file and both sides agree again.
                            File.WriteAllBytes(localFile, document.data);
                        }
                    }
                }
            }
            document.isBusy = false;
        }

        public void SaveCloudDocument(CloudDocument document)
        {
            document.isBusy = true;
            // Uploads the local file's bytes, not data, so data must already be written locally;
            // File.ReadAllBytes throws if that file is missing.
            Upload(document, File.ReadAllBytes(document.localSavePath));
            document.isBusy = false;
        }

        /// <summary>
        /// The game has put the chosen copy in data: it goes to the local save file and the cloud.
        /// </summary>
        public void ResolveConflict(CloudDocument document)
        {
            document.isBusy = true;
            // The chosen copy goes to the local file first, then to the cloud.
            File.WriteAllBytes(document.localSavePath, document.data);
            Upload(document, document.data);
            document.conflict = false;
            document.isBusy = false;
        }

        public void DeleteCloudDocument(CloudDocument document)
        {
            document.isBusy = true;
            // Only the cloud copy is removed; the local save file stays.
            File.Delete(Path.Combine(this.cloudPath, document.name));
            document.inCloud = false;
            document.isBusy = false;
        }

        private void Upload(CloudDocument document, byte[] data)
        {
            // Does nothing if the folder exists; the first upload needs it created.
            Directory.CreateDirectory(this.cloudPath);
            string cloudFile = Path.Combine(this.cloudPath, document.name);
            File.WriteAllBytes(cloudFile, data);
            document.lastModified = FormatTime(cloudFile);
            document.inCloud = true;
        }

        private static string FormatTime(string path)
        {
            // Local time at whole seconds in a fixed pattern, e.g. a 9:05:07 PM write gives the
            // time part "21:05:07".
            return File.GetLastWriteTime(path).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
