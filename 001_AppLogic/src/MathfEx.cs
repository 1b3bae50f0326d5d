using UnityEngine;

/// <summary>
///  Mathf 扩展类: easing curves from start to end at val (0..1). Called each frame with the
/// current position as start, they move it a step closer to end.
/// </summary>
public static class MathfEx
{
    /// <summary>
    /// 渐出
    /// </summary>
    public static float EaseOutSine(float start, float end, float val)
    {
        return (end - start) * Mathf.Sin(val * (Mathf.PI * 0.5f)) + start;
    }

    /// <summary>
    /// 弹簧: overshoots, then settles on end.
    /// </summary>
    public static float Spring(float start, float end, float val)
    {
        val = Mathf.Clamp01(val);
        val = (Mathf.Sin(val * Mathf.PI * (0.2f + 2.5f * val * val * val)) * Mathf.Pow(1f - val, 2.2f) + val) * (1f + (1.2f * (1f - val)));
        return start + (end - start) * val;
    }
}
