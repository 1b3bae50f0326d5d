// Stand-in for the Unity engine: Component, Behaviour and MonoBehaviour with its coroutines.
using System;
using System.Collections;
using UnityEngine.Internal;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_GameObject;

		public GameObject gameObject { get { return m_GameObject; } }

		public Transform transform { get { return m_GameObject.transform; } }

		public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }

		public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(false); }
	}

	public class Behaviour : Component
	{
		internal bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value) return;
				m_Enabled = value;
				Player.EnabledChanged(this);
			}
		}

		/// <summary>
		/// Unity's isActiveAndEnabled is public, but here it is internal, so scripts cannot read
		/// it.
		/// </summary>
		internal bool isActiveAndEnabled { get { return !m_Destroyed && m_Enabled && m_GameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool m_Awoken, m_OnEnabled, m_Started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			return Coroutines.Start(this, routine);
		}

		public void StopCoroutine(IEnumerator routine) { Coroutines.Stop(this, routine); }

		public void Invoke(string methodName, float time) { Coroutines.Start(this, Coroutines.InvokeLater(this, methodName, time)); }

		public static void print(object message) { Debug.Log(message); }
	}
}
