// Stand-in for a phone's DevicePlatform (a host this machine lacks): this machine answers the queries,
// and the dialogs and toasts that a phone would show are printed.
using System;
using System.Diagnostics;
using System.Globalization;
using UnityCommon;

public class DesktopDevice : DevicePlatform
{
    public override string GetLocaleCode()
    {
        return CultureInfo.CurrentCulture.Name;
    }

    public override ulong GetMemoryUsage()
    {
        return (ulong)Process.GetCurrentProcess().WorkingSet64;
    }

    public override DeviceFamily GetDeviceFamily()
    {
        return DeviceFamily.Desktop;
    }

    public override string operatingSystemVersion
    {
        get { return Environment.OSVersion.Version.ToString(); }
    }

    public override void ShowAlert(string title, string message, string confirmText, string cancelText,
        string gameObjectName, string methodName)
    {
        Console.WriteLine("Alert: " + title + " | " + message + " [" + confirmText + "] [" + cancelText + "]");
    }

    public override void ShowExitAppPrompt(string title, string message, string confirmText, string cancelText,
        string gameObjectName, string methodName)
    {
        Console.WriteLine("Exit prompt: " + title + " | " + message + " [" + confirmText + "] [" + cancelText + "]");
    }

    public override void ShowToast(string message)
    {
        Console.WriteLine("Toast: " + message);
    }

    public override void OpenSettings()
    {
        Console.WriteLine("Opening the device's settings");
    }
}
