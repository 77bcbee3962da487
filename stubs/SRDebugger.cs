// Stand-in for the debug panel's library (a host this machine lacks): its pin positions, its console
// of log entries and its JSON writer, which hands on to System.Text.Json.
using System.Collections.Generic;
using SRDebugger.Services;
using UnityEngine;

namespace SRDebugger
{
    public enum PinAlignment
    {
        BottomLeft
    }
}

namespace SRDebugger.Services
{
    public class ConsoleEntry
    {
        public LogType LogType;
        public string Message;
        public string StackTrace;
        public int Count = 1;
    }

    public class ConsoleService
    {
        private readonly List<ConsoleEntry> entries = new List<ConsoleEntry>();

        public IReadOnlyList<ConsoleEntry> AllEntries
        {
            get { return entries; }
        }

        /// <summary>
        /// A message logged again straight after itself raises the last entry's count.
        /// </summary>
        internal void Add(LogType type, string message, string stackTrace)
        {
            ConsoleEntry last = entries.Count > 0 ? entries[entries.Count - 1] : null;
            if (last != null && last.LogType == type && last.Message == message && last.StackTrace == stackTrace)
            {
                last.Count++;
                return;
            }
            entries.Add(new ConsoleEntry { LogType = type, Message = message, StackTrace = stackTrace });
        }
    }
}

namespace SRDebugger.Internal
{
    public static class Service
    {
        public static readonly ConsoleService Console = new ConsoleService();
    }
}

namespace SRF
{
    public static class Json
    {
        public static string Serialize(object obj)
        {
            return System.Text.Json.JsonSerializer.Serialize(obj);
        }
    }
}
