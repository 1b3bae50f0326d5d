// Stand-in for the Unity engine: Transform and RectTransform (the hierarchy, and plain positions and sizes).
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Internal;

namespace UnityEngine
{
	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		internal Transform m_Parent;
		internal readonly List<Transform> m_Children = new List<Transform>();
		Vector3 m_LocalPosition;
		Quaternion m_LocalRotation = Quaternion.identity;
		Vector3 m_LocalScale = Vector3.one;

		internal Transform() { }

		public Transform parent { get { return m_Parent; } set { SetParent(value); } }

		internal Transform root { get { Transform t = this; while (t.m_Parent != null) t = t.m_Parent; return t; } }

		public int childCount { get { return m_Children.Count; } }

		public Transform GetChild(int index) { return m_Children[index]; }

		public IEnumerator GetEnumerator() { return m_Children.ToArray().GetEnumerator(); }

		public void SetParent(Transform parent) { SetParent(parent, true); }

		/// <summary>
		/// With worldPositionStays, only the world position is kept here. Unity also keeps the
		/// world rotation and scale by adjusting the local ones.
		/// </summary>
		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if (parent == this || (parent != null && parent.IsChildOf(this))) return;
			Vector3 world = position;
			bool was = gameObject.activeInHierarchy;
			if (m_Parent != null) m_Parent.m_Children.Remove(this);
			m_Parent = parent;
			if (parent != null)
			{
				parent.m_Children.Add(this);
			}
			if (worldPositionStays) position = world;
			bool now = gameObject.activeInHierarchy;
			if (was != now) Player.ActiveChanged(gameObject, now);
		}

		bool IsChildOf(Transform t)
		{
			for (Transform p = this; p != null; p = p.m_Parent) if (p == t) return true;
			return false;
		}

		public void SetSiblingIndex(int index)
		{
			if (m_Parent == null) return;
			var list = m_Parent.m_Children;
			list.Remove(this);
			list.Insert(Math.Max(0, Math.Min(index, list.Count)), this);
		}

		public void SetAsFirstSibling() { SetSiblingIndex(0); }

		public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

		public Transform Find(string name)
		{
			Transform t = this;
			foreach (var part in name.Split('/'))
			{
				Transform found = null;
				foreach (var c in t.m_Children)
					if (c.name == part && !c.m_Destroyed) { found = c; break; }
				if (found == null) return null;
				t = found;
			}
			return t;
		}

		public Transform FindChild(string name) { return Find(name); }

		public Vector3 localPosition { get { return GetLocalPosition(); } set { SetLocalPosition(value); } }

		internal virtual Vector3 GetLocalPosition() { return m_LocalPosition; }

		internal virtual void SetLocalPosition(Vector3 value) { m_LocalPosition = value; }

		public Quaternion localRotation { get { return m_LocalRotation; } set { m_LocalRotation = value; } }

		public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; } }

		Vector3 lossyScale { get { return m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale); } }

		public Vector3 position
		{
			get { return m_Parent == null ? localPosition : m_Parent.position + m_Parent.TransformVector(localPosition); }
			set { localPosition = m_Parent == null ? value : m_Parent.InverseTransformVector(value - m_Parent.position); }
		}

		// Positions follow the parents' scale only; rotations are kept but turn nothing.
		public Quaternion rotation { get { return m_LocalRotation; } set { m_LocalRotation = value; } }

		/// <summary>
		/// Multiplies by the lossy scale only, unlike Unity's TransformVector, which also rotates.
		/// Position, GetWorldCorners and Self-space Translate inherit this.
		/// </summary>
		public Vector3 TransformVector(Vector3 vector) { return Vector3.Scale(lossyScale, vector); }

		Vector3 InverseTransformVector(Vector3 vector)
		{
			Vector3 s = lossyScale, v = vector;
			return new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
		}

		public void Rotate(Vector3 eulers) { m_LocalRotation = m_LocalRotation * Quaternion.Euler(eulers); }

		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			m_LocalRotation = relativeTo == Space.Self ? m_LocalRotation * Quaternion.AngleAxis(angle, axis) : Quaternion.AngleAxis(angle, axis) * m_LocalRotation;
		}

		public void Translate(Vector3 translation, Space relativeTo)
		{
			// In Self space the move is scaled and not rotated here. Unity instead turns it by the
			// rotation through TransformDirection and does not scale it.
			position += relativeTo == Space.World ? translation : TransformVector(translation);
		}
	}

	public sealed class RectTransform : Transform
	{
		Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f), m_AnchorMax = new Vector2(0.5f, 0.5f);
		Vector2 m_AnchoredPosition, m_SizeDelta = new Vector2(100, 100), m_Pivot = new Vector2(0.5f, 0.5f);
		float m_Z;

		public Vector2 anchorMin { get { return m_AnchorMin; } set { m_AnchorMin = value; } }

		public Vector2 anchorMax { get { return m_AnchorMax; } set { m_AnchorMax = value; } }

		public Vector2 anchoredPosition { get { return m_AnchoredPosition; } set { m_AnchoredPosition = value; } }

		public Vector2 sizeDelta { get { return m_SizeDelta; } set { m_SizeDelta = value; } }

		public Vector2 pivot { get { return m_Pivot; } set { m_Pivot = value; } }

		Rect ParentRect
		{
			get
			{
				var p = m_Parent as RectTransform;
				if (p != null) return p.rect;
				return new Rect(0, 0, Screen.width, Screen.height);
			}
		}

		// The root of a tree has no parent rect: a canvas fills the screen, anything else is its own size.
		bool IsRoot { get { return !(m_Parent is RectTransform); } }

		Vector2 Size
		{
			get
			{
				if (IsRoot && gameObject.GetComponent<Canvas>() != null) return new Vector2(Screen.width, Screen.height);
				Rect pr = IsRoot ? new Rect(0, 0, 0, 0) : ParentRect;
				return new Vector2(pr.width * (m_AnchorMax.x - m_AnchorMin.x) + m_SizeDelta.x, pr.height * (m_AnchorMax.y - m_AnchorMin.y) + m_SizeDelta.y);
			}
		}

		public Rect rect
		{
			get
			{
				Vector2 s = Size;
				return new Rect(-m_Pivot.x * s.x, -m_Pivot.y * s.y, s.x, s.y);
			}
		}

		public Vector2 offsetMin
		{
			get { return m_AnchoredPosition - Vector2.Scale(m_SizeDelta, m_Pivot); }
			set
			{
				Vector2 d = value - offsetMin;
				m_SizeDelta -= d;
				m_AnchoredPosition += Vector2.Scale(d, Vector2.one - m_Pivot);
			}
		}

		public Vector2 offsetMax
		{
			get { return m_AnchoredPosition + Vector2.Scale(m_SizeDelta, Vector2.one - m_Pivot); }
			set
			{
				Vector2 d = value - offsetMax;
				m_SizeDelta += d;
				m_AnchoredPosition += Vector2.Scale(d, m_Pivot);
			}
		}

		Vector2 AnchorReference
		{
			get
			{
				// A root canvas covers the screen, whose points are world points: its pivot sits at that point of the screen.
				if (IsRoot) return gameObject.GetComponent<Canvas>() != null ? Vector2.Scale(new Vector2(Screen.width, Screen.height), m_Pivot) : Vector2.zero;
				Rect pr = ParentRect;
				return new Vector2(pr.x + pr.width * Mathf.Lerp(m_AnchorMin.x, m_AnchorMax.x, m_Pivot.x), pr.y + pr.height * Mathf.Lerp(m_AnchorMin.y, m_AnchorMax.y, m_Pivot.y));
			}
		}

		internal override Vector3 GetLocalPosition()
		{
			Vector2 p = AnchorReference + m_AnchoredPosition;
			return new Vector3(p.x, p.y, m_Z);
		}

		internal override void SetLocalPosition(Vector3 value)
		{
			m_AnchoredPosition = (Vector2)value - AnchorReference;
			m_Z = value.z;
		}

		public void GetWorldCorners(Vector3[] fourCornersArray)
		{
			Rect r = rect;
			Vector3 origin = position;
			fourCornersArray[0] = origin + TransformVector(new Vector3(r.xMin, r.yMin, 0));
			fourCornersArray[1] = origin + TransformVector(new Vector3(r.xMin, r.yMax, 0));
			fourCornersArray[2] = origin + TransformVector(new Vector3(r.xMax, r.yMax, 0));
			fourCornersArray[3] = origin + TransformVector(new Vector3(r.xMax, r.yMin, 0));
		}
	}
}
