// Stand-in for the Unity engine's objects and components (Unity does not run here): game objects
// with children and components, the messages Unity sends them, Invoke and coroutines.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Destroys the object and its children at once, sending OnDisable and OnDestroy.
		public static void Destroy(GameObject obj)
		{
			Engine.Remove(obj.Subtree().ToList());
		}
	}

	public class GameObject : Object
	{
		public readonly Transform transform;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		internal IEnumerable<GameObject> Subtree() => transform.children.SelectMany(c => c.gameObject.Subtree()).Prepend(this);

		// The host's way to put a component on an object while it builds a scene.
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		// Objects whose active state in the hierarchy changes get OnEnable (Awake first, once) or OnDisable.
		public void SetActive(bool value)
		{
			var tree = Subtree().ToList();
			var before = tree.Select(g => g.activeInHierarchy).ToList();
			activeSelf = value;
			for (int i = 0; i < tree.Count; i++)
				if (Engine.live && before[i] != tree[i].activeInHierarchy)
					tree[i].components.ForEach(c => Engine.Enable(c, !before[i]));
		}

		// Calls the method on every component that has it, private ones too.
		public void SendMessage(string methodName)
		{
			if (components.Count(c => Engine.Send(c, methodName)) == 0)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
	}

	public class Transform
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public GameObject gameObject { get; internal set; }

		public Transform parent
		{
			get => parentTransform;
			set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
		}

		public Transform GetChild(int index) => children[index];
	}

	public class Component : Object
	{
		internal bool awoken, started;
		public GameObject gameObject { get; internal set; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(this, Engine.Wait(time, () => Engine.Send(this, methodName)));
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Schedule(this, routine);
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
