// Stand-in for the game engine (UnityEngine): Coroutine and WaitForSeconds, run by Engine.Step.
using System.Collections;

namespace UnityEngine
{
	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string methodName;
		internal float wait;
		internal bool done;
	}

	/// <summary>Resumes the coroutine once this much scaled time has passed.</summary>
	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
