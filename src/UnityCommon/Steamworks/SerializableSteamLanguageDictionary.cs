/*
 * Closes the generic SerializableDictionary over string keys and TextLanguage values.
 */
using System;

namespace UnityCommon.Steamworks
{
    [Serializable]
    public class SerializableSteamLanguageDictionary : SerializableDictionary<string, TextLanguage> { }
}
