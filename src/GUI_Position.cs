/*
 * Part of a Unity component that holds seven static string-to-integer tables, shared by all its
 * instances, and one Transform reference.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class GUI_Position : MonoBehaviour {

	static Dictionary<string, int> dicLaX;
	static Dictionary<string, int> dicLaY;
	static Dictionary<string, int> dicLbX;
	static Dictionary<string, int> dicLbY;
	static Dictionary<string, int> dicLcX;
	static Dictionary<string, int> dicLcY;
	static Dictionary<string, int> dicLdX;

	/// <summary>
	/// Public, so Unity serializes it and it can be assigned in the Inspector.
	/// </summary>
	public Transform viewCam;
}
