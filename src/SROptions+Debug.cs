/*
 * Adds debug actions to the options object: wiping all saved player preferences and exporting the
 * debugger console. The export turns every console entry into a list of strings, serializes the
 * lists to JSON, and writes the JSON to a file under the persistent data path. It then passes that
 * file path to the native sharing service as an email attachment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using SRDebugger.Internal;
using SRDebugger.Services;
using SRF;
using UnityCommon;
using UnityEngine;

public partial class SROptions
{
    private static readonly string CONSOLE_TEMP_FILENAME = "consoledump.json";

    [Category("Debug")]
    public void ClearPlayerPrefs()
    {
        PlayerPrefs.DeleteAll();
    }

    [Category("Debug")]
    public void EmailLogs()
    {
        string logJsonText = BuildJson();

        string path = Path.Combine(Application.persistentDataPath, CONSOLE_TEMP_FILENAME);

        Directory.CreateDirectory(Path.GetDirectoryName(path));
        // Overwrites any earlier dump, so each export sends only the current console contents.
        File.WriteAllText(path, logJsonText);

        NativeSharing.Instance.SendEmail("debuglogs@studio.example", "Console Logs", "check attachment", path);
    }

    private static string BuildJson()
    {
        return Json.Serialize(CreateConsoleDump());
    }

    private static IList<IList<string>> CreateConsoleDump()
    {
        var dump = new List<IList<string>>();

        foreach (ConsoleEntry entry in Service.Console.AllEntries)
        {
            var strings = new List<string>();

            strings.Add(entry.LogType.ToString());
            strings.Add(entry.Message);
            strings.Add(entry.StackTrace);

            // Each entry has three strings (type, message, stack trace), plus its count only when
            // repeated: Count 3 gives four strings, while Count 1 gives three.
            if (entry.Count > 1)
            {
                strings.Add(entry.Count.ToString());
            }

            dump.Add(strings);
        }

        return dump;
    }
}
