/*
 * Defines the store's language strings as constants and exposes them as a list. The list getter
 * adds every constant in declaration order and builds a new list each time, so callers never share
 * one instance. The same constants serve as keys in the default language map.
 */
using System.Collections.Generic;

namespace UnityCommon.Steamworks
{
    /// <summary>
    /// Values are the store's own language strings, and the language map keys use them as they are.
    /// </summary>
    public static class SteamLanguageCode
    {
        /// <summary>
        /// These are compile-time constants, so assemblies that use them copy the value when they
        /// are built; if a value changes, those callers must be rebuilt.
        /// </summary>
        public const string AR = "arabic";
        public const string BG = "bulgarian";
        public const string ZH_CN = "schinese";
        public const string ZH_TW = "tchinese";
        public const string CS = "czech";
        public const string DA = "danish";
        public const string NL = "dutch";
        public const string EN = "english";
        public const string FI = "finnish";
        public const string FR = "french";
        public const string DE = "german";
        public const string EL = "greek";
        public const string HU = "hungarian";
        public const string IT = "italian";
        public const string JA = "japanese";
        /// <summary>
        /// The values do not follow from the constant names. KO holds "koreana" and PT_BR holds
        /// "brazilian", so a new code must copy the store's exact spelling.
        /// </summary>
        public const string KO = "koreana";
        public const string NO = "norwegian";
        public const string PL = "polish";
        public const string PT = "portuguese";
        public const string PT_BR = "brazilian";
        public const string RO = "romanian";
        public const string RU = "russian";
        public const string ES = "spanish";
        public const string ES_419 = "latam";
        public const string SV = "swedish";
        public const string TH = "thai";
        public const string TR = "turkish";
        public const string UK = "ukrainian";
        public const string VN = "vietnamese";

        /// <summary>
        /// Builds a new list on every read, so callers may change it freely. It has 29 entries in
        /// the order of the constants above.
        /// </summary>
        public static List<string> SteamLanguages
        {
            get
            {
                // Nothing links this list to the constants automatically. A new constant also
                // needs its own Add call here, or the list will leave it out.
                var l = new List<string>();
                l.Add(AR);
                l.Add(BG);
                l.Add(ZH_CN);
                l.Add(ZH_TW);
                l.Add(CS);
                l.Add(DA);
                l.Add(NL);
                l.Add(EN);
                l.Add(FI);
                l.Add(FR);
                l.Add(DE);
                l.Add(EL);
                l.Add(HU);
                l.Add(IT);
                l.Add(JA);
                l.Add(KO);
                l.Add(NO);
                l.Add(PL);
                l.Add(PT);
                l.Add(PT_BR);
                l.Add(RO);
                l.Add(RU);
                l.Add(ES);
                l.Add(ES_419);
                l.Add(SV);
                l.Add(TH);
                l.Add(TR);
                l.Add(UK);
                l.Add(VN);

                // Each read allocates a new list, so a caller that reads it inside a loop should
                // keep it in a local variable.
                return l;
            }
        }
    }
}
