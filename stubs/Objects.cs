// Stand-in for Unity: objects, components and the built-in components that the game's scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate(Object original)
		{
			// Anything but a GameObject throws InvalidCastException here, unlike Unity, which also
			// clones a component along with its object.
			GameObject g = (GameObject)original;
			return Instantiate(g, g.transform.position, g.transform.rotation);
		}

		// The copy and its children keep the prefab's layout around the new position; then they wake.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject g = (GameObject)original;
			GameObject copy = Copy(g, g.name + "(Clone)", position - g.transform.position);
			copy.transform.rotation = rotation;
			Console.WriteLine("instantiated " + copy.name + " at " + position);
			Engine.Wake();
			return copy;
		}

		static GameObject Copy(GameObject g, string name, Vector3 offset)
		{
			GameObject copy = new GameObject(name);
			copy.tag = g.tag;
			copy.transform.position = g.transform.position + offset;
			copy.transform.rotation = g.transform.rotation;
			foreach (Component c in g.components) copy.Add(c.Clone());
			foreach (GameObject child in g.children) copy.children.Add(Copy(child, child.name, offset));
			return copy;
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			// Anything but a GameObject is ignored here, unlike Unity, which also removes a
			// component passed to it.
			if (obj is GameObject) Engine.doomed.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal List<GameObject> children = new List<GameObject>();
		internal bool kept, destroyed;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			Engine.objects.Add(this);
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(g => g.name == name); }

		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.objects.Where(g => g.tag == tag).ToArray(); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type) { return Add((Component)Activator.CreateInstance(type)); }

		internal Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			Engine.unwoken.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public void SendMessage(string methodName, object value)
		{
			// A message that no component takes is silently dropped here, unlike Unity, whose
			// default logs a no-receiver error.
			foreach (Component c in components.ToArray()) Engine.Call(c, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Camera camera { get { return gameObject.camera; } }
		public GUIText guiText { get { return gameObject.guiText; } }

		internal Component Clone()
		{
			// The copy's references still point at the original's objects, unlike Unity, which
			// redirects references within the copied hierarchy to the copies.
			Component c = (Component)MemberwiseClone();
			c.started = false;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
		// Runs to the first yield now; the rest as the engine's frames reach each wait.
		public void StartCoroutine(IEnumerator routine) { Engine.Resume(new Engine.Timer { owner = this, routine = routine }); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.timers.Add(new Engine.Timer { owner = this, method = methodName, due = Time.time + time, rate = repeatRate });
		}
	}

	public class Transform : Component
	{
		Vector3 place;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			get
			{
				// Unity throws MissingReferenceException here, not InvalidOperationException.
				if (gameObject.destroyed) throw new InvalidOperationException("The object of type 'Transform' has been destroyed but you are still trying to access it.");
				return place;
			}
			set { place = value; }
		}

		// Along the world's axes: this stand-in does not turn the step by the object's rotation.
		public void Translate(Vector3 translation) { position += translation; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true, isKinematic, detectCollisions = true;

		public void AddForce(float x, float y, float z) { velocity += new Vector3(x, y, z) * Time.deltaTime; }

		internal void Step()
		{
			if (isKinematic) return;
			if (useGravity) velocity.y -= 9.81f * Time.deltaTime;
			transform.position += velocity * Time.deltaTime;
		}
	}

	public class AudioSource : Component
	{
		public void Play() { Console.WriteLine("sound " + gameObject.name); }
	}

	// A screen point is taken as world units from the camera's position; the view runs along +z.
	public class Camera : Component
	{
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position + new Vector3(position.x, position.y, 0), new Vector3(0, 0, 1));
		}
	}

	public class GUIText : Component
	{
		public string text;
	}

	// A box of this size around its object's position.
	public class Collider : Component
	{
		public Vector3 size = Vector3.one;

		// How far along the ray it enters the box, or -1 where it misses.
		internal float Enter(Ray ray)
		{
			float near = 0, far = float.MaxValue;
			for (int a = 0; a < 3; a++)
			{
				float o = ray.origin[a], d = ray.direction[a];
				float low = transform.position[a] - size[a] / 2, high = transform.position[a] + size[a] / 2;
				if (d == 0)
				{
					if (o < low || o > high) return -1;
					continue;
				}
				float t1 = (low - o) / d, t2 = (high - o) / d;
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far ? near : -1;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}
}
