// Stand-in for the HOTween tweening library: moves the named fields or properties of a target over game
// time and calls OnStepComplete when done.
using System;
using System.Collections.Generic;
using System.Reflection;
using Holoville.HOTween.Core;
using UnityEngine;

namespace Holoville.HOTween
{
	public enum EaseType
	{
		Linear,
		EaseOutSine,
		EaseInExpo,
		EaseOutExpo
	}

	public class TweenParms
	{
		internal readonly List<Tweener.Prop> m_Props = new List<Tweener.Prop>();
		internal EaseType m_Ease;
		internal TweenDelegate.TweenCallback m_OnStepComplete;

		public TweenParms Prop(string p_propName, object p_endVal) { return Prop(p_propName, p_endVal, false); }

		public TweenParms Prop(string p_propName, object p_endVal, bool p_isRelative)
		{
			m_Props.Add(new Tweener.Prop { m_Name = p_propName, m_End = p_endVal, m_bRelative = p_isRelative });
			return this;
		}

		public TweenParms Ease(EaseType p_easeType)
		{
			m_Ease = p_easeType;
			return this;
		}

		public TweenParms OnStepComplete(TweenDelegate.TweenCallback p_function)
		{
			m_OnStepComplete = p_function;
			return this;
		}
	}

	public class Tweener
	{
		internal class Prop
		{
			public string m_Name;
			public object m_End;
			public bool m_bRelative;
			public object m_Start;
			public MemberInfo m_Member;
		}

		internal object m_Target;
		internal float m_fDuration;
		internal float m_fElapsed;
		internal TweenParms m_Parms;
	}

	public static class HOTween
	{
		static List<Tweener> s_Tweens = new List<Tweener>();

		public static Tweener To(object p_target, float p_duration, TweenParms p_parms)
		{
			foreach (Tweener.Prop p in p_parms.m_Props)
			{
				// A Transform's "rotation" is tweened as its euler angles here.
				string member = p_target is Transform && p.m_Name == "rotation" ? "localEulerAngles" : p.m_Name;
				p.m_Member = (MemberInfo)p_target.GetType().GetField(member) ?? p_target.GetType().GetProperty(member);
				p.m_Start = Get(p_target, p.m_Member);
				if (p.m_bRelative) p.m_End = Lerp(p.m_Start, p.m_End, 1f, true);
			}
			Tweener tw = new Tweener { m_Target = p_target, m_fDuration = p_duration, m_Parms = p_parms };
			s_Tweens.Add(tw);
			return tw;
		}

		internal static void Update()
		{
			foreach (Tweener tw in s_Tweens.ToArray())
			{
				if (tw.m_Target is UnityEngine.Object o && o == null)
				{
					s_Tweens.Remove(tw);
					continue;
				}
				tw.m_fElapsed += Time.deltaTime;
				float t = tw.m_fDuration <= 0f ? 1f : Math.Min(1f, tw.m_fElapsed / tw.m_fDuration);
				float e = Ease(tw.m_Parms.m_Ease, t);
				foreach (Tweener.Prop p in tw.m_Parms.m_Props) Set(tw.m_Target, p.m_Member, Lerp(p.m_Start, p.m_End, e, false));
				if (t < 1f) continue;
				s_Tweens.Remove(tw);
				// The tween is removed before the callback runs, so OnStepComplete fires exactly
				// once per tween here; HOTween fires it at the end of each loop, which is the same
				// only because no loop count can be set.
				if (tw.m_Parms.m_OnStepComplete != null) Engine.Run(() => tw.m_Parms.m_OnStepComplete());
			}
		}

		static float Ease(EaseType ease, float t)
		{
			switch (ease)
			{
			case EaseType.EaseOutSine: return (float)Math.Sin(t * Math.PI / 2);
			case EaseType.EaseInExpo: return t <= 0f ? 0f : (float)Math.Pow(2, 10 * (t - 1));
			case EaseType.EaseOutExpo: return t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * t);
			default: return t;
			}
		}

		// With add set, returns a + b (a relative end); else the point t of the way from a to b.
		static object Lerp(object a, object b, float t, bool add)
		{
			if (a is Vector3 va)
			{
				Vector3 vb = (Vector3)b;
				return add ? va + vb : Vector3.Lerp(va, vb, t);
			}
			float fa = Convert.ToSingle(a), fb = Convert.ToSingle(b);
			return add ? fa + fb : fa + (fb - fa) * t;
		}

		static object Get(object target, MemberInfo m) { return m is FieldInfo f ? f.GetValue(target) : ((PropertyInfo)m).GetValue(target); }

		static void Set(object target, MemberInfo m, object v)
		{
			if (m is FieldInfo f) f.SetValue(target, v);
			else ((PropertyInfo)m).SetValue(target, v);
		}
	}
}

namespace Holoville.HOTween.Core
{
	public class TweenDelegate
	{
		public delegate void TweenCallback();
	}
}
