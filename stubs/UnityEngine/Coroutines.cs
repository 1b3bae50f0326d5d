// Stand-in for the Unity engine: coroutines and what they yield.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Internal;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_Seconds;

		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }

		public object Current { get { return null; } }

		public bool MoveNext() { return keepWaiting; }

		public void Reset() { }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_Owner;
		internal IEnumerator m_Routine;
		internal object m_Wait;
		internal int m_Frame;
		internal float m_Until;
		internal bool m_Done;

		internal Coroutine() { }
	}

	/// <summary>
	/// Unlike Unity's AsyncOperation, this one has no public isDone or completed event. A coroutine
	/// that yields it resumes only once the internal done flag is set.
	/// </summary>
	public class AsyncOperation : YieldInstruction
	{
		internal string m_Scene;
		internal SceneManagement.LoadSceneMode m_Mode;
		internal float m_Progress;
		internal bool m_IsDone;

		internal AsyncOperation() { allowSceneActivation = true; }

		public float progress { get { return m_Progress; } }

		public bool allowSceneActivation { get; set; }
	}
}

namespace UnityEngine.Internal
{
	static class Coroutines
	{
		static readonly List<Coroutine> s_Running = new List<Coroutine>();

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { m_Owner = owner, m_Routine = routine };
			s_Running.Add(co);
			Advance(co);
			return co;
		}

		internal static void Stop(MonoBehaviour owner, IEnumerator routine)
		{
			foreach (var co in s_Running.ToArray())
				if (co.m_Owner == (object)owner && co.m_Routine == routine) End(co);
		}

		internal static void StopAll(MonoBehaviour owner)
		{
			foreach (var co in s_Running.ToArray())
				if (co.m_Owner == (object)owner) End(co);
		}

		static void End(Coroutine co)
		{
			co.m_Done = true;
			s_Running.Remove(co);
			var child = co.m_Wait as Coroutine;
			if (child != null && !child.m_Done) End(child);
		}

		static void Advance(Coroutine co)
		{
			bool more;
			try { more = co.m_Routine.MoveNext(); }
			catch (Exception e)
			{
				Debug.LogException(e);
				more = false;
			}
			if (!more)
			{
				End(co);
				return;
			}
			object wait = co.m_Routine.Current;
			co.m_Frame = Player.FrameCount;
			if (wait is WaitForSeconds) co.m_Until = Time.time + ((WaitForSeconds)wait).m_Seconds;
			else if (wait is IEnumerator && !(wait is CustomYieldInstruction)) wait = Start(co.m_Owner, (IEnumerator)wait);
			co.m_Wait = wait;
		}

		static bool Ready(Coroutine co, bool endOfFrame)
		{
			object wait = co.m_Wait;
			if (wait is WaitForEndOfFrame) return endOfFrame;
			if (endOfFrame) return false;
			if (wait is Coroutine) return ((Coroutine)wait).m_Done;
			if (wait is CustomYieldInstruction) return !((CustomYieldInstruction)wait).keepWaiting;
			if (wait is AsyncOperation) return ((AsyncOperation)wait).m_IsDone;
			if (Player.FrameCount <= co.m_Frame) return false;
			return !(wait is WaitForSeconds) || Time.time >= co.m_Until;
		}

		internal static void Step(bool endOfFrame)
		{
			foreach (var co in s_Running.ToArray())
			{
				if (co.m_Done) continue;
				if (!co.m_Owner || !co.m_Owner.gameObject.activeInHierarchy) End(co);
				else if (Ready(co, endOfFrame)) Advance(co);
			}
		}

		internal static IEnumerator InvokeLater(MonoBehaviour owner, string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Messages.Send(owner, methodName);
		}
	}
}
