/*
 * Holds one cloud document's name, timestamp, bytes and status flags, and hands load, save,
 * conflict-resolution and delete requests to the shared CloudStorageService instance, passing
 * itself so the service can read and update these fields. A listener, when set, decides where the
 * local copy lives. Otherwise the copy goes under Unity's persistent data folder. Downloaded bytes
 * can be written to disk, and the timestamp string can be turned into a DateTime.
 */
using System;
using System.IO;
using System.Globalization;

namespace UnityCommon {
    [Serializable]
    public class CloudDocument {
        public enum ConflictResolver {
            TakeLatest, LetMeDecide
        }

        public string name;
        public string lastModified;
        public bool conflict;
        public bool isBusy;
        public bool inCloud;
        public byte[] data;
        public string localCachePath;

        public ICloudDocumentListener localDocumentListener;
        public ConflictResolver conflictResolver;

        /// <summary>
        /// When a listener is set, its path is used and the name-based default is ignored.
        /// </summary>
        public string localSavePath
        {
            get {
                if (this.localDocumentListener != null) {
                    return this.localDocumentListener.GetLocalSavePath();
                }
                else {
                    return Path.Combine(UnityEngine.Application.persistentDataPath, this.name);
                }
            }
        }

        public CloudDocument(string name, string lastModified)
        {
            this.name = name;
            this.lastModified = lastModified;
        }

        public CloudDocument(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Reset some settings so you can safely load, save, or delete again.
        /// </summary>
        public void Reset()
        {
            this.conflict = false;
            this.isBusy = false;
            this.lastModified = string.Empty;
            this.data = null;
        }

        public void Load()
        {
            Service<CloudStorageService>.Instance.LoadCloudDocument(this);
        }

        public void Save()
        {
            // The request is forwarded only when a file already exists at the local save path.
            // Otherwise Save does nothing.
            if (!string.IsNullOrEmpty(this.localSavePath) && 
                File.Exists(this.localSavePath)) {
                Service<CloudStorageService>.Instance.SaveCloudDocument(this);
            }
        }

        public void ResolveConflict()
        {
            Service<CloudStorageService>.Instance.ResolveConflict(this);
        }

        public void Delete()
        {
            Service<CloudStorageService>.Instance.DeleteCloudDocument(this);
        }

        public bool TrySavingDataToPersistentPath()
        {
            // Null or empty data returns false without touching the disk.
            if (this.data != null && this.data.Length > 0) {
                // The existence check goes by name, while the write goes to localSavePath, which
                // can be the listener's path.
                if (!CloudStorageUtil.FileExistInPersistentDataPath(this.name)) {
                    File.WriteAllBytes(this.localSavePath, this.data);
                    return true;
                }
            }
            return false;
        }

        public DateTime LastModifiedStringToDate()
        {
            // The string must match this 24-hour pattern exactly. A mismatch throws
            // FormatException, and null throws ArgumentNullException.
            return DateTime.ParseExact(this.lastModified, 
                "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
