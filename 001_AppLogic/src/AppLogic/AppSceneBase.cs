/*
 * Forwards Unity's Awake, Update and OnDestroy messages to protected virtual hooks, so subclasses
 * override the hooks rather than the Unity messages; the base hooks do nothing.
 */
namespace AppLogic
{
	using UnityEngine;
	public class AppSceneBase : UnityEngine.MonoBehaviour
	{
		void Awake()
		{
			OnAwake();
		}

		void Update()
		{
			OnUpdate();
		}
		void OnDestroy()
		{
			OnDestroy_SubClass();
		}

		protected virtual void OnAwake()
		{
		}

		protected virtual void OnUpdate()
		{
		}

		protected virtual void OnDestroy_SubClass()
		{
		}

	}
}
