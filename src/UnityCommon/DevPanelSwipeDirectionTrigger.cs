/*
 * The four swipe directions that can be set to open the developer panel.
 */
namespace UnityCommon
{
	public enum DevPanelSwipeDirectionTrigger
	{
		Up,
		Down,
		Left,
		Right
	}
}
