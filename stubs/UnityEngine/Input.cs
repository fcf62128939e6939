// Stand-in for the Unity engine: touches and keys. The host sets them for the frames of one
// touch or key press.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum iPhoneTouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct iPhoneTouch
	{
		public Vector2 position;
		public iPhoneTouchPhase phase;
	}

	public static class iPhoneInput
	{
		public static iPhoneTouch[] touches = new iPhoneTouch[0];
		public static int touchCount { get { return touches.Length; } }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static readonly List<KeyCode> keysDown = new List<KeyCode>();
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
	}
}
