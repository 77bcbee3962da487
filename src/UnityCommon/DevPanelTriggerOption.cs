namespace UnityCommon
{
	/// <summary>
	/// How the developer panel is opened: the trigger button, the key or the swipe that
	/// DeveloperPanelSettings configures.
	/// </summary>
	public enum DevPanelTriggerOption
	{
		TriggerButton,
		KeyCode,
		Swipe
	}
}
