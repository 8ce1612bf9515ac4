// Stand-in for the Unity engine's objects (Object, GameObject, Component and the components the
// scripts use), which can't be had here: only what the project calls and what making objects needs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal float destroyTime = float.MaxValue;

		// False for null and for a destroyed object, as in Unity.
		public static implicit operator bool (Object obj)
		{
			return obj != null && Time.time < obj.destroyTime;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Only a Component can be passed: a GameObject original fails this cast, whereas
			// Unity's Instantiate copies a GameObject too.
			Component part = (Component)original;
			GameObject copy = part.gameObject.Copy ();
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy.components [part.gameObject.components.IndexOf (part)];
		}

		public static void Destroy (Object obj, float t)
		{
			obj.destroyTime = Time.time + t;
		}

		internal Object Clone ()
		{
			return (Object)MemberwiseClone ();
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();

		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Player.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type componentType)
		{
			Component part = (Component)Activator.CreateInstance (componentType);
			part.gameObject = this;
			components.Add (part);
			return part;
		}

		public Component GetComponent (Type type)
		{
			return components.Find (type.IsInstanceOfType);
		}

		// Components are copied with their field values, children with their names.
		internal GameObject Copy ()
		{
			GameObject copy = (GameObject)Clone ();
			Player.objects.Add (copy);
			copy.components = components.ConvertAll (part => {
				Component copyPart = (Component)part.Clone ();
				copyPart.gameObject = copy;
				return copyPart;
			});
			copy.transform = (Transform)copy.components [0];
			copy.transform.children = new List<Transform> ();
			foreach (Transform child in transform.children) {
				child.gameObject.Copy ().transform.parent = copy.transform;
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation;

		internal List<Transform> children = new List<Transform> ();

		private Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform = value;
				// Unlike Unity, this never removes the transform from its old parent's children,
				// and a null parent throws instead of making a root object.
				value.children.Add (this);
			}
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
		}

		public Vector3 forward {
			get { return rotation * Vector3.forward; }
		}

		public void LookAt (Transform target)
		{
			Vector3 d = target.position - position;
			float yaw = (float)(Math.Atan2 (d.x, d.z) * 180 / Math.PI);
			float pitch = (float)(Math.Atan2 (-d.y, Math.Sqrt (d.x * d.x + d.z * d.z)) * 180 / Math.PI);
			rotation = Quaternion.Euler (pitch, yaw, 0);
		}

		public Transform FindChild (string name)
		{
			return children.Find (child => child.gameObject.name == name);
		}
	}

	public class Rigidbody : Component
	{
		/// <summary>
		/// Only a stored value; Unity's physics moves the body by its velocity, but this stub moves
		/// nothing.
		/// </summary>
		public Vector3 velocity;
	}

	public class MonoBehaviour : Component
	{
		public void Invoke (string methodName, float time)
		{
			Player.Invoke (this, methodName, time);
		}
	}

	public class Texture2D : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public class AddComponentMenuAttribute : Attribute
	{
		public AddComponentMenuAttribute (string menuName)
		{
		}
	}
}
