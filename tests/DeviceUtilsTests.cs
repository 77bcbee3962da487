/*
 * Checks that DeviceUtils forwards to whatever DevicePlatform it is given, using a RecordingDevice
 * that queues locale answers, reports OS version 9.3 and records alert arguments. HandIn installs
 * a new recording device on the shared DeviceUtils singleton at the start of each test.
 * LiveTestBridgeTests checks that the bridge singleton keeps block B results.
 */
using System.Collections.Generic;
using UnityCommon;
using Xunit;

public class DeviceUtilsTests
{
    private class RecordingDevice : DevicePlatform
    {
        /// <summary>
        /// Dequeue throws once the queue is empty, so an unexpected extra query fails the test.
        /// </summary>
        public readonly Queue<string> localeCodes = new Queue<string>();
        public string version = "9.3";
        public string[] alert;

        public override string GetLocaleCode()
        {
            return localeCodes.Dequeue();
        }

        public override string operatingSystemVersion
        {
            get { return version; }
        }

        public override void ShowAlert(string title, string message, string confirmText, string cancelText,
            string gameObjectName, string methodName)
        {
            alert = new[] { title, message, confirmText, cancelText, gameObjectName, methodName };
        }
    }

    private static RecordingDevice HandIn()
    {
        var device = new RecordingDevice();
        DeviceUtils.Instance.SetDevice(device);
        return device;
    }

    [Fact]
    public void EmptyLocaleIsAskedAgainAndAFoundOneKept()
    {
        RecordingDevice device = HandIn();
        device.localeCodes.Enqueue("");
        device.localeCodes.Enqueue("fr-FR");
        device.localeCodes.Enqueue("de-DE");

        // An empty locale is not kept, so the next call asks the device again and gets "fr-FR".
        // That answer is kept, so the third call never reaches the device, and "de-DE" is left in
        // the queue.
        Assert.Equal("", DeviceUtils.Instance.GetLocaleCode());
        Assert.Equal("fr-FR", DeviceUtils.Instance.GetLocaleCode());
        Assert.Equal("fr-FR", DeviceUtils.Instance.GetLocaleCode());
        Assert.Single(device.localeCodes);
    }

    [Fact]
    public void OperatingSystemVersionComparison()
    {
        HandIn();
        int result;

        // "10.0" against the device's "9.3" parses and is newer, giving true and 1.
        Assert.True(DeviceUtils.Instance.CompareWithCurrentOperatingSystemVersion("10.0", out result));
        Assert.Equal(1, result);
        // Text that does not parse gives false and 0.
        Assert.False(DeviceUtils.Instance.CompareWithCurrentOperatingSystemVersion("ten", out result));
        Assert.Equal(0, result);
    }

    [Fact]
    public void AlertReachesTheDeviceWithoutTitleCancelOrTarget()
    {
        RecordingDevice device = HandIn();

        DeviceUtils.Instance.ShowAlert("Saved", "OK");

        // The two-argument form sends only the message and confirm text; the title, cancel text
        // and reply target arrive as null.
        Assert.Equal(new[] { null, "Saved", "OK", null, null, null }, device.alert);
    }
}

public class LiveTestBridgeTests
{
    [Fact]
    public void InstanceKeepsTheBlockResults()
    {
        // Instance hands back the same object each time, so the values set here are still there
        // when read.
        LiveTestBridgeData.Instance.LIVE_TEST_B_RESULT = true;
        LiveTestBridgeData.Instance.LIVE_TEST_B_RESULT_DATA = 42;

        Assert.True(LiveTestBridgeData.Instance.LIVE_TEST_B_RESULT);
        Assert.Equal(42, LiveTestBridgeData.Instance.LIVE_TEST_B_RESULT_DATA);
    }
}
