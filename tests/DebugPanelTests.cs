/*
 * Exercises the debug panel options against the UnityEngine classes here: the log dump and its
 * mail, clearing prefs, property-change events and the panel asset's defaults. The console of log
 * entries is static and shared with other tests, so the dump is checked only through its last two
 * rows.
 */
using System;
using System.IO;
using System.Text.Json;
using SRDebugger;
using UnityCommon;
using UnityEngine;
using Xunit;

public class DebugPanelTests
{
    [Fact]
    public void EmailLogsDumpsTheConsoleAndMailsTheFile()
    {
        // Same message, type and caller twice in a row, so one entry with a count of 2 is
        // expected, followed by the warning.
        Debug.Log("repeated");
        Debug.Log("repeated");
        Debug.LogWarning("once");
        TextWriter previous = Console.Out;
        var output = new StringWriter();
        // Console output is captured so the printed mailto URL can be checked; finally restores it
        // even if EmailLogs throws.
        Console.SetOut(output);
        try
        {
            SROptions.Current.EmailLogs();
        }
        finally
        {
            Console.SetOut(previous);
        }

        string path = Path.Combine(Application.persistentDataPath, "consoledump.json");
        string[][] rows = JsonSerializer.Deserialize<string[][]>(File.ReadAllText(path));
        string[] repeated = rows[rows.Length - 2];
        string[] once = rows[rows.Length - 1];
        Assert.Equal(new[] { "Log", "repeated" }, repeated[..2]);
        // The count is expected at index 3 of a repeated entry, and a row logged once is expected
        // to have only three fields.
        Assert.Equal("2", repeated[3]);
        Assert.Equal(3, once.Length);
        Assert.Equal("Warning", once[0]);
        Assert.Contains("mailto:debuglogs@studio.example?", output.ToString());
        // The attachment path appears URL-escaped in the mail link.
        Assert.Contains(Uri.EscapeDataString(path), output.ToString());
    }

    [Fact]
    public void ClearPlayerPrefsEmptiesThePrefs()
    {
        PlayerPrefs.SetString("volume", "0.5");
        SROptions.Current.ClearPlayerPrefs();
        Assert.False(PlayerPrefs.HasKey("volume"));
    }

    [Fact]
    public void PropertyChangeReachesAHandlerAndIsQuietWithNone()
    {
        // With no handler attached this is expected to return quietly.
        SROptions.Current.OnPropertyChanged("Unheard");

        string changed = null;
        // The handler records the name only if the sender is the shared SROptions.Current.
        SROptionsPropertyChanged handler = (sender, name) => changed = sender == SROptions.Current ? name : null;
        SROptions.Current.PropertyChanged += handler;
        SROptions.Current.OnPropertyChanged("Volume");
        // Detached so later uses of the shared options do not call it.
        SROptions.Current.PropertyChanged -= handler;

        Assert.Equal("Volume", changed);
    }

    [Fact]
    public void PanelSettingsStartWithTheirDefaults()
    {
        var settings = ScriptableObject.CreateInstance<DeveloperPanelSettings>();

        Assert.Equal(10, settings.triggerButtonSize);
        Assert.Equal(PinAlignment.BottomLeft, settings.triggerZonePosition);
        Assert.Equal(KeyCode.M, settings.keyCodeTrigger);
        Assert.Equal(2, settings.swipeFingerCount);
        Assert.Equal(7.6f, settings.swipeTransitionSpeed);
    }
}
