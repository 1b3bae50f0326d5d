// Stand-in for the Unity engine: cameras, canvases and physics that render and move nothing, and screen-point helpers.
using System;
using System.Collections.Generic;
using UnityEngine.Internal;

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		/// <summary>
		/// Returns whatever Camera is found first, unlike Unity, which returns the first enabled
		/// camera tagged MainCamera.
		/// </summary>
		public static Camera main { get { return Object.FindObjectOfType(typeof(Camera)) as Camera; } }

		public static Camera current { get { return main; } }

		public RenderTexture targetTexture { get; set; }

		/// <summary>
		/// Renders nothing in this stub, unlike Unity, which renders the camera's view.
		/// </summary>
		public void Render() { }

		public Vector3 ScreenToViewportPoint(Vector3 position) { return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z); }
	}

	// Canvases are screen-space overlays: a canvas fills the screen and its units are pixels.
	public sealed class Canvas : Behaviour
	{
		public float scaleFactor { get { return 1; } }
	}

	public class Renderer : Component
	{
		Material m_Material;

		public Material material { get { return m_Material ?? (m_Material = new Material()); } }
	}

	public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }

	public sealed class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }

		/// <summary>
		/// Only VelocityChange changes velocity here; Unity applies every force mode.
		/// </summary>
		public void AddForce(Vector3 force, ForceMode mode) { if (mode == ForceMode.VelocityChange) velocity += force; }
	}

	public static class Physics
	{
		public static Vector3 gravity { get { return new Vector3(0, -9.81f, 0); } }
	}

	public static class RectTransformUtility
	{
		public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) { return worldPoint; }

		public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint)
		{
			var corners = new Vector3[4];
			rect.GetWorldCorners(corners);
			return screenPoint.x >= corners[0].x && screenPoint.x <= corners[2].x && screenPoint.y >= corners[0].y && screenPoint.y <= corners[2].y;
		}

		public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
		{
			localPoint = screenPoint - (Vector2)rect.position;
			return true;
		}

		public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
		{
			worldPoint = new Vector3(screenPoint.x, screenPoint.y, rect.position.z);
			return true;
		}
	}

	public struct UICharInfo
	{
		public Vector2 cursorPos;
	}

	public struct UIVertex
	{
		public Color32 color;
	}

	public class TextGenerator
	{
		internal List<UICharInfo> m_Characters = new List<UICharInfo>();

		public IList<UICharInfo> characters { get { return m_Characters; } }
	}
}
