namespace UnityCommon {
    /// <summary>
    /// Implemented by the game to keep a document's local save file somewhere of its own.
    /// </summary>
    public interface ICloudDocumentListener {
        string GetLocalSavePath();
    }
}
