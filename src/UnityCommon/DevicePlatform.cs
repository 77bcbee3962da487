/*
 * Gives each platform query and prompt a neutral default, so the game runs even when no platform
 * code takes over. The UI calls do nothing. The queries return an empty locale, zero memory, full
 * volume, no headphones, 60 FPS and an unknown device family. Platform subclasses override
 * members, and DeviceUtils forwards its calls to whichever instance it was handed.
 */
using UnityEngine;
namespace UnityCommon
{
    public class DevicePlatform
    {
        public delegate void DelegateMessage(int number);

        public virtual void Init()
        {
        }

        /// <summary>
        /// DeviceUtils.ShowAlert passes null for title, cancelText, gameObjectName and methodName,
        /// so overrides must accept nulls in those parameters.
        /// </summary>
        public virtual void ShowAlert(string title, string message, string confirmText, string cancelText,
            string gameObjectName, string methodName)
        {
        }

        public virtual string GetLocaleCode()
        {
            return "";
        }

        public virtual ulong GetMemoryUsage()
        {
            return 0;
        }

        public virtual float GetVolume()
        {
            return 1.0f;
        }

        public virtual bool IsHeadPhonePluggedIn()
        {
            return false;
        }

        public virtual void ShowToast(string message)
        {
        }

        public virtual void ShowExitAppPrompt(string title, string message, string confirmText, string cancelText,
            string gameObjectName, string methodName)
        {
        }

        public virtual int GetMaxFPS()
        {
            // Matches the 60 that DeviceUtils.GetMaxFPS returns when no device is set.
            return 60;
        }

        public virtual void Destroy()
        {
        }

        public virtual DeviceFamily GetDeviceFamily()
        {
            return DeviceFamily.Unknown;
        }
        public virtual void OpenSettings()
        {
            
        }

        /// <summary>
        /// DeviceUtils parses this value with Version.TryParse, so an override should return a
        /// dotted number such as 14.2 for version comparisons to work.
        /// </summary>
        public virtual string operatingSystemVersion
        {
            get
            {
                return SystemInfo.operatingSystem;
            }
            
        }
    }
}
