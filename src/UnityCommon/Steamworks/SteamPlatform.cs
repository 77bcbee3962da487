/*
 * Static wrappers over the Steamworks user stats API, for stats and achievements. They do nothing
 * and return false when SteamManager reports that Steam is not initialized. After each write,
 * StoreStats is called at once so the change is sent to Steam. The service instance also registers
 * an overlay-activated callback in Start.
 */
using UnityEngine;
using Steamworks;

namespace UnityCommon.Steamworks
{
    public sealed class SteamPlatform : Service<SteamPlatform>
    {
        /// <summary>
        /// Reads SteamManager on each access, so it follows later initialization or shutdown.
        /// </summary>
        public static bool Initialized
        {
            get { return SteamManager.Initialized; }
        }

        /// <summary>
        /// Kept in a field so the callback registration stays referenced while this object lives.
        /// </summary>
        Callback<GameOverlayActivated_t> gameOverlayActivated;

        void Start()
        {
            if (SteamManager.Initialized) { }

            gameOverlayActivated =
                Callback<GameOverlayActivated_t>.Create(OnGameOverlayActivated);
        }

        void OnGameOverlayActivated(GameOverlayActivated_t callback)
        {
        }

        /// <summary>
        /// Sets the stat.
        /// </summary>
        /// <param name="statId">Stat identifier.</param>
        /// <param name="statValue">Stat value.</param>
        public static bool Stats_SetStat(string statId, int statValue)
        {
            bool r = false;

            if (!SteamManager.Initialized)
            {
                return r;
            }

            r = SteamUserStats.SetStat(statId, statValue);
            // The returned value reflects only SetStat, not whether StoreStats succeeded.
            SteamUserStats.StoreStats();

            return r;
        }

        /// <summary>
        /// Sets the achievement.
        /// </summary>
        /// <param name="achievementId">Achievement identifier.</param>
        public static bool Stats_SetAchievement(string achievementId)
        {
            bool r = false;

            if (!SteamManager.Initialized)
            {
                return r;
            }

            r = SteamUserStats.SetAchievement(achievementId);
            SteamUserStats.StoreStats();
            return r;
        }

        public static void Stats_ResetAll()
        {
            if (!SteamManager.Initialized)
            {
                return;
            }

            // Passing true clears unlocked achievements as well as stats.
            SteamUserStats.ResetAllStats(true);
            SteamUserStats.StoreStats();
        }
    }
}
