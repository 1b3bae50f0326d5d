// Stand-in for Unity's UI: Button, Toggle, Slider and InputField keep their state and fire their events.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.Internal;

namespace UnityEngine.UI
{
	public class Selectable : UIBehaviour
	{
		[SerializeField] bool m_Interactable = true;
		[SerializeField] Graphic m_TargetGraphic;

		public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }

		// Without a wired graphic, the object's own one stands in, as in Unity's templates.
		public Graphic targetGraphic { get { return m_TargetGraphic ?? GetComponent<Graphic>(); } set { m_TargetGraphic = value; } }

		public Image image { get { return targetGraphic as Image; } set { m_TargetGraphic = value; } }

		internal bool IsInteractable() { return IsActive() && m_Interactable; }

		/// <summary>
		/// Does nothing in this stub, unlike Unity, which makes this the EventSystem's selected
		/// object.
		/// </summary>
		public virtual void Select() { }
	}

	public class Button : Selectable, IPointerClickHandler, ISubmitHandler
	{
		public class ButtonClickedEvent : UnityEvent { }

		[SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

		public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }

		/// <summary>
		/// Any pointer button clicks here, unlike Unity, which ignores all but the left button.
		/// </summary>
		public virtual void OnPointerClick(PointerEventData eventData) { if (IsInteractable()) m_OnClick.Invoke(); }

		public virtual void OnSubmit(BaseEventData eventData) { if (IsInteractable()) m_OnClick.Invoke(); }
	}

	public class ToggleGroup : UIBehaviour
	{
		[SerializeField] bool m_AllowSwitchOff;

		internal bool allowSwitchOff { get { return m_AllowSwitchOff; } }

		internal void TurnOthersOff(Toggle on)
		{
			foreach (var go in Player.SceneObjects())
				foreach (var c in go.m_Components)
				{
					var t = c as Toggle;
					if (t != null && t != on && t.m_Group == this && t.isOn) t.isOn = false;
				}
		}
	}

	public class Toggle : Selectable, IPointerClickHandler
	{
		public class ToggleEvent : UnityEvent<bool> { }

		[SerializeField] bool m_IsOn;
		[SerializeField] internal ToggleGroup m_Group;
		[SerializeField] ToggleEvent m_OnValueChanged = new ToggleEvent();

		public ToggleEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

		public bool isOn
		{
			get { return m_IsOn; }
			set
			{
				if (m_IsOn == value) return;
				m_IsOn = value;
				if (value && m_Group != null) m_Group.TurnOthersOff(this);
				m_OnValueChanged.Invoke(value);
			}
		}

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (!IsInteractable()) return;
			if (m_IsOn && m_Group != null && !m_Group.allowSwitchOff) return;
			isOn = !isOn;
		}
	}

	public class Slider : Selectable
	{
		public class SliderEvent : UnityEvent<float> { }

		[SerializeField] float m_MinValue, m_MaxValue = 1, m_Value;
		[SerializeField] SliderEvent m_OnValueChanged = new SliderEvent();

		public SliderEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

		public float value
		{
			get { return m_Value; }
			set
			{
				float v = Mathf.Clamp(value, m_MinValue, m_MaxValue);
				if (v == m_Value) return;
				m_Value = v;
				m_OnValueChanged.Invoke(v);
			}
		}
	}

	public class InputField : Selectable, ISubmitHandler
	{
		public enum ContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }

		public delegate char OnValidateInput(string text, int charIndex, char addedChar);

		public class OnChangeEvent : UnityEvent<string> { }

		public class SubmitEvent : UnityEvent<string> { }

		[SerializeField] string m_Text = "";
		[SerializeField] int m_CharacterLimit;
		[SerializeField] ContentType m_ContentType;
		[SerializeField] Text m_TextComponent;
		[SerializeField] OnChangeEvent m_OnValueChanged = new OnChangeEvent();
		[SerializeField] SubmitEvent m_OnEndEdit = new SubmitEvent();

		public OnChangeEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

		public SubmitEvent onEndEdit { get { return m_OnEndEdit; } set { m_OnEndEdit = value; } }

		public OnValidateInput onValidateInput { get; set; }

		/// <summary>
		/// The setter here applies neither onValidateInput nor the content type's character rules,
		/// unlike Unity, which passes each character through them when text is set.
		/// </summary>
		public string text
		{
			get { return m_Text; }
			set
			{
				string v = value ?? "";
				if (m_CharacterLimit > 0 && v.Length > m_CharacterLimit) v = v.Substring(0, m_CharacterLimit);
				if (v == m_Text) return;
				m_Text = v;
				if (m_TextComponent != null) m_TextComponent.text = m_ContentType == ContentType.Password ? new string('*', v.Length) : v;
				m_OnValueChanged.Invoke(v);
			}
		}

		public int characterLimit { get { return m_CharacterLimit; } set { m_CharacterLimit = value; } }

		public ContentType contentType { get { return m_ContentType; } set { m_ContentType = value; } }

		public Text textComponent { get { return m_TextComponent; } set { m_TextComponent = value; } }

		// The field being edited: a press on another object ends its edit (Player.Press), as in Unity.
		internal static InputField s_Focused;

		public bool isFocused { get { return s_Focused == this; } }

		public void ActivateInputField() { s_Focused = this; }

		public override void Select() { s_Focused = this; }

		// Ending an edit (the host's typing, or submit) loses the focus and reports the text.
		public virtual void OnSubmit(BaseEventData eventData)
		{
			if (s_Focused == this) s_Focused = null;
			m_OnEndEdit.Invoke(m_Text);
		}
	}
}
