/// <summary>
/// Holds process-wide static state that any code can read or change: four boolean flags starting
/// false, a string starting empty, and two fixed read-only GUIDs.
/// </summary>
public static class FPSTestingBridge
{
    public static bool ACTIVE = false;
    public static bool AWAITING_SCENE_LOAD = false;
    public static bool AWAITING_TEST_START = false;
    public static bool TEST_COMPLETED = false;
    public static string JSON_PERF_DATA = "";

    public static readonly System.Guid DEVICE_SENDING_PERF_DATA = new System.Guid("34d9b47f923142ff847c0d1f8b0554d9");
    public static readonly System.Guid EDITOR_RECEIVED_PERF_DATA = new System.Guid("12871ffeaf0c489189579946d8e0840f");
}
