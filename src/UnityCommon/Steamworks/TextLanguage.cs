namespace UnityCommon.Steamworks
{
    /// <summary>
    /// The game's text languages that the store languages map to.
    /// </summary>
    public enum TextLanguage
    {
        ENUS,
        ESES,
        ZHCN,
        ZHTW,
        NLNL,
        FRFR,
        DEDE,
        ITIT,
        KOKR,
        JPJP,
        RURU,
        SVSE,
        TRTR,
        THTH,
        PTPT,
        AR
    }
}
