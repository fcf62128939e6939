// Stand-in for the Unity engine: the base of everything in a level, with Destroy, Instantiate
// and DontDestroyOnLoad.
using System;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal float destroyAt = float.PositiveInfinity;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// As in Unity, a destroyed object is equal to null and false.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b) { return a ? ReferenceEquals(a, b) : !b; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return this == o as Object; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj) { Destroy(obj, 0); }

		// The object goes at the end of the frame in which the delay is over.
		public static void Destroy(Object obj, float t)
		{
			if (obj) obj.destroyAt = Math.Min(obj.destroyAt, Time.time + t);
		}

		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).keep = true; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return ((GameObject)original).Clone(position, rotation);
		}
	}

	public sealed class HideInInspector : Attribute { }
}
