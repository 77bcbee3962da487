// The start: plays the engine's part (a fresh persistent data folder, the components and assets made
// through the stand-in engine) and calls each feature once, the way a game or the debug panel does.
using System;
using System.IO;
using System.Text;
using UnityCommon;
using UnityCommon.Steamworks;
using UnityEngine;

// Each run gets a new empty persistent data folder, so save files, the cloud folder and log dumps
// from earlier runs cannot change what it prints.
Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Directory.CreateTempSubdirectory("UnityCommon").FullName);

Console.WriteLine("== Cloud document");
var save = new CloudDocument("save.dat") { data = Encoding.UTF8.GetBytes("level=3") };
// The second call is expected to print False, because the local side never overwrites a file
// already there.
Console.WriteLine("Written to " + save.localSavePath + ": " + save.TrySavingDataToPersistentPath()
    + ", written again: " + save.TrySavingDataToPersistentPath());
// A listener takes over the local path, here slots/save.dat under the persistent folder; nothing
// is written there.
Console.WriteLine("With a listener the save path is " + new CloudDocument("save.dat") { localDocumentListener = new GameSaves() }.localSavePath);
save.Save();
Console.WriteLine("Saved: inCloud " + save.inCloud + ", last modified " + save.LastModifiedStringToDate());
// The local copy now differs from the cloud copy and carries a write time a minute later.
File.WriteAllText(save.localSavePath, "level=4");
File.SetLastWriteTime(save.localSavePath, DateTime.Now.AddMinutes(1));
save.conflictResolver = CloudDocument.ConflictResolver.LetMeDecide;
// With LetMeDecide the load flags a conflict and leaves data as the cloud copy, level=3, without
// touching the local file.
save.Load();
Console.WriteLine("Loaded (let me decide): conflict " + save.conflict + ", cloud copy " + Encoding.UTF8.GetString(save.data));
// The game settles the conflict by putting its chosen copy, here the local one, into data before
// resolving.
save.data = File.ReadAllBytes(save.localSavePath);
save.ResolveConflict();
// Built the same way the service builds its cloud file path.
string cloudFile = Path.Combine(Service<CloudStorageService>.Instance.cloudPath, save.name);
Console.WriteLine("Resolved: conflict " + save.conflict + ", cloud copy " + File.ReadAllText(cloudFile));
// The cloud copy becomes level=5 and is dated two minutes ahead, later than the local file just
// rewritten when the conflict was resolved.
File.WriteAllText(cloudFile, "level=5");
File.SetLastWriteTime(cloudFile, DateTime.Now.AddMinutes(2));
save.Reset();
save.conflictResolver = CloudDocument.ConflictResolver.TakeLatest;
// TakeLatest finds the cloud copy newer, so data and the local file are expected to read level=5.
save.Load();
Console.WriteLine("Loaded (take latest): " + Encoding.UTF8.GetString(save.data) + ", local file " + File.ReadAllText(save.localSavePath));
// Deleting removes only the cloud copy, so the local file check prints True.
save.Delete();
Console.WriteLine("Deleted: inCloud " + save.inCloud + ", local file kept " + File.Exists(save.localSavePath));
save.Reset();
// After Reset, lastModified no longer parses as a date.
try { save.LastModifiedStringToDate(); }
catch (FormatException e) { Console.WriteLine("After Reset the date does not parse: " + e.Message); }

Console.WriteLine("== Debug panel");
PlayerPrefs.SetString("volume", "0.5");
SROptions.Current.ClearPlayerPrefs();
Console.WriteLine("Clear PlayerPrefs: volume kept " + PlayerPrefs.HasKey("volume"));
// Two identical messages from the same caller are expected to merge into one console entry with a
// count of 2.
Debug.Log("Game started");
Debug.Log("Game started");
Debug.LogWarning("Low memory");
Debug.LogError("Save failed");
// Writes the console entries to consoledump.json and opens a mailto URL that names the file as its
// attachment.
SROptions.Current.EmailLogs();
Console.WriteLine("Log dump: " + File.ReadAllText(Path.Combine(Application.persistentDataPath, "consoledump.json")));
SROptions.Current.PropertyChanged += (sender, name) => Console.WriteLine("Panel told of a change to " + name);
SROptions.Current.OnPropertyChanged("Volume");
// CreateInstance runs the asset's Reset, so these are the defaults: button size 10 at BottomLeft,
// key M, two fingers, speed 7.6.
var panel = ScriptableObject.CreateInstance<DeveloperPanelSettings>();
Console.WriteLine("Panel settings: " + panel.triggerOption + ", button " + panel.triggerButtonSize + " at "
    + panel.triggerZonePosition + ", key " + panel.keyCodeTrigger + ", " + panel.swipeFingerCount + " fingers "
    + panel.swipeDirectionTrigger + " at speed " + panel.swipeTransitionSpeed);

Console.WriteLine("== Steam");
var languages = ScriptableObject.CreateInstance<SteamLanguageConfig>();
Console.WriteLine(SteamLanguageCode.SteamLanguages.Count + " store languages; default map of "
    + languages.languageMap.Count + ", english is " + languages.languageMap[SteamLanguageCode.EN]);
// The pairs are copied into the two lists. Clear then empties only the dictionary, and the rebuild
// from the lists restores the same count.
languages.languageMap.OnBeforeSerialize();
languages.languageMap.Clear();
languages.languageMap.OnAfterDeserialize();
Console.WriteLine("After serialization the map has " + languages.languageMap.Count + ", japanese is "
    + languages.languageMap[SteamLanguageCode.JA]);
// Called while no SteamManager exists yet, so Initialized is still false.
Console.WriteLine("Set stat before Steam started: " + SteamPlatform.Stats_SetStat("wins", 1));
// AddComponent runs Awake and Start at once, which sets SteamManager.Initialized.
new GameObject().AddComponent<SteamManager>();
Console.WriteLine("Steam platform started: " + (SteamPlatform.Instance != null) + ", initialized " + SteamPlatform.Initialized);
Console.WriteLine("Set stat: " + SteamPlatform.Stats_SetStat("wins", 3));
Console.WriteLine("Set achievement: " + SteamPlatform.Stats_SetAchievement("FIRST_WIN"));
SteamPlatform.Stats_ResetAll();

Console.WriteLine("== Device");
DeviceUtils device = DeviceUtils.Instance;
// DeviceUtils forwards its queries and dialogs to the platform it is given here.
device.SetDevice(new DesktopDevice());
int newer;
Console.WriteLine("Locale '" + device.GetLocaleCode() + "', memory " + device.GetMemoryUsage() + " bytes, volume "
    + device.GetVolume() + ", headphones " + device.IsHeadPhonePluggedIn() + ", max FPS " + device.GetMaxFPS()
    + ", family " + device.GetDeviceFamily() + ", OS " + device.operatingSystemVersion);
// Returns false with 0 when the text does not parse; the tests expect 1 when the given version is
// above the current one.
Console.WriteLine("OS version 5.0 compared: " + device.CompareWithCurrentOperatingSystemVersion("5.0", out newer) + ", " + newer);
// Two arguments: "Saved" is the message and "OK" the confirm text, and the title is left null.
device.ShowAlert("Saved", "OK");
// The last two arguments name the object and method for the reply; this desktop platform only
// prints the prompt.
device.ShowExitAppPrompt("Quit", "Leave the game?", "Yes", "No", "Menu", "OnQuit");
device.ShowToast("Achievement unlocked");
device.OpenSettings();

Console.WriteLine("== Test bridges");
// LIVE_TEST_A is static; the result fields belong to the shared instance.
LiveTestBridgeData.LIVE_TEST_A = true;
LiveTestBridgeData.Instance.LIVE_TEST_A_RESULT = true;
LiveTestBridgeData.Instance.LIVE_TEST_A_RESULT_DATA = 42;
Console.WriteLine("Live test block A run " + LiveTestBridgeData.LIVE_TEST_A + ", passed " + LiveTestBridgeData.Instance.LIVE_TEST_A_RESULT
    + " with " + LiveTestBridgeData.Instance.LIVE_TEST_A_RESULT_DATA);
Console.WriteLine("FPS bridge active " + FPSTestingBridge.ACTIVE + ", sends " + FPSTestingBridge.DEVICE_SENDING_PERF_DATA
    + ", hears " + FPSTestingBridge.EDITOR_RECEIVED_PERF_DATA);

class GameSaves : ICloudDocumentListener
{
    public string GetLocalSavePath()
    {
        // A separate folder of the game's choosing, read here only through localSavePath.
        return Path.Combine(Application.persistentDataPath, "slots", "save.dat");
    }
}
