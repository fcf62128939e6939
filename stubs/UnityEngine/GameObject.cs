// Stand-in for the Unity engine: GameObject, Component and Transform.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal bool keep;
		internal readonly bool inScene;
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		// inScene false makes a template, as a prefab is: it is not in the level, so it is neither
		// updated, found nor hit, and only its copies are.
		public GameObject(string name, bool inScene = true)
		{
			this.name = name;
			this.inScene = inScene;
			if (inScene) Application.live.Add(this);
			transform = AddComponent<Transform>();
		}

		internal bool alive { get { return !destroyed && destroyAt > Time.time; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			return c;
		}

		void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (inScene && c is MonoBehaviour) Application.Send(c, "Awake");
		}

		public void SendMessage(string methodName)
		{
			int received = 0;
			foreach (Component c in components.ToArray()) received += Application.Send(c, methodName);
			if (received == 0) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		// No object here has children, so a broadcast reaches this object's components alone.
		public void BroadcastMessage(string methodName) { SendMessage(methodName); }

		public static GameObject Find(string name) { return Application.live.Find(g => g.alive && g.name == name); }

		internal GameObject Clone(Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(name + "(Clone)");
			copy.tag = tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components)
				if (!(c is Transform)) copy.Attach(c.Copy());
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool started;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return gameObject.animation; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Collider collider { get { return gameObject.collider; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		// A copy with the same field values, as Instantiate makes it.
		internal Component Copy()
		{
			// Fields are copied as they stand, so a field that points at the original or one of
			// its components still points there in the copy; Unity's Instantiate points such
			// references at the copy.
			Component c = (Component)MemberwiseClone();
			c.started = false;
			return c;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}
}
