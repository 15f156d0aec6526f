// Stand-in for the Unity engine, not Unity's own code: Object, GameObject and the components the
// scripts use, with only the members they and the start call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal static int lastId;
		internal int id = ++lastId;
		internal bool destroyed;
		string objectName;

		public virtual string name { get => objectName; set => objectName = value; }

		internal virtual bool Dead => destroyed;

		static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.Dead;

		// A destroyed object compares equal to null and converts to false, as in Unity.
		public static implicit operator bool(Object o) => Alive(o);
		public static bool operator ==(Object a, Object b) =>
			ReferenceEquals(b, null) ? !Alive(a) : ReferenceEquals(a, null) ? !Alive(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => ReferenceEquals(this, other);
		public override int GetHashCode() => id;

		// Clones the GameObject (or the GameObject of a component, returning the clone's matching
		// component) into the scene at the given place; it starts on the next frame.
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var source = original as GameObject ?? ((Component)(object)original).gameObject;
			var clone = source.Clone(position, rotation);
			return (T)(original is GameObject ? clone : (Object)clone.components[source.components.IndexOf((Component)(object)original)]);
		}

		// Takes effect at the end of the frame, or once t seconds of game time have passed.
		public static void Destroy(Object obj, float t = 0)
		{
			if (obj is GameObject g && g) Player.Destroy(g, t);
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal readonly bool inScene;

		public Transform transform { get; }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			if (inScene) Player.objects.Add(this);
		}

		public Renderer renderer => GetComponent<Renderer>();

		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

		internal Component Add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (inScene && component is MonoBehaviour behaviour) Player.behaviours.Add(behaviour);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T GetComponentInParent<T>()
		{
			for (var t = transform; t; t = t.parent)
			{
				var found = t.gameObject.GetComponent<T>();
				if (found != null) return found;
			}
			return default;
		}

		// The oldest scene object of that name; prefabs are not in the scene.
		public static GameObject Find(string name) => Player.objects.FirstOrDefault(o => o.name == name);

		internal GameObject Clone(Vector3 position, Quaternion rotation)
		{
			var clone = new GameObject(name) { tag = tag };
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.transform.localScale = transform.localScale;
			foreach (var component in components)
				if (!(component is Transform)) clone.Add(component.Copy());
			return clone;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		internal override bool Dead => gameObject.Dead;

		// Every field copied as it is.
		internal virtual Component Copy()
		{
			var copy = (Component)MemberwiseClone();
			copy.id = ++lastId;
			return copy;
		}
	}

	public enum Space { World, Self }

	// Holds the world position; children follow every move of their parent.
	public sealed class Transform : Component
	{
		Vector3 worldPosition;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			get => worldPosition;
			set => Move(value - worldPosition);
		}

		void Move(Vector3 delta)
		{
			worldPosition = worldPosition + delta;
			foreach (var child in children) child.Move(delta);
		}

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public void Translate(float x, float y, float z) => position = worldPosition + rotation * new Vector3(x, y, z);

		public void Rotate(float x, float y, float z, Space relativeTo) =>
			rotation = relativeTo == Space.Self ? rotation * Quaternion.Euler(x, y, z) : Quaternion.Euler(x, y, z) * rotation;
	}

	public class Material
	{
		public string name;
		public Color color = new Color(1, 1, 1, 1);
	}

	// A blank placeholder for the art: its material is named after the sprite.
	public class Renderer : Component
	{
		public Material material = new Material();

		internal override Component Copy()
		{
			var copy = (Renderer)base.Copy();
			copy.material = new Material { name = material.name, color = material.color };
			return copy;
		}
	}

	public class Collider2D : Component { }

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		internal bool Holds(Vector2 point) =>
			System.Math.Abs(point.x - transform.position.x) <= size.x / 2 && System.Math.Abs(point.y - transform.position.y) <= size.y / 2;

		internal bool Overlaps(BoxCollider2D other) =>
			System.Math.Abs(other.transform.position.x - transform.position.x) < (size.x + other.size.x) / 2 &&
			System.Math.Abs(other.transform.position.y - transform.position.y) < (size.y + other.size.y) / 2;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		internal override Component Copy()
		{
			var copy = (MonoBehaviour)base.Copy();
			copy.started = false;
			return copy;
		}
	}
}
