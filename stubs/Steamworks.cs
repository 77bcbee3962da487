// Stand-in for the Steam client and its start script (hosts this machine lacks): the user's stats and
// achievements kept in memory, StoreStats printing what it would send, and callbacks that the client
// would dispatch.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Steamworks
{
    public static class SteamUserStats
    {
        private static readonly Dictionary<string, int> stats = new Dictionary<string, int>();
        private static readonly HashSet<string> achievements = new HashSet<string>();

        public static bool SetStat(string pchName, int nData)
        {
            stats[pchName] = nData;
            return true;
        }

        public static bool SetAchievement(string pchName)
        {
            achievements.Add(pchName);
            return true;
        }

        public static bool StoreStats()
        {
            var sent = new List<string>();
            foreach (KeyValuePair<string, int> stat in stats)
            {
                sent.Add(stat.Key + "=" + stat.Value);
            }
            Console.WriteLine("Steam StoreStats: stats [" + string.Join(", ", sent) + "], achievements ["
                + string.Join(", ", achievements) + "]");
            return true;
        }

        public static bool ResetAllStats(bool bAchievementsToo)
        {
            stats.Clear();
            if (bAchievementsToo)
            {
                achievements.Clear();
            }
            return true;
        }
    }

    public struct GameOverlayActivated_t
    {
    }

    public sealed class Callback<T>
    {
        public delegate void DispatchDelegate(T param);

        private readonly DispatchDelegate func;

        private Callback(DispatchDelegate func)
        {
            this.func = func;
        }

        /// <summary>
        /// Registers the function that the client calls with each T it posts.
        /// </summary>
        public static Callback<T> Create(DispatchDelegate func)
        {
            Console.WriteLine("Steam callback registered for " + typeof(T).Name);
            return new Callback<T>(func);
        }
    }
}

/// <summary>
/// The game's start script for the Steam client: Initialized turns true once it has started.
/// </summary>
public class SteamManager : MonoBehaviour
{
    private static bool s_initialized;

    public static bool Initialized
    {
        get { return s_initialized; }
    }

    private void Start()
    {
        s_initialized = true;
    }
}
