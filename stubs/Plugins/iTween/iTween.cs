// Stand-in for the iTween Unity plugin: ValueTo, MoveTo, ShakeRotation and StopByName, with the Hash keys the callers
// use (time, from, to, easetype, onupdate, oncomplete, name, x, islocal). A tween is a component on its target that
// runs over frames; onupdate and oncomplete are messages sent to the target by name.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
        easeOutSine,
    }

    static readonly List<iTween> s_Running = new List<iTween>();
    static readonly System.Random s_Random = new System.Random();

    enum Kind { Value, Move, Shake }

    Kind m_Kind;
    string m_Name;
    float m_Duration = 1f;
    float m_Elapsed;
    EaseType m_EaseType = EaseType.easeOutSine;
    string m_OnUpdate;
    string m_OnComplete;
    object m_From;
    object m_To;
    bool m_IsLocal;
    Quaternion m_StartRotation;

    /// <summary>
    /// Builds the argument table from name/value pairs.
    /// </summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable(args.Length / 2);
        for (int i = 0; i + 1 < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    /// <summary>
    /// Tweens a float or a Vector2/Vector3 from "from" to "to", sending each value to "onupdate".
    /// </summary>
    public static void ValueTo(GameObject target, Hashtable args)
    {
        iTween tween = Launch(target, args, Kind.Value);
        tween.m_From = args["from"];
        tween.m_To = args["to"];
    }

    /// <summary>
    /// Moves the target to the given "x", "y" and/or "z", in local space when "islocal" is set.
    /// </summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        iTween tween = Launch(target, args, Kind.Move);
        tween.m_IsLocal = args["islocal"] is bool && (bool)args["islocal"];
        Vector3 from = tween.m_IsLocal ? target.transform.localPosition : target.transform.position;
        Vector3 to = from;
        if (args.Contains("x")) to.x = Convert.ToSingle(args["x"]);
        if (args.Contains("y")) to.y = Convert.ToSingle(args["y"]);
        if (args.Contains("z")) to.z = Convert.ToSingle(args["z"]);
        tween.m_From = from;
        tween.m_To = to;
    }

    /// <summary>
    /// Shakes the target's rotation by up to amount degrees, dying down over time, then puts it back.
    /// </summary>
    public static void ShakeRotation(GameObject target, Vector3 amount, float time)
    {
        iTween tween = Launch(target, Hash("time", time, "easetype", EaseType.linear), Kind.Shake);
        tween.m_To = amount;
        tween.m_StartRotation = target.transform.localRotation;
    }

    public static void StopByName(GameObject target, string name)
    {
        foreach (iTween tween in s_Running.ToArray())
        {
            if (tween.gameObject == target && tween.m_Name == name)
                tween.Stop();
        }
    }

    static iTween Launch(GameObject target, Hashtable args, Kind kind)
    {
        // A new move or shake replaces the one already running on the same target.
        if (kind != Kind.Value)
        {
            foreach (iTween running in s_Running.ToArray())
            {
                if (running.gameObject == target && running.m_Kind == kind)
                    running.Stop();
            }
        }
        iTween tween = target.AddComponent<iTween>();
        tween.m_Kind = kind;
        tween.m_Name = args["name"] as string;
        if (args.Contains("time")) tween.m_Duration = Convert.ToSingle(args["time"]);
        if (args.Contains("easetype")) tween.m_EaseType = (EaseType)args["easetype"];
        tween.m_OnUpdate = args["onupdate"] as string;
        tween.m_OnComplete = args["oncomplete"] as string;
        s_Running.Add(tween);
        return tween;
    }

    void Update()
    {
        m_Elapsed += Time.deltaTime;
        float t = m_Duration > 0 ? Mathf.Clamp(m_Elapsed / m_Duration, 0, 1) : 1f;
        float eased = m_EaseType == EaseType.easeOutSine ? (float)Math.Sin(t * Math.PI / 2) : t;
        switch (m_Kind)
        {
            case Kind.Value:
                object value = Lerp(m_From, m_To, eased);
                if (m_OnUpdate != null)
                    gameObject.SendMessage(m_OnUpdate, value);
                break;
            case Kind.Move:
                Vector3 position = (Vector3)m_From + ((Vector3)m_To - (Vector3)m_From) * eased;
                if (m_IsLocal)
                    transform.localPosition = position;
                else
                    transform.position = position;
                break;
            case Kind.Shake:
                Vector3 amount = (Vector3)m_To * (1 - t);
                transform.localRotation = t >= 1 ? m_StartRotation : m_StartRotation * Quaternion.Euler(
                    amount.x * Shake(), amount.y * Shake(), amount.z * Shake());
                break;
        }
        if (t >= 1)
        {
            Stop();
            if (m_OnComplete != null)
                gameObject.SendMessage(m_OnComplete);
        }
    }

    static object Lerp(object from, object to, float t)
    {
        if (from is Vector2)
            return (Vector2)from + ((Vector2)to - (Vector2)from) * t;
        if (from is Vector3)
            return (Vector3)from + ((Vector3)to - (Vector3)from) * t;
        float a = Convert.ToSingle(from);
        return a + (Convert.ToSingle(to) - a) * t;
    }

    static float Shake()
    {
        return (float)(s_Random.NextDouble() * 2 - 1);
    }

    void Stop()
    {
        s_Running.Remove(this);
        Destroy(this);
    }

    void OnDestroy()
    {
        s_Running.Remove(this);
    }
}
