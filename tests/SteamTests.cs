/*
 * xUnit tests checking the Steam store language list, that a new SteamLanguageConfig's default map
 * rebuilds after serialization, and that stat calls fail until a SteamManager exists.
 */
using System.Linq;
using UnityCommon.Steamworks;
using UnityEngine;
using Xunit;

public class SteamTests
{
    [Fact]
    public void StoreLanguagesAreTheStoresOwnCodes()
    {
        var languages = SteamLanguageCode.SteamLanguages;

        // Distinct keeps duplicate codes from counting toward the 29.
        Assert.Equal(29, languages.Distinct().Count());
        Assert.Contains("bulgarian", languages);
        Assert.Contains("brazilian", languages);
    }

    [Fact]
    public void DefaultLanguageMapSurvivesSerialization()
    {
        SerializableSteamLanguageDictionary map = ScriptableObject.CreateInstance<SteamLanguageConfig>().languageMap;
        Assert.Equal(16, map.Count);
        Assert.Equal(TextLanguage.ENUS, map[SteamLanguageCode.EN]);

        // Clearing between these calls leaves only the serialized data, so a count of 16 afterward
        // proves the map was rebuilt from it.
        map.OnBeforeSerialize();
        map.Clear();
        map.OnAfterDeserialize();

        Assert.Equal(16, map.Count);
        Assert.Equal(TextLanguage.PTPT, map[SteamLanguageCode.PT]);
    }

    [Fact]
    public void StatsAreRefusedUntilSteamHasStarted()
    {
        Assert.False(SteamPlatform.Stats_SetStat("wins", 1));
        Assert.False(SteamPlatform.Stats_SetAchievement("FIRST_WIN"));

        // Adding this component is the only step between the failing and passing calls, so it is
        // expected to start Steam.
        new GameObject().AddComponent<SteamManager>();

        Assert.True(SteamPlatform.Initialized);
        Assert.True(SteamPlatform.Stats_SetStat("wins", 1));
        Assert.True(SteamPlatform.Stats_SetAchievement("FIRST_WIN"));
    }
}
