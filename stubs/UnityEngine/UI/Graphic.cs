// Stand-in for Unity's UI: graphics (Text, Image, RawImage) that hold their state and draw nothing.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public abstract class Graphic : UIBehaviour
	{
		[SerializeField] Color m_Color = Color.white;

		public Color color { get { return m_Color; } set { m_Color = value; } }

		public RectTransform rectTransform { get { return (RectTransform)transform; } }

		public Canvas canvas
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					var c = t.gameObject.GetComponent<Canvas>();
					if (c != null) return c;
				}
				return null;
			}
		}
	}

	public abstract class MaskableGraphic : Graphic { }

	public class Text : MaskableGraphic
	{
		[SerializeField] protected string m_Text = "";
		[SerializeField] int m_FontSize = 14;

		public virtual string text { get { return m_Text; } set { m_Text = value ?? ""; } }

		public int fontSize { get { return m_FontSize; } set { m_FontSize = value; } }

		// Plain metrics: a CJK character is as wide as the font size, any other half as wide; lines are 1.2 sizes apart.
		float CharWidth(char c) { return c >= 0x2E80 ? m_FontSize : m_FontSize * 0.5f; }

		float LineHeight { get { return m_FontSize * 1.2f; } }

		public virtual float preferredWidth
		{
			get
			{
				float max = 0;
				foreach (var line in text.Split('\n'))
				{
					float w = 0;
					foreach (char c in line) w += CharWidth(c);
					max = Math.Max(max, w);
				}
				return max;
			}
		}

		public virtual float preferredHeight { get { return Layout(null) * LineHeight; } }

		// Lays the text out in the rect's width; returns the line count and fills the characters' cursor positions.
		int Layout(List<UICharInfo> chars)
		{
			Rect r = rectTransform.rect;
			float x = 0;
			int lines = 1;
			foreach (char c in text)
			{
				float w = CharWidth(c);
				if (c == '\n' || (r.width > 0 && x > 0 && x + w > r.width))
				{
					lines++;
					x = 0;
				}
				if (chars != null) chars.Add(new UICharInfo { cursorPos = new Vector2(r.xMin + x, r.yMax - (lines - 1) * LineHeight) });
				if (c != '\n') x += w;
			}
			return lines;
		}

		public TextGenerator cachedTextGenerator
		{
			get
			{
				var generator = new TextGenerator();
				Layout(generator.m_Characters);
				return generator;
			}
		}
	}

	public class Image : MaskableGraphic
	{
		[SerializeField] Sprite m_Sprite;
		[SerializeField] float m_FillAmount = 1;
		Material m_Material;

		public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; } }

		public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp(value, 0, 1); } }

		public Material material { get { return m_Material ?? (m_Material = new Material()); } }

		public void SetNativeSize()
		{
			if (m_Sprite != null) rectTransform.sizeDelta = m_Sprite.m_Rect.size;
		}
	}

	public class RawImage : MaskableGraphic
	{
		[SerializeField] Texture m_Texture;

		public Texture texture { get { return m_Texture; } set { m_Texture = value; } }
	}

	public class Mask : UIBehaviour { }

	// No meshes are built, so an effect's ModifyMesh meets an empty one.
	public class VertexHelper
	{
		public int currentVertCount { get { return 0; } }

		public void PopulateUIVertex(ref UIVertex vertex, int i) { }

		public void SetUIVertex(UIVertex vertex, int i) { }
	}

	public abstract class BaseMeshEffect : UIBehaviour
	{
		public abstract void ModifyMesh(VertexHelper vh);
	}
}
