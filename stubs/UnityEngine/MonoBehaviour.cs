// Stand-in for the Unity engine: MonoBehaviour, with coroutines and repeated invokes.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		// Runs to the first yield at once; the frame loop runs the rest.
		public void StartCoroutine(IEnumerator routine) { Application.StartCoroutine(this, routine); }

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)Application.Method(this, methodName).Invoke(this, null));
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Application.InvokeRepeating(this, methodName, time, repeatRate);
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
