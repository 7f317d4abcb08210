using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs each test on the host's scene, with PlayerPrefs emptied and the printed lines kept.</summary>
public abstract class SceneTest : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected SceneTest()
	{
		PlayerPrefs.DeleteAll();
		Console.SetOut(output);
	}

	public void Dispose() { Console.SetOut(console); }

	/// <summary>Builds the scene; setup runs after Awake, before the first frame's Starts.</summary>
	protected void Play(Action setup = null)
	{
		Program.BuildScene();
		setup?.Invoke();
		Engine.Step(Program.Frame);
	}

	protected void Run(params string[] commands) { foreach (string command in commands) Program.Run(command); }

	protected string Out => output.ToString();

	protected int Count(string line) => Out.Split(line).Length - 1;

	protected static GameObject Go(string name) => GameObject.Find(name);

	protected static string Text(string name) => Go(name).GetComponent<UILabel>().text;
}
