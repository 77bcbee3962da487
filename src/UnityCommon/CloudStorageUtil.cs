/*
 * Tells whether a file of the given name exists directly in the persistent data folder.
 */
using System.IO;

namespace UnityCommon {
    public static class CloudStorageUtil {
        public static bool FileExistInPersistentDataPath(string name)
        {
            return File.Exists(Path.Combine(UnityEngine.Application.persistentDataPath, name));
        }
    }
}
