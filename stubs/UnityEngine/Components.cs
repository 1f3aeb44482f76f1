// Stand-in for the Unity components the scripts use (Rigidbody, Collider, CharacterController,
// Animation, Renderer, TextMesh), the Java bridge AndroidJavaObject and the script attributes.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool freezeRotation;
	}

	// A sphere: two colliders within the sum of their radii touch (Engine's trigger checks).
	public sealed class Collider : Component
	{
		public float radius = 0.5f;
	}

	[Flags]
	public enum CollisionFlags { None = 0, CollidedSides = 1, CollidedAbove = 2, CollidedBelow = 4 }

	public sealed class CharacterController : Component
	{
		// Moves the object; the ground plane y = 0 stops it.
		public CollisionFlags Move(Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			bool grounded = p.y <= 0;
			if (grounded) p.y = 0;
			transform.position = p;
			return grounded ? CollisionFlags.CollidedBelow : CollisionFlags.None;
		}
	}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public sealed class AnimationState
	{
		public float speed = 1;
	}

	// Clips are art and none exist: Play and CrossFade record the clip now playing.
	public sealed class Animation : Component
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;
		public WrapMode wrapMode;

		internal override void Cloned()
		{
			states = new Dictionary<string, AnimationState>();
			playing = null;
		}

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState();
				return s;
			}
		}

		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}

		public void CrossFade(string animation) => playing = animation;
		public bool IsPlaying(string name) => playing == name;
	}

	public sealed class Material
	{
		public Vector2 mainTextureOffset;
	}

	public sealed class Renderer : Component
	{
		public Material material = new Material();
		public bool enabled = true;

		internal override void Cloned() => material = new Material { mainTextureOffset = material.mainTextureOffset };
	}

	public sealed class TextMesh : Component
	{
		public string text = "";
	}

	// The Java bridge, around a .NET list (size, get) or map (Get by field).
	public class AndroidJavaObject
	{
		readonly object value;

		public AndroidJavaObject(object value) { this.value = value; }

		public T Call<T>(string methodName, params object[] args)
		{
			var list = (IList)value;
			object result = methodName switch
			{
				"size" => list.Count,
				"get" => new AndroidJavaObject(list[(int)args[0]]),
				_ => throw new MissingMethodException(methodName),
			};
			return (T)result;
		}

		public T Get<T>(string fieldName) => (T)Convert.ChangeType(((IDictionary)value)[fieldName], typeof(T));
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}
}
