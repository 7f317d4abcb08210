// Stand-in for the game engine (UnityEngine): Object and GameObject, with only the members the
// game's scripts and the host call. No rendering, no physics, one scene.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>One scene only, so there is nothing to keep apart.</summary>
		public static void DontDestroyOnLoad(Object target) { }

		public override string ToString() { return name; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool parentActive = transform.parent == null || transform.parent.gameObject.activeInHierarchy;
			if (!value && parentActive) ForEachActive(this, b => Engine.StopCoroutines(b, null));
			active = value;
			if (value && parentActive) ForEachActive(this, b => { if (b.enabled) Engine.Message(b, "OnEnable", null); });
		}

		// Calls the action on the MonoBehaviours of this object and of its descendants that are active.
		static void ForEachActive(GameObject go, System.Action<MonoBehaviour> action)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour) action((MonoBehaviour)c);
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.active) ForEachActive(child.gameObject, action);
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T) return (T)c;
			return null;
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
				if (c is T) found.Add((T)c);
			return found.ToArray();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.owner = this;
			components.Add(component);
			if (component is MonoBehaviour)
			{
				Engine.Message(component, "Awake", null);
				if (activeInHierarchy) Engine.Message(component, "OnEnable", null);
			}
			return component;
		}

		/// <summary>Calls the method on every behaviour of this object that has it.</summary>
		public void SendMessage(string methodName, object value)
		{
			if (!Broadcast(methodName, value))
				System.Console.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		internal bool Broadcast(string methodName, object value)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && Engine.Message(c, methodName, value)) received = true;
			return received;
		}

		/// <summary>Finds an object by name, inactive ones too, so the host can reach them all.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects)
				if (go.name == name) return go;
			return null;
		}
	}
}
