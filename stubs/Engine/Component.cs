// Stand-in for the game engine (UnityEngine): Component, Behaviour, MonoBehaviour and Transform.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }

		// The engine's old shortcuts to components on the same object.
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }

		/// <summary>This object's components and those of its active descendants, or of all of them.</summary>
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : Component
		{
			List<T> found = new List<T>();
			Collect(owner, found, includeInactive);
			return found.ToArray();
		}

		static void Collect<T>(GameObject go, List<T> found, bool includeInactive) where T : Component
		{
			found.AddRange(go.GetComponents<T>());
			foreach (Transform child in go.transform.children)
				if (includeInactive || child.gameObject.activeSelf) Collect(child.gameObject, found, includeInactive);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.Start(this, routine, null); }

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

		public Coroutine StartCoroutine(string methodName, object value)
		{
			return Engine.Start(this, (IEnumerator)Engine.Call(this, methodName, value), methodName);
		}

		public void StopCoroutine(string methodName) { Engine.StopCoroutines(this, methodName); }

		public void StopAllCoroutines() { Engine.StopCoroutines(this, null); }

		/// <summary>Nothing is ever invoked here, so there is nothing to cancel.</summary>
		public void CancelInvoke() { }
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Transform parent
		{
			get { return parentTransform; }
			// Unlike Unity, whose parent setter keeps the world position and changes the local
			// one, this setter leaves localPosition as it is, so position becomes the new parent's
			// position plus the old localPosition.
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		/// <summary>The parent's position plus localPosition; no rotation or scale.</summary>
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Transform GetChild(int index) { return children[index]; }
	}
}
