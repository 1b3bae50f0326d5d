// Stand-in for the Unity engine: Object, Unity's null for destroyed objects, Instantiate, Destroy and lookups.
using System;
using System.Collections.Generic;
using UnityEngine.Internal;

namespace UnityEngine
{
	public class Object
	{
		internal bool m_Destroyed;
		string m_Name = "";

		public string name
		{
			get { var c = this as Component; return c != null ? c.gameObject.m_Name2 : m_Name; }
			set { var c = this as Component; if (c != null) c.gameObject.m_Name2 = value; else m_Name = value; }
		}

		internal string m_Name2 { get { return m_Name; } set { m_Name = value ?? ""; } }

		static bool IsNull(Object o) { return (object)o == null || o.m_Destroyed; }

		public static bool operator ==(Object x, Object y)
		{
			bool xn = IsNull(x), yn = IsNull(y);
			if (xn || yn) return xn && yn;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public override bool Equals(object other) { var o = other as Object; return (other == null || o != null) && this == o; }

		public override int GetHashCode() { return base.GetHashCode(); }

		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			T clone = Instantiate(original);
			var t = clone is GameObject ? ((GameObject)(Object)clone).transform : ((Component)(Object)clone).transform;
			t.position = position;
			t.rotation = rotation;
			return clone;
		}

		public static Object Instantiate(Object original)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			var go = original as GameObject;
			var comp = original as Component;
			if (go == null && comp == null) return Prefabs.CloneAsset(original);
			return go != null ? (Object)Prefabs.Clone(go) : Prefabs.CloneComponent(comp);
		}

		public static void Destroy(Object obj) { if (!IsNull(obj)) Player.DestroyLater(obj); }

		public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) Player.DestroyNow(obj); }

		/// <summary>
		/// A component or a child object here marks the root of its hierarchy to survive
		/// single-mode scene loads, whereas Unity applies DontDestroyOnLoad only to root objects
		/// and logs a warning for the others.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			var go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.m_DontDestroy = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (var go in Player.SceneObjects())
			{
				if (!go.activeInHierarchy) continue;
				if (type == typeof(GameObject)) return go;
				var c = go.GetComponent(type);
				if (c != null) return c;
			}
			return null;
		}
	}
}
