/*
 * Holds one shared instance that forwards each call to the DevicePlatform handed to SetDevice.
 * Until a device is set, UI calls do nothing and queries return the same defaults as the base
 * class. The locale is cached after the first non-empty answer. The OS version string can be
 * compared with another dotted version string.
 */
using System;
using UnityEngine;

namespace UnityCommon
{
    /// <summary>
    /// Unknown is -1, so Phone through Desktop take the values 0 to 3.
    /// </summary>
    public enum DeviceFamily
    {
        Unknown = -1,
        Phone,
        Tablet,
        TV,
        Desktop
    }

    public class DeviceUtils
    {
        private static DeviceUtils _instance = null;
        private DevicePlatform _device;
        private string _languageCode;
        public static DeviceUtils Instance
        {
            get
            {
                // The instance is created on first access. Its Init does nothing yet, because a
                // new instance has no device, so the device only gets its Init through SetDevice.
                if (_instance == null)
                {
                    _instance = new DeviceUtils();
                    _instance.Init();
                }
                return _instance;
            }
        }

        /// <summary>
        /// The game's platform code hands in the device that every call goes through.
        /// </summary>
        public void SetDevice(DevicePlatform device)
        {
            // Each call runs the new device's Init again, even when the same device is passed
            // twice. The cached locale from an earlier device is kept.
            _device = device;
            Init();
        }

        private void Init()
        {
            if (_device != null)
            {
                _device.Init();
            }
        }

        public void ShowAlert(string message, string confirmText)
        {
            if (_device != null)
            {
                // Forwards with no title, cancel text or callback target.
                ShowAlertWithCancelAndConfirm(null, message, confirmText, null, null, null);
            }
        }

        public void ShowAlertWithCancelAndConfirm(string title, string message, string confirmText,
            string cancelText, string gameObjectName, string methodName)
        {
            if (_device != null)
            {
                _device.ShowAlert(title, message, confirmText, cancelText, gameObjectName, methodName);
            }
        }


        public void ShowExitAppPrompt(string title, string message, string confirmText, string cancelText,
            string gameObjectName, string methodName)
        {
            if (_device != null)
            {
                _device.ShowExitAppPrompt(title, message, confirmText, cancelText, gameObjectName, methodName);
            }
        }


        public void ShowToast(string message)
        {
            if (_device != null)
            {
                _device.ShowToast(message);
            }
        }


        public string GetLocaleCode()
        {
            // The device is asked again on every call until it returns a non-empty code. With no
            // device set, the result is null, or the value cached earlier.
            if (_device != null && String.IsNullOrEmpty(_languageCode))
            {
                _languageCode = _device.GetLocaleCode();
            }

            return _languageCode;
        }

        public ulong GetMemoryUsage()
        {
            if (_device != null)  return _device.GetMemoryUsage();
            return 0;
        }

        public float GetVolume()
        {
            if (_device != null) return _device.GetVolume();
            return 1.0f;
        }

        public bool IsHeadPhonePluggedIn()
        {
            return _device != null && _device.IsHeadPhonePluggedIn();
        }

        public int GetMaxFPS()
        {
            if (_device != null)
            {
                return _device.GetMaxFPS();
            }

            return 60;
        }

        public DeviceFamily GetDeviceFamily()
        {
            if (_device != null) return _device.GetDeviceFamily();
            return DeviceFamily.Unknown;
        }

        public void OpenSettings()
        {
            if (_device != null)
                _device.OpenSettings();
        }

        public string operatingSystemVersion
        {
            get
            {
                if (_device != null)
                    return _device.operatingSystemVersion;
                // With no device, this uses Unity's raw SystemInfo string.
                return SystemInfo.operatingSystem;
            }
        }
        
        public bool CompareWithCurrentOperatingSystemVersion(string versionToCompareString,out int result)
        {
            Version currentVersion, versionToCompare;
            // Version.TryParse needs two to four numeric parts, so 15 fails while 15.0 parses.
            // With current 14.2 and argument 15.0, CompareTo gives a positive result, meaning the
            // argument is newer.
            if (Version.TryParse(operatingSystemVersion, out currentVersion) &&
                Version.TryParse(versionToCompareString, out versionToCompare))
            {
                result = versionToCompare.CompareTo(currentVersion);
                return true;
            }
            
            // Zero here matches the value for equal versions, so callers must check the return
            // value.
            result = 0;
            return false;
        }

        /// <summary>
        /// Public field of the int-taking delegate type from DevicePlatform. It is null until a
        /// handler is assigned or added with +=.
        /// </summary>
        public DevicePlatform.DelegateMessage OnReceived;
    }
}
