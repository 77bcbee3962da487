/*
 * Asset, made from the Unity Create menu, that stores developer panel settings: its prefab,
 * trigger choice, key, zone, swipe options and an editor safe-area test flag.
 */
using SRDebugger;
using UnityEngine;

namespace UnityCommon
{
	[CreateAssetMenu(fileName = "DevPanelSettings", menuName = "fenvevan Common/Developer Panel Settings", order = 1)]
	public class DeveloperPanelSettings : ScriptableObject
	{
		public GameObject devPanelPrefab;

		[Header("Trigger")] public DevPanelTriggerOption triggerOption;

		[Header("Editor")] public bool iphoneXSafeAreaTest = false;

		[Header("Swipe Trigger")] public DevPanelSwipeDirectionTrigger swipeDirectionTrigger;

		/// <summary>
		/// Empty, so resetting the asset in the editor only restores the field initializers.
		/// </summary>
		private void Reset()
		{
		}

		public int triggerButtonSize = 10;
		public PinAlignment triggerZonePosition = PinAlignment.BottomLeft;
		public KeyCode keyCodeTrigger = KeyCode.M;
		public int swipeFingerCount = 2; //the number of touches the swipe will work with
		public float swipeTransitionSpeed = 7.6f;
	}
}
