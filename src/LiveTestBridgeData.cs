using UnityCommon;

/// <summary>
/// Bridges whatever data needed to be shared between scenes from the LiveTest Server
/// </summary>
public class LiveTestBridgeData : Singleton<LiveTestBridgeData>
{
    /// <summary>
    /// Whether or not to bypass the title screen
    /// </summary>
    public static bool LIVE_TEST_BYPASS_TITLE_SCREEN = false;

    /// <summary>
    /// true if it is in fact a LiveTest
    /// </summary>
    public static bool LIVE_TEST_ENABLED = false;

    /// <summary>
    /// Whether or not to reboot the game before executing
    /// </summary>
    public static bool LIVE_TEST_REBOOT_GAME = false;

    /// <summary>
    /// Which scene to test
    /// </summary>
    public static string LIVE_TEST_SCENE = "";

    #region Code Blocks

    /// <summary>
    /// Whether or not to run code block A
    /// </summary>
    public static bool LIVE_TEST_A = false;

    /// <summary>
    /// Whether or not to run code block B
    /// </summary>
    public static bool LIVE_TEST_B = false;

    /// <summary>
    /// Whether or not to run code block C
    /// </summary>
    public static bool LIVE_TEST_C = false;

    /// <summary>
    /// Whether or not to run code block D
    /// </summary>
    public static bool LIVE_TEST_D = false;

    /// <summary>
    /// Whether or not to run code block E
    /// </summary>
    public static bool LIVE_TEST_E = false;

    /// <summary>
    /// Whether or not to run code block F
    /// </summary>
    public static bool LIVE_TEST_F = false;

    #endregion

    #region Results

    /// <summary>
    /// Results are instance fields, unlike the static run flags above, so they are reached through
    /// a LiveTestBridgeData object. Each pass flag defaults to false, so a block that never ran
    /// reads the same as a failed one.
    /// </summary>
    public bool LIVE_TEST_A_RESULT = false;

    /// <summary>
    /// Typed as object and null until set, so readers must cast it to whatever block A stored.
    /// </summary>
    public object LIVE_TEST_A_RESULT_DATA = null;

    /// <summary>
    /// Blocks B to F repeat A's flag and data pair.
    /// </summary>
    public bool LIVE_TEST_B_RESULT = false;

    public object LIVE_TEST_B_RESULT_DATA = null;

    public bool LIVE_TEST_C_RESULT = false;

    public object LIVE_TEST_C_RESULT_DATA = null;

    public bool LIVE_TEST_D_RESULT = false;

    public object LIVE_TEST_D_RESULT_DATA = null;

    public bool LIVE_TEST_E_RESULT = false;

    public object LIVE_TEST_E_RESULT_DATA = null;

    public bool LIVE_TEST_F_RESULT = false;

    public object LIVE_TEST_F_RESULT_DATA = null;

    #endregion

}
