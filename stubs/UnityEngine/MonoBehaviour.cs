// Stand-in for Unity's MonoBehaviour: coroutines and Invoke run on Engine's frames and game time.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Hands coroutines and Invoke calls to Engine, which keeps each coroutine as a record of
	/// owner, routine, name and resume frame or time; stopping matches by name or routine.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool m_bAwoken;
		[NonSerialized] internal bool m_bOn;
		[NonSerialized] internal bool m_bStarted;
		[NonSerialized] internal Action m_Update;

		public Coroutine StartCoroutine(IEnumerator routine) { return StartCoroutine(routine, null); }

		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			MethodInfo m = Engine.FindMethod(GetType(), methodName);
			if (m == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return StartCoroutine((IEnumerator)m.Invoke(this, value == null ? null : new[] { value }), methodName);
		}

		Coroutine StartCoroutine(IEnumerator routine, string name)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + gameObject.name + "' is inactive!");
				return null;
			}
			return Engine.StartCoroutine(this, routine, name);
		}

		public void StopCoroutine(string methodName) { Engine.StopCoroutines(this, c => c.m_Name == methodName); }

		public void StopCoroutine(IEnumerator routine) { Engine.StopCoroutines(this, c => c.m_Routine == routine); }

		public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time); }
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_Seconds;

		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_Owner;
		internal IEnumerator m_Routine;
		internal string m_Name;
		internal bool m_bDone;
		internal int m_iResumeFrame;
		internal double m_dResumeTime = -1;
	}
}
