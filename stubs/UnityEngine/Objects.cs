// Stand-in for the Unity engine's objects (not Unity itself): game objects, the component
// hierarchy, renderers, materials and assets, with only the members the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// True only while the object exists and has not been destroyed.
		/// </summary>
		public static implicit operator bool(Object o)
		{
			return o is not null && !o.destroyed;
		}

		/// <summary>
		/// Copies a game object with its children and components, names the copy "(Clone)" and
		/// places it; the copy's behaviours get Awake and OnEnable.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Copy(null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.Awaken();
			return copy;
		}

		/// <summary>
		/// Destroys at once; a game object's behaviours get OnDisable and OnDestroy, and its
		/// children go with it.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go)
			{
				go.transform.parent = null;
				go.DestroyTree();
			}
			obj.destroyed = true;
		}

		/// <summary>
		/// Every component of type T on the live game objects.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (GameObject go in GameObject.live)
			{
				found.AddRange(go.components.FindAll(c => c is T).ConvertAll(c => (T)c));
			}
			return found.ToArray();
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> live = new List<GameObject>();

		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			live.Add(this);
		}

		/// <summary>
		/// Adds a component; a behaviour gets Awake and then OnEnable.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			if (component is Behaviour)
			{
				Host.Send(component, "Awake");
				Host.Send(component, "OnEnable");
			}
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		/// <summary>
		/// Searches this object first, then its children depth first.
		/// </summary>
		public T GetComponentInChildren<T>() where T : Component
		{
			T own = GetComponent<T>();
			if (own != null)
			{
				return own;
			}
			foreach (Transform child in transform)
			{
				T found = child.gameObject.GetComponentInChildren<T>();
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// The first live game object with this name, or null.
		/// </summary>
		public static GameObject Find(string name)
		{
			return live.Find(go => go.name == name);
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			copy.transform.parent = parent;
			foreach (Component component in components)
			{
				if (!(component is Transform))
				{
					copy.components.Add(component.CopyTo(copy));
				}
			}
			foreach (Transform child in transform)
			{
				child.gameObject.Copy(copy.transform);
			}
			return copy;
		}

		internal void Awaken()
		{
			foreach (Component component in components.ToArray())
			{
				if (component is Behaviour behaviour)
				{
					Host.Send(behaviour, "Awake");
					if (behaviour.enabled)
					{
						Host.Send(behaviour, "OnEnable");
					}
				}
			}
			foreach (Transform child in transform)
			{
				child.gameObject.Awaken();
			}
		}

		internal void DestroyTree()
		{
			foreach (Transform child in transform)
			{
				child.gameObject.DestroyTree();
			}
			foreach (Component component in components.ToArray())
			{
				if (component is Behaviour behaviour && behaviour.enabled)
				{
					Host.Send(behaviour, "OnDisable");
				}
				Host.Send(component, "OnDestroy");
				component.destroyed = true;
			}
			live.Remove(this);
			destroyed = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public Camera camera { get { return GetComponent<Camera>(); } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return gameObject.GetComponentInChildren<T>();
		}

		internal virtual Component CopyTo(GameObject go)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = go;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		private bool isEnabled = true;

		internal bool started;

		/// <summary>
		/// A change calls OnEnable or OnDisable.
		/// </summary>
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled != value)
				{
					isEnabled = value;
					Host.Send(this, value ? "OnEnable" : "OnDisable");
				}
			}
		}

		internal override Component CopyTo(GameObject go)
		{
			Behaviour copy = (Behaviour)base.CopyTo(go);
			copy.started = false;
			return copy;
		}
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new()
		{
			return new T();
		}
	}

	/// <summary>
	/// World position, scale and rotation; moving a transform moves its children with it.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		private readonly List<Transform> children = new List<Transform>();

		private Transform parentTransform;

		private Vector3 worldPosition;

		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			get { return worldPosition; }
			set { Move(value - worldPosition); }
		}

		/// <summary>
		/// Setting the parent keeps the world position.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform)
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value)
				{
					value.children.Add(this);
				}
			}
		}

		public Transform root { get { return parentTransform ? parentTransform.root : this; } }

		/// <summary>
		/// Finds a descendant by a path of child names such as "a/b".
		/// </summary>
		public Transform Find(string path)
		{
			Transform found = this;
			foreach (string part in path.Split('/'))
			{
				found = found.children.Find(c => c.name == part);
				if (found == null)
				{
					return null;
				}
			}
			return found;
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToArray().GetEnumerator();
		}

		/// <summary>
		/// Rotates by Euler angles in degrees about the transform's own axes.
		/// </summary>
		public void Rotate(Vector3 eulers)
		{
			rotation = rotation * Quaternion.Euler(eulers);
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}

		private void Move(Vector3 delta)
		{
			worldPosition = worldPosition + delta;
			foreach (Transform child in children)
			{
				child.Move(delta);
			}
		}
	}

	public class Renderer : Component
	{
		private Material shared;

		private bool ownsMaterial;

		/// <summary>
		/// The renderer's own copy of its shared material, made on first use.
		/// </summary>
		public Material material
		{
			get
			{
				if (!ownsMaterial)
				{
					shared = shared == null ? new Material() : new Material(shared);
					ownsMaterial = true;
				}
				return shared;
			}
			set
			{
				shared = value;
				ownsMaterial = true;
			}
		}

		internal override Component CopyTo(GameObject go)
		{
			Renderer copy = (Renderer)base.CopyTo(go);
			copy.ownsMaterial = false;
			return copy;
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class MeshFilter : Component
	{
		private Mesh shared;

		private bool ownsMesh;

		/// <summary>
		/// The filter's own copy of its mesh, made on first use.
		/// </summary>
		public Mesh mesh
		{
			get
			{
				if (!ownsMesh)
				{
					shared = new Mesh { uv = shared == null ? new Vector2[0] : shared.uv };
					ownsMesh = true;
				}
				return shared;
			}
			set
			{
				shared = value;
				ownsMesh = true;
			}
		}

		internal override Component CopyTo(GameObject go)
		{
			MeshFilter copy = (MeshFilter)base.CopyTo(go);
			copy.ownsMesh = false;
			return copy;
		}
	}

	public class Mesh : Object
	{
		public Vector2[] uv;
	}

	/// <summary>
	/// A material whose shader has the properties "_Color" and "_MainTex".
	/// </summary>
	public class Material : Object
	{
		public Color color = new Color(1f, 1f, 1f, 1f);

		public Texture mainTexture;

		public Vector2 mainTextureOffset;

		public Vector2 mainTextureScale = new Vector2(1f, 1f);

		public Material()
		{
		}

		public Material(Material source)
		{
			name = source.name;
			color = source.color;
			mainTexture = source.mainTexture;
			mainTextureOffset = source.mainTextureOffset;
			mainTextureScale = source.mainTextureScale;
		}

		public void SetColor(string propertyName, Color value)
		{
			if (propertyName == "_Color")
			{
				color = value;
			}
		}

		public void SetTextureScale(string propertyName, Vector2 value)
		{
			if (propertyName == "_MainTex")
			{
				mainTextureScale = value;
			}
		}

		public void SetTextureOffset(string propertyName, Vector2 value)
		{
			if (propertyName == "_MainTex")
			{
				mainTextureOffset = value;
			}
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public readonly int width;

		public readonly int height;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	/// <summary>
	/// An orthographic camera over a screen of pixelWidth by pixelHeight pixels.
	/// </summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		public int pixelWidth = 960;

		public int pixelHeight = 640;

		/// <summary>
		/// Screen pixels to world units: the screen centre is the camera position, and the
		/// screen height spans twice orthographicSize.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float unit = 2f * orthographicSize / pixelHeight;
			Vector3 centre = transform.position;
			return new Vector3(centre.x + (position.x - pixelWidth / 2f) * unit, centre.y + (position.y - pixelHeight / 2f) * unit, centre.z + position.z);
		}
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		/// <summary>
		/// The asset registered under this path, or null.
		/// </summary>
		public static Object Load(string path)
		{
			Object asset;
			return assets.TryGetValue(path, out asset) ? asset : null;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute
	{
	}
}
