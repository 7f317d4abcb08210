// Stand-in for the game engine (UnityEngine): Camera, Collider, Rigidbody, AudioClip, and the
// devices Animation and AudioSource, which print one line for what they would play.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float depth;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		/// <summary>The default mode: force over one 0.02 s physics step, on a mass of 1.</summary>
		public void AddForce(Vector3 force) { velocity = velocity + force * 0.02f; }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class Animation : Behaviour
	{
		public void Play() { System.Console.WriteLine("Animation " + name + ": Play"); }
		public void Stop() { System.Console.WriteLine("Animation " + name + ": Stop"); }
		public void CrossFade(string clip) { System.Console.WriteLine("Animation " + name + ": CrossFade " + clip); }
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) { System.Console.WriteLine("Audio " + name + ": PlayOneShot " + clip); }
		public void Stop() { System.Console.WriteLine("Audio " + name + ": Stop"); }
	}
}
