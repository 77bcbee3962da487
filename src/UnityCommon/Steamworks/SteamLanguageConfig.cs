/*
 * A Unity asset that maps Steam language code strings to the game's TextLanguage values and can be
 * edited in the inspector. When the asset is created or reset in the editor, Reset fills the map
 * from GetDefaultLanguageMapping.
 */
using UnityEngine;

namespace UnityCommon.Steamworks
{
    [CreateAssetMenu(fileName = "SteamLanguageConfig", menuName = "fenvevan Common/Steam Language Config")]
    public class SteamLanguageConfig : ScriptableObject
    {
        /// <summary>
        /// Keys are Steam language codes. Values are the TextLanguage chosen for each code.
        /// </summary>
        public SerializableSteamLanguageDictionary languageMap;

        [Tooltip("Used for upgrading later")]
        public string version = "1.0";

        void Reset()
        {
            languageMap = GetDefaultLanguageMapping();
        }

        /// <summary>
        /// Builds a new dictionary on each call, so a caller can change the result without
        /// affecting the defaults.
        /// </summary>
        public static SerializableSteamLanguageDictionary GetDefaultLanguageMapping()
        {
            var r = new SerializableSteamLanguageDictionary();

            r.Add(SteamLanguageCode.EN, TextLanguage.ENUS);
            r.Add(SteamLanguageCode.ES, TextLanguage.ESES);
            r.Add(SteamLanguageCode.ZH_CN, TextLanguage.ZHCN);
            r.Add(SteamLanguageCode.ZH_TW, TextLanguage.ZHTW);
            r.Add(SteamLanguageCode.NL, TextLanguage.NLNL);
            r.Add(SteamLanguageCode.FR, TextLanguage.FRFR);
            r.Add(SteamLanguageCode.DE, TextLanguage.DEDE);
            r.Add(SteamLanguageCode.IT, TextLanguage.ITIT);
            r.Add(SteamLanguageCode.KO, TextLanguage.KOKR);
            r.Add(SteamLanguageCode.JA, TextLanguage.JPJP);
            r.Add(SteamLanguageCode.RU, TextLanguage.RURU);
            r.Add(SteamLanguageCode.SV, TextLanguage.SVSE);
            r.Add(SteamLanguageCode.TR, TextLanguage.TRTR);
            r.Add(SteamLanguageCode.TH, TextLanguage.THTH);
            r.Add(SteamLanguageCode.PT, TextLanguage.PTPT);
            // Codes with no entry here have no mapping.
            r.Add(SteamLanguageCode.AR, TextLanguage.AR);

            return r;
        }
    }
}
