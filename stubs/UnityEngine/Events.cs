// Stand-in for the Unity engine: UnityEvent with the listeners that code adds and those that prefab files wire.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public delegate void UnityAction<T0>(T0 arg0);

	public abstract class UnityEventBase
	{
		// A call the editor wired: a method of a target object, with an optional fixed argument (for a component
		// parameter: the path of its object below the target's object).
		internal sealed class PersistentCall
		{
			internal Object m_Target;
			internal string m_Method;
			internal string m_Argument;
		}

		internal List<PersistentCall> m_PersistentCalls = new List<PersistentCall>();
		internal List<Delegate> m_Calls = new List<Delegate>();

		public void RemoveAllListeners() { m_Calls.Clear(); }

		internal UnityEventBase CloneWith(Func<Object, Object> remap)
		{
			var clone = (UnityEventBase)MemberwiseClone();
			clone.m_Calls = new List<Delegate>();
			clone.m_PersistentCalls = new List<PersistentCall>();
			foreach (var p in m_PersistentCalls)
				clone.m_PersistentCalls.Add(new PersistentCall { m_Target = remap(p.m_Target), m_Method = p.m_Method, m_Argument = p.m_Argument });
			return clone;
		}

		internal void InvokePersistent(object[] args)
		{
			foreach (var p in m_PersistentCalls.ToArray())
			{
				if (!p.m_Target) continue;
				// Unity finds a wired method by its name and its stored argument type. This stub
				// takes the first method of that name with at most one parameter, whatever that
				// parameter's type, searching from the most derived type up.
				MethodInfo method = null;
				for (Type t = p.m_Target.GetType(); method == null && t != null; t = t.BaseType)
					foreach (var m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
						if (m.Name == p.m_Method && m.GetParameters().Length <= 1) { method = m; break; }
				if (method == null)
				{
					Debug.LogError("Missing method " + p.m_Method + " on " + p.m_Target);
					continue;
				}
				var ps = method.GetParameters();
				object[] callArgs = ps.Length == 0 ? null
					: p.m_Argument != null && typeof(Component).IsAssignableFrom(ps[0].ParameterType)
						? new object[] { ((Component)p.m_Target).transform.Find(p.m_Argument).gameObject.GetComponent(ps[0].ParameterType) }
					: p.m_Argument != null ? new[] { Internal.Prefabs.Convert(p.m_Argument, ps[0].ParameterType) }
					: new[] { args.Length > 0 ? args[0] : null };
				try { method.Invoke(p.m_Target, callArgs); }
				catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
			}
		}
	}

	public class UnityEvent : UnityEventBase
	{
		/// <summary>
		/// Unity's UnityEvent also has RemoveListener, but this stub has none, so a listener added
		/// here stays until RemoveAllListeners.
		/// </summary>
		public void AddListener(UnityAction call) { m_Calls.Add(call); }

		public void Invoke()
		{
			InvokePersistent(new object[0]);
			foreach (UnityAction call in m_Calls.ToArray()) call();
		}
	}

	public abstract class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call) { m_Calls.Add(call); }

		public void RemoveListener(UnityAction<T0> call) { m_Calls.Remove(call); }

		public void Invoke(T0 arg0)
		{
			InvokePersistent(new object[] { arg0 });
			foreach (UnityAction<T0> call in m_Calls.ToArray()) call(arg0);
		}
	}
}
