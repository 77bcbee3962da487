/*
 * Checks the cloud document cycle against real files: save then load, missing copies, the two
 * conflict resolvers, resolving and deleting, and the local save path. All tests share one
 * persistent data folder, made fresh when the module loads, and the one CloudStorageService
 * instance, so each test uses its own document name. SavedWithLocalChange builds the starting
 * point of the conflict tests: a cloud copy reading "cloud" and a differing local file reading
 * "local".
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using UnityCommon;
using UnityEngine;
using Xunit;

// The engine's state (persistent data folder, prefs, console, singletons) is shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CloudDocumentTests
{
    /// <summary>
    /// Runs before any test touches the engine, so persistentDataPath, and the cloudPath fixed when
    /// the service is first made, both point into this folder.
    /// </summary>
    [ModuleInitializer]
    internal static void UseFreshPersistentDataPath()
    {
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Directory.CreateTempSubdirectory("UnityCommonTests").FullName);
    }

    private class SlotListener : ICloudDocumentListener
    {
        public string GetLocalSavePath()
        {
            return Path.Combine(Application.persistentDataPath, "slot.dat");
        }
    }

    private static string CloudFile(string name)
    {
        return Path.Combine(Service<CloudStorageService>.Instance.cloudPath, name);
    }

    private static CloudDocument SavedWithLocalChange(string name)
    {
        var document = new CloudDocument(name) { data = Encoding.UTF8.GetBytes("cloud") };
        // The local file is written and uploaded as "cloud", then overwritten with "local", so
        // both files exist and differ and the local one is no older.
        document.TrySavingDataToPersistentPath();
        document.Save();
        File.WriteAllText(document.localSavePath, "local");
        return document;
    }

    [Fact]
    public void SaveThenLoadGivesTheSavedCopy()
    {
        var saved = new CloudDocument("round.dat") { data = Encoding.UTF8.GetBytes("level=3") };
        saved.TrySavingDataToPersistentPath();
        saved.Save();

        var loaded = new CloudDocument("round.dat");
        loaded.Load();

        Assert.True(loaded.inCloud);
        Assert.False(loaded.conflict);
        Assert.Equal("level=3", Encoding.UTF8.GetString(loaded.data));
        // Both values are formatted from the same cloud file's write time.
        Assert.Equal(saved.lastModified, loaded.lastModified);
        // lastModified keeps whole seconds, so the parsed time falls within the last minute.
        Assert.InRange(loaded.LastModifiedStringToDate(), DateTime.Now.AddMinutes(-1), DateTime.Now);
    }

    [Fact]
    public void WithoutLocalOrCloudCopyNothingIsInCloud()
    {
        var missing = new CloudDocument("missing.dat");
        // With no local file and no cloud file, Save is expected to leave the cloud folder without
        // this document.
        missing.Save();
        Assert.False(File.Exists(CloudFile("missing.dat")));

        // Set true first so the test shows that the load itself clears it.
        missing.inCloud = true;
        missing.Load();
        Assert.False(missing.inCloud);
    }

    [Fact]
    public void DifferingCopiesConflictOrTakeTheLatest()
    {
        CloudDocument document = SavedWithLocalChange("conflict.dat");
        DateTime later = DateTime.Now.AddHours(1);
        // Dated an hour ahead, the local copy is the latest.
        File.SetLastWriteTime(document.localSavePath, later);

        document.conflictResolver = CloudDocument.ConflictResolver.LetMeDecide;
        document.Load();
        Assert.True(document.conflict);
        Assert.Equal("cloud", Encoding.UTF8.GetString(document.data));
        Assert.Equal("local", File.ReadAllText(document.localSavePath));

        // The service's load never sets conflict back to false, so the test resets the document
        // before switching resolver and expects no conflict afterwards.
        document.Reset();
        document.conflictResolver = CloudDocument.ConflictResolver.TakeLatest;
        document.Load();
        Assert.False(document.conflict);
        Assert.Equal("local", Encoding.UTF8.GetString(document.data));
        // lastModified now comes from the local file, so it matches that file's time formatted the
        // same way.
        Assert.Equal(later.ToString("yyyy-MM-dd HH:mm:ss"), document.lastModified);

        // Dated an hour back, the local copy loses: the cloud copy fills data and overwrites the
        // local file.
        File.SetLastWriteTime(document.localSavePath, DateTime.Now.AddHours(-1));
        document.Load();
        Assert.Equal("cloud", Encoding.UTF8.GetString(document.data));
        Assert.Equal("cloud", File.ReadAllText(document.localSavePath));
    }

    [Fact]
    public void ResolveWritesTheChoiceAndDeleteKeepsTheLocalFile()
    {
        CloudDocument document = SavedWithLocalChange("resolve.dat");
        document.conflictResolver = CloudDocument.ConflictResolver.LetMeDecide;
        document.Load();

        // The choice goes into data; ResolveConflict is expected to write it to both copies and
        // clear the flag.
        document.data = Encoding.UTF8.GetBytes("chosen");
        document.ResolveConflict();
        Assert.False(document.conflict);
        Assert.Equal("chosen", File.ReadAllText(document.localSavePath));
        Assert.Equal("chosen", File.ReadAllText(CloudFile("resolve.dat")));

        document.Delete();
        Assert.False(document.inCloud);
        Assert.False(File.Exists(CloudFile("resolve.dat")));
        Assert.True(File.Exists(document.localSavePath));
    }

    [Fact]
    public void LocalSideNeverOverwritesAndListenerPicksThePath()
    {
        var document = new CloudDocument("local.dat") { data = Encoding.UTF8.GetBytes("first") };
        Assert.Equal(Path.Combine(Application.persistentDataPath, "local.dat"), document.localSavePath);
        Assert.True(document.TrySavingDataToPersistentPath());

        document.data = Encoding.UTF8.GetBytes("second");
        // A second save is refused and the file keeps "first".
        Assert.False(document.TrySavingDataToPersistentPath());
        Assert.Equal("first", File.ReadAllText(document.localSavePath));
        // Empty data is expected not to be written.
        Assert.False(new CloudDocument("empty.dat") { data = new byte[0] }.TrySavingDataToPersistentPath());

        document.localDocumentListener = new SlotListener();
        // A listener set after construction still changes the path, so localSavePath is taken from
        // it on each read.
        Assert.Equal(Path.Combine(Application.persistentDataPath, "slot.dat"), document.localSavePath);

        document.Reset();
        Assert.Throws<FormatException>(() => document.LastModifiedStringToDate());
    }
}
