// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour and
// Transform, with only the members the game's scripts call. The frame loop behind them is Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		static int made;
		internal int id = ++made;
		internal bool destroyed;

		internal virtual bool Dead => destroyed;

		// A destroyed object compares equal to null and reads as false, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.Dead, bNull = b is null || b.Dead;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !(o is null) && !o.Dead;
		/// <summary>
		/// Plain reference equality in this stub, unlike Unity, whose Equals counts a destroyed
		/// object as equal to null, the way == does here.
		/// </summary>
		public override bool Equals(object other) => base.Equals(other);
		public override int GetHashCode() => id;

		internal Object Copy()
		{
			var copy = (Object)MemberwiseClone();
			copy.id = ++made;
			return copy;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone(original, position, rotation);
		public static void Destroy(Object obj) => Engine.Destroy(obj);
		public static void DestroyObject(Object obj) => Engine.Destroy(obj);

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject g = target as GameObject ?? ((Component)target).gameObject;
			// Marks the root of the target's hierarchy even when the target is a child. Unity
			// applies DontDestroyOnLoad only to root objects and warns for any other object.
			g.transform.root.gameObject.kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true, kept, prefab;
		public string name;
		public string tag = "Untagged";

		public GameObject(string name) : this(name, null) { }

		internal GameObject(string name, Transform transform)
		{
			this.name = name;
			Attach(transform ?? new Transform());
			Engine.scene.Add(this);
		}

		public Transform transform { get; private set; }
		public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

		internal void Attach(Component c)
		{
			c.gameObject = this;
			if (c is Transform t) transform = t;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(need.type) is null) AddComponent(need.type);
			var c = (Component)Activator.CreateInstance(type);
			Attach(c);
			if (c is MonoBehaviour b && Engine.Live(b)) Engine.Call(b, "Awake");
			return c;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public Renderer renderer => GetComponent<Renderer>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Animation animation => GetComponent<Animation>();

		public void SetActiveRecursively(bool state)
		{
			activeSelf = state;
			foreach (Transform child in transform.children) child.gameObject.SetActiveRecursively(state);
		}

		// As an animation event does: calls the method of that name on every script of the object.
		public void SendMessage(string methodName) => Engine.Broadcast(this, methodName, null);

		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		/// <summary>
		/// Any tag string is accepted here, and no match gives null. Unity instead throws when the
		/// tag is not defined in the project.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		internal override bool Dead => destroyed || gameObject.Dead;

		public Renderer renderer => gameObject.renderer;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Animation animation => gameObject.animation;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		// Called on the copy when Instantiate clones this component.
		internal virtual void Cloned() { }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal override void Cloned() { started = false; }

		public static void print(object message) => Debug.Log(message);

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine, null);

		public Coroutine StartCoroutine(string methodName) =>
			Engine.StartRoutine(this, (IEnumerator)Engine.Method(GetType(), methodName).Invoke(this, null), methodName);

		public void StopCoroutine(string methodName) => Engine.StopRoutines(this, methodName);

		public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, time);
	}

	public sealed class Transform : Component
	{
		internal Transform up;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		internal override void Cloned() { children = new List<Transform>(); }

		// Host side: setting the parent keeps the world position and rotation.
		public Transform parent
		{
			get => up;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				up?.children.Remove(this);
				up = value;
				up?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Transform root => up is null ? this : up.root;
		Vector3 lossyScale => up is null ? localScale : Vector3.Scale(up.lossyScale, localScale);

		public Vector3 position
		{
			get => up is null ? localPosition : up.TransformPoint(localPosition);
			set => localPosition = up is null ? value : up.InverseTransformPoint(value);
		}

		public Quaternion rotation
		{
			get => up is null ? localRotation : up.rotation * localRotation;
			set => localRotation = up is null ? value : Quaternion.Inverse(up.rotation) * value;
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 forward => rotation * Vector3.forward;

		Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);

		Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale;
			return Vector3.Scale(new Vector3(1 / s.x, 1 / s.y, 1 / s.z), Quaternion.Inverse(rotation) * (p - position));
		}

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
		public void Translate(Vector3 translation) => position += rotation * translation;
		public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);
		public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
		public void LookAt(Transform target) => LookAt(target.position);
		public void LookAt(Vector3 point) => rotation = Quaternion.LookRotation(point - position);

		public void DetachChildren()
		{
			foreach (Transform child in children.ToArray()) child.parent = null;
		}
	}
}
