using System;
using UnityEngine;

namespace UnityCommon
{
	/// <summary>
	/// Hands mail to the device's mail app through a mailto URL.
	/// </summary>
	public class NativeSharing : Singleton<NativeSharing>
	{
		public void SendEmail(string to, string subject, string body, string attachmentPath)
		{
			Application.OpenURL("mailto:" + to + "?subject=" + Uri.EscapeDataString(subject) +
				"&body=" + Uri.EscapeDataString(body) + "&attachment=" + Uri.EscapeDataString(attachmentPath));
		}
	}
}
